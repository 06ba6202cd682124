/*
 * Runs a two-round switch puzzle in which presses on an off button and an on button each play a
 * click sound and a particle burst, toggle the ball animators and button sprites, and slide the
 * Lines object further right. A shared counter picks the round, and a shared check tally decides
 * when the On-button1 and On-button2 colliders are enabled. Hint indicators found by name are
 * shown and hidden along the way, and delayed coroutines make buttons clickable again after the
 * animations. NextScene plays effects, waits two seconds, shows an interstitial and loads Scene12.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Scene15Script : MonoBehaviour
{
    public GameObject OnBtn;
    public GameObject OffBtn;
    public GameObject Lines;
    public GameObject[] balls;
    public GameObject nextButton;

    public GameObject toti1;
    public GameObject toti2;
    int click;
    /// <summary>
    /// Counts powerOn and powerOff presses together, and powerOn compares it with 2 and 4 to unlock
    /// the On-button1 and On-button2 colliders.
    /// </summary>
    int check;
    int check2;

    public GameObject robo1;
    public GameObject robo2;

    /// <summary>
    /// Round selector that starts at 1. powerOn sets it to 2 after its first press, so powerOff
    /// takes its counter 1 branch only before any powerOn.
    /// </summary>
    int counter = 1;

    void Start()
    {
        BallOff();

        // robo2 stays still until roboOn2 turns its animator on.
        robo2.GetComponent<Animator>().enabled = false;
        // Slides robo1 to its local spot over one second at constant speed.
        iTween.MoveTo(robo1, iTween.Hash("position", new Vector3(4.25f, 1.8f, 0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

        // The first hint appears 1.5 seconds later, after robo1 has arrived.
        StartCoroutine(gestart());

    }

    void gestureOn()
    {
        // GameObject.Find matches the exact name and only returns active objects, so each
        // indicator must be present and active in the scene.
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
    void gesture2On()
    {
        GameObject.Find("Indicator (2)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Indicator (2)").GetComponent<Animator>().enabled = true;
    }
    void gesture2Off()
    {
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

    void roboOn()
    {
        gesture1Off();
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        robo1.GetComponent<Animator>().enabled = true;
        // After 1.5 s this moves DemiSprite and shows the third indicator, then hides robo1 3 s
        // later.
        StartCoroutine(Tootiwaiting());
    }
    void roboOn2()
    {
        gesture1Off();
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        robo2.GetComponent<Animator>().enabled = true;


        StartCoroutine(Tooti2waiting());
    }

    public void powerOn()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hit 1 (1)").GetComponent<ParticleSystem>().Play();

        // Only one branch runs per call, because counter is still 1 when the second test is made
        // and becomes 2 only at the end.
        if (counter == 1)
        {

            gestureOff();
            gesture1On();
            check++;
            // For example, a powerOff and then a powerOn leave check at 2 here, and a second
            // powerOff and powerOn bring it to 4 for On-button2.
            if (check == 2)
            {
                GameObject.Find("On-button1").GetComponent<BoxCollider>().enabled = true;

            }
          

            Debug.Log("on1");
            

            BallOff();
            OffBtn.GetComponent<SpriteRenderer>().enabled = true;
            OnBtn.GetComponent<SpriteRenderer>().enabled = false;
            // The On button stays hidden and unclickable until the next powerOff's waiting
            // coroutine restores its collider.
            OnBtn.GetComponent<BoxCollider>().enabled = false;
            click = 1;
        }

        if (counter == 2)
        {
            gestureOff();
            gesture1On();
            check++;
            if (check == 4)
            {
                GameObject.Find("On-button2").GetComponent<BoxCollider>().enabled = true;

            }
          

            Debug.Log("clicken 2nd time");


            BallOff();
            OffBtn.GetComponent<SpriteRenderer>().enabled = true;
            OnBtn.GetComponent<SpriteRenderer>().enabled = false;
            OnBtn.GetComponent<BoxCollider>().enabled = false;
        }

        counter = 2;



    }



    public void powerOff()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hit 1").GetComponent<ParticleSystem>().Play();

        if (counter == 1)
        {

            gestureOff();
            check++;

            Debug.Log("off1");
           
            // The balls animate while the power is off, and powerOn stops them again.
            BallsOn();
            OffBtn.GetComponent<SpriteRenderer>().enabled = false;
            OffBtn.GetComponent<BoxCollider>().enabled = false;
            OnBtn.GetComponent<SpriteRenderer>().enabled = true;
            OnBtn.GetComponent<BoxCollider>().enabled = false;
            // Moves Lines to local x 6.27 for round one, and round two moves it on to 14.53.
            iTween.MoveTo(Lines, iTween.Hash("position", new Vector3(6.27f, -1.26f, 0), "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
            StartCoroutine(waiting());





        }

        if (counter == 2)
        {
            gestureOff();
            check++;
           

            Debug.Log("off2");
           
            BallsOn();
            OffBtn.GetComponent<SpriteRenderer>().enabled = false;
            OffBtn.GetComponent<BoxCollider>().enabled = false;
            // robo2 is activated only in the second round.
            robo2.SetActive(true);
            OnBtn.GetComponent<SpriteRenderer>().enabled = true;
            iTween.MoveTo(Lines, iTween.Hash("position", new Vector3(14.53f, -1.26f, 0), "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
            StartCoroutine(waiting());



        }


    }
    IEnumerator Tootiwaiting()
    {
        yield return new WaitForSeconds(1.5f);
        iTween.MoveTo(GameObject.Find("DemiSprite"), iTween.Hash("position", new Vector3(3.77f, -0.45f, 0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        gesture2On();
        yield return new WaitForSeconds(3f);
      
        robo1.SetActive(false);


    }
    IEnumerator Tooti2waiting()
    {
        yield return new WaitForSeconds(1.5f);
        iTween.MoveTo(GameObject.Find("DemiSprite (1)"), iTween.Hash("position", new Vector3(3.77f, -0.45f, 0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        gesture2On();
        yield return new WaitForSeconds(3f);
    }
    

    /// <summary>
    /// Used by both powerOff rounds. After 1.5 s, while Lines is still on its two-second move, this
    /// makes the On button clickable and shows the first hint again.
    /// </summary>
    IEnumerator waiting()
    {
        yield return new WaitForSeconds(1.5f);
        OnBtn.GetComponent<BoxCollider>().enabled = true;
        gestureOn();

    }

    public void NextScene()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hit 11").GetComponent<ParticleSystem>().Play();
        StartCoroutine(SceneWait());
    }

    IEnumerator SceneWait()
    {
        GameObject.Find("Spiral_02.1.2 Fairydust 1").GetComponent<ParticleSystem>().Play();
        // The two-second pause lets the fairy dust effect play before the scene changes.
        yield return new WaitForSeconds(2);
        DorbeVan.ShowInterstitial();
        SceneManager.LoadScene("Scene12");
    }


}
