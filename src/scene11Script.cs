/*
 * Runs a two-round power-switch puzzle: the On and Off buttons trade places, sound and particle
 * effects play, two hint indicators point the player onward, the ball animators start or freeze,
 * and Lines slides to a position for each round. `counter` picks the round, and `powerOn` sets it
 * to 2 at its end. After a round-1 `powerOff`, the `waiting` coroutine unlocks the On button.
 * After `powerOn`, a sticker-machine button is enabled, and `AnimationStart1` or `AnimationStart2`
 * runs a machine animation whose coroutine sets up the next step. The last step slides nextButton
 * in, and `NextScene` loads Scene14 after a short delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class scene11Script : MonoBehaviour
{

    int click;
    int Checker;
    public GameObject OnBtn;
    public GameObject OffBtn;
    public GameObject Lines;
    public GameObject[] balls;
    public GameObject nextButton;
    /// <summary>
    /// Round marker. It is 1 until the first `powerOn` call finishes, then 2 for good, since
    /// nothing sets it back.
    /// </summary>
    int counter = 1;
    // Start is called before the first frame update
    void Start()
    {
        Checker = 1;
        // Balls start frozen, and `powerOff` is what starts their animators.
        BallOff();
        // The first hint indicator appears 1.5 seconds after the scene starts.
        StartCoroutine(gestart());
    }
    /// <summary>
    /// Each gesture helper looks the indicator up by name and toggles both its sprite and its
    /// animator, so the hint is hidden and stopped together. `GameObject.Find` only finds active
    /// objects, so the indicator objects must stay active.
    /// </summary>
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
    /// <summary>
    /// `BallsOn` and `BallOff` expect every entry in `balls` to carry an Animator, and an empty
    /// array makes them do nothing.
    /// </summary>
    void BallsOn()
    {
        for (int i = 0; i < balls.Length; i++)
        {
            balls[i].GetComponent<Animator>().enabled = true;
        }
    }
    void BallOff()
    {
        for (int i = 0; i < balls.Length; i++)
        {
            balls[i].GetComponent<Animator>().enabled = false;
        }
    }
    /// <summary>
    /// The round check runs before `counter` is set to 2, so the first call takes round 1 and every
    /// later call takes round 2. Both branches swap the On sprite for the Off sprite and move the
    /// hint to the second indicator. They differ only in the sticker-machine button whose collider
    /// they enable: On-button in round 1, On-button1 in round 2.
    /// </summary>
    public void powerOn()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hit 1").GetComponent<ParticleSystem>().Play();
        if (counter == 1)
        {
            gestureOff();
            gesture1On();
            Debug.Log("on1");
            BallOff();
            OffBtn.GetComponent<SpriteRenderer>().enabled = true;
            OnBtn.GetComponent<SpriteRenderer>().enabled = false;
            OnBtn.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("On-button").GetComponent<BoxCollider>().enabled = true;
        }
        if (counter == 2)
        {
            gestureOff();
            gesture1On();
            Debug.Log("clicken 2nd time");
            BallOff();
            OffBtn.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("On-button1").GetComponent<BoxCollider>().enabled = true;
            OnBtn.GetComponent<SpriteRenderer>().enabled = false;
            OnBtn.GetComponent<BoxCollider>().enabled = false;
        }
        counter = 2;
    }
    /// <summary>
    /// Starts the balls, hides the Off button and slides Lines over 2 seconds, to local x 6.27 in
    /// round 1 and 14.53 in round 2. The On collider stays off until `waiting` turns it on 2
    /// seconds later, matching the slide time: round 1 disables it here, and in round 2 it is still
    /// off from `powerOn`.
    /// </summary>
    public void powerOff()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hit 1 (1)").GetComponent<ParticleSystem>().Play();
        if (counter == 1)
        {
            gestureOff();
            Debug.Log("off1111111");
            BallsOn();
            OffBtn.GetComponent<SpriteRenderer>().enabled = false;
            OffBtn.GetComponent<BoxCollider>().enabled = false;
            OnBtn.GetComponent<SpriteRenderer>().enabled = true;
            OnBtn.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(Lines, iTween.Hash("position", new Vector3(6.27f, -1.26f, 0), "time", 2, "easetype", iTween.EaseType.linear, "islocal", true));
            StartCoroutine(waiting());
           
        }
        if (counter == 2)
        {
            gestureOff();
            Debug.Log("off2");
            BallsOn();
            OffBtn.GetComponent<SpriteRenderer>().enabled = false;
            OffBtn.GetComponent<BoxCollider>().enabled = false;
            OnBtn.GetComponent<SpriteRenderer>().enabled = true;
            iTween.MoveTo(Lines, iTween.Hash("position", new Vector3(14.53f, -1.26f, 0), "time", 2, "easetype", iTween.EaseType.linear, "islocal", true));
            StartCoroutine(waiting());
        }
    }
    /// <summary>
    /// Also brings the first hint indicator back once the On button becomes clickable.
    /// </summary>
    IEnumerator waiting()
    {
        yield return new WaitForSeconds(2);
        OnBtn.GetComponent<BoxCollider>().enabled = true;
        gestureOn();

    }
    /// <summary>
    /// Both starters hide the second indicator, enable one sticker machine's Animator and start
    /// that machine's follow-up coroutine.
    /// </summary>
    void AnimationStart1()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        gesture1Off();
        GameObject.Find("Sticker-Machine").GetComponent<Animator>().enabled = true;
        StartCoroutine(stickerwait());
    }
    void AnimationStart2()
    {
        gesture1Off();
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("Sticker-Machine (1)").GetComponent<Animator>().enabled = true;
        StartCoroutine(stickerwait1());
    }
    /// <summary>
    /// Round 1 ending: at 1 s the Gud (1) effect plays. At 4 s the first machine and On-button are
    /// hidden and disabled, the second machine and On-button1 appear, the first hint returns and
    /// the Off collider is enabled. With `counter` already 2 from `powerOn`, the next Off press
    /// takes the round 2 branch.
    /// </summary>
    IEnumerator stickerwait()
    {
        yield return new WaitForSeconds(1);
        GameObject.Find("Gud (1)").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(3);
        GameObject.Find("Sticker-Machine").GetComponent<Animator>().enabled = false;
        GameObject.Find("Sticker-Machine").GetComponent<SpriteRenderer>().enabled = false ;
        GameObject.Find("On-button").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("On-button").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("Sticker-Machine (1)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("On-button1").GetComponent<SpriteRenderer>().enabled = true;
        gestureOn();
        OffBtn.GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// Round 2 ending: the same effect plays at 1 s. At 3 s the second machine's animation stops
    /// and nextButton slides to local (3.91, 0, 0) in half a second, while the machine stays
    /// visible.
    /// </summary>
    IEnumerator stickerwait1()
    {
        yield return new WaitForSeconds(1);
        GameObject.Find("Gud (1)").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(2);
        GameObject.Find("Sticker-Machine (1)").GetComponent<Animator>().enabled = false;
        iTween.MoveTo(nextButton, iTween.Hash("position", new Vector3(3.91f, 0, 0), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    /// <summary>
    /// The load waits 2 seconds in `SceneWait`, so the click sound, the burst and the fairydust
    /// effect can play first.
    /// </summary>
    public void NextScene()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hit 1 (2)").GetComponent<ParticleSystem>().Play();
        gestureOn();
        StartCoroutine(SceneWait());
    }
    IEnumerator SceneWait()
    {
        GameObject.Find("Spiral_02.1.2 Fairydust 1").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(2);
        SceneManager.LoadScene("Scene14");
    }
}
