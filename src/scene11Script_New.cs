/*
 * Runs a two-round scene with power buttons and two sticker machines. A hint appears 1.5 s after
 * start. Each powerOff press animates the balls, slides Lines and re-enables the on button 2 s
 * later, while each powerOn press stops the balls and enables one machine's button. Round one runs
 * "Sticker-Machine", whose stickerwait hands over to "Sticker-Machine (1)" and re-enables the off
 * button. Round two's machine ends by sliding nextButton in, and NextScene plays effects and loads
 * "Scene14" after 2 s.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class scene11Script_New : MonoBehaviour
{

    public GameObject OnBtn;
    public GameObject OffBtn;
    public GameObject Lines;
    public GameObject[] balls;
    public GameObject nextButton;
    int click, Checker;
    /// <summary>
    /// counter_1 and counter_2 count on and off presses, and rounds are chosen by exact equality to
    /// 1 or 2. Being public, their starting values come from serialized data, so a nonzero value
    /// set in the inspector shifts which press matches a round.
    /// </summary>
    public int counter_1, counter_2, counter_3;

    int counter = 1;
    void Start()
    {
        // DorbeVan.ShowAddBanner is called with BOTTOM_RIGHT as soon as the scene starts.
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM_RIGHT);
        Checker = 1;
        BallOff();
        StartCoroutine(gestart());
    }
    void gestureOn()
    {
        GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Indicator").GetComponent<Animator>().enabled = true;
    }
    void gestureOff()
    {
        GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Indicator").GetComponent<Animator>().enabled = false;
    }
    void gesture1On()
    {
        GameObject.Find("Indicator (1)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Indicator (1)").GetComponent<Animator>().enabled = true;
    }
    void gesture1Off()
    {
        GameObject.Find("Indicator (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Indicator (1)").GetComponent<Animator>().enabled = false;
    }
    IEnumerator gestart()
    {
        yield return new WaitForSeconds(1.5f);
        gestureOn();
    }
    void BallsOn()
    {
        for (int a = 0; a < balls.Length; a++)
        {
            balls[a].GetComponent<Animator>().enabled = true;
        }
    }
    void BallOff()
    {
        for (int a = 0; a < balls.Length; a++)
        {
            balls[a].GetComponent<Animator>().enabled = false;
        }
    }

    /// <summary>
    /// OnBtn's tk2dButton is turned off on every press, and only waiting turns it back on, so each
    /// on press needs a preceding off press. Press 1 enables "On-button" and press 2 enables
    /// "On-button1". A third or later press only plays the sound and particles.
    /// </summary>
    public void powerOn()
    {

        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hit 1").GetComponent<ParticleSystem>().Play();
        OnBtn.GetComponent<tk2dButton>().enabled = false;
        counter_1++;
        if (counter_1 == 1)
        {
            Debug.Log("on1");
            BallOff();
            OffBtn.GetComponent<SpriteRenderer>().enabled = true;
            OnBtn.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("On-button").GetComponent<tk2dButton>().enabled = true;
        }
        if (counter_1 == 2)
        {
            Debug.Log("clicken 2nd time");
            BallOff();
            OffBtn.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("On-button1").GetComponent<tk2dButton>().enabled = true;
            OnBtn.GetComponent<SpriteRenderer>().enabled = false;
        }


    }
    public void powerOff()
    {
        // Disabled at once to block repeat taps. Press 1 moves Lines to local x 6.27 and press 2
        // to 14.53, each over 2 s, matching the 2 s before the on button and the hint return.
        OffBtn.GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hit 1 (1)").GetComponent<ParticleSystem>().Play();
        counter_2++;
        // Both rounds stop the hint and start the balls. Once counter_2 passes 2, a press only
        // plays the sound and particles and leaves OffBtn disabled.
        if (counter_2 == 1)
        {
            gestureOff();
            Debug.Log("off1111111");
            BallsOn();

            OffBtn.GetComponent<SpriteRenderer>().enabled = false;
            OnBtn.GetComponent<SpriteRenderer>().enabled = true;
            iTween.MoveTo(Lines, iTween.Hash("position", new Vector3(6.27f, -1.26f, 0), "time", 2.0f, "easetype", iTween.EaseType.linear, "islocal", true));
            StartCoroutine(waiting());
        }
        if (counter_2 == 2)
        {
            gestureOff();
            Debug.Log("off2");
            BallsOn();
            OffBtn.GetComponent<SpriteRenderer>().enabled = false;
            OnBtn.GetComponent<SpriteRenderer>().enabled = true;
            iTween.MoveTo(Lines, iTween.Hash("position", new Vector3(14.53f, -1.26f, 0), "time", 2.0f, "easetype", iTween.EaseType.linear, "islocal", true));
            StartCoroutine(waiting());
        }
    }
    /// <summary>
    /// Restores the on button and the hint after the same 2 s that the Lines move takes.
    /// </summary>
    IEnumerator waiting()
    {
        yield return new WaitForSeconds(2);
        OnBtn.GetComponent<tk2dButton>().enabled = true;
        gestureOn();
    }
    /// <summary>
    /// The click sound and "Gud (1)" particles play, then the first machine's animator runs for the
    /// 4 s that stickerwait waits.
    /// </summary>
    void AnimationStart1()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("Gud (1)").GetComponent<ParticleSystem>().Play();

        GameObject.Find("Sticker-Machine").GetComponent<Animator>().enabled = true;
        StartCoroutine(stickerwait());
    }
    /// <summary>
    /// Mirrors AnimationStart1 for the second machine, with stickerwait1 ending the round.
    /// </summary>
    void AnimationStart2()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("Gud (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Sticker-Machine (1)").GetComponent<Animator>().enabled = true;
        StartCoroutine(stickerwait1());
    }
    /// <summary>
    /// After the first machine's 4 s run, it and its button are hidden and the second machine and
    /// its button are shown. The off button is turned back on for the second round.
    /// </summary>
    IEnumerator stickerwait()
    {
        yield return new WaitForSeconds(4);
        GameObject.Find("Sticker-Machine").GetComponent<Animator>().enabled = false;
        GameObject.Find("Sticker-Machine").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("On-button").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Sticker-Machine (1)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("On-button1").GetComponent<SpriteRenderer>().enabled = true;

        OffBtn.GetComponent<tk2dButton>().enabled = true;


    }
    /// <summary>
    /// After 4 s the second machine's animator stops and nextButton moves to local (3.91, 0, 0)
    /// over 1 s. The machine stays visible.
    /// </summary>
    IEnumerator stickerwait1()
    {
        yield return new WaitForSeconds(4);
        GameObject.Find("Sticker-Machine (1)").GetComponent<Animator>().enabled = false;
        iTween.MoveTo(nextButton, iTween.Hash("position", new Vector3(3.91f, 0, 0f), "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    /// <summary>
    /// The scene does not change right away: SceneWait adds a 2 s delay after the click sound and
    /// particles.
    /// </summary>
    public void NextScene()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();

        GameObject.Find("hit 1 (2)").GetComponent<ParticleSystem>().Play();
        StartCoroutine(SceneWait());
    }
    /// <summary>
    /// The fairy-dust particles start before the wait, so they play during the 2 s before "Scene14"
    /// replaces this scene.
    /// </summary>
    IEnumerator SceneWait() {
        GameObject.Find("Spiral_02.1.2 Fairydust 1").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(2);
        SceneManager.LoadScene("Scene14");
    }
}
