/*
 * Drives a scene where an off and on switch pair, a row of animated balls, a sliding Lines object
 * and two handles run through two rounds in order. The public powerOff and powerOn calls share
 * counter and check: counter picks the round, and check counts presses so that the first handle
 * opens only after off then on. Coroutines re-enable colliders after delays, so each control
 * becomes clickable only when the previous step finishes. The second handle's sequence ends by
 * sliding nextButton in, and NextScene or NextScene1 load Scene15 or Scene11 after two seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class scene9Script : MonoBehaviour
{
    public GameObject OnBtn;
    public GameObject OffBtn, Lines;

    public GameObject[] balls;

    public GameObject nextButton;

    public GameObject ball1, robo1, robo2, toti2;
    int click;
    /// <summary>
    /// check counts power presses across both rounds; only the value 2 on the first powerOn is
    /// tested.
    /// </summary>
    int check=0;
    int check2 = 0;
    /// <summary>
    /// counter is 1 for round one and becomes 2 at the end of the first powerOn call; nothing sets
    /// it back.
    /// </summary>
    int counter =1;
    // Start is called before the first frame update
    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM_RIGHT);
        // Ball animations and both robot animators start disabled, so nothing moves until the
        // switches and handles are used.
        BallOff();
        robo1.GetComponent<Animator>().enabled = false;
        robo2.GetComponent<Animator>().enabled = false;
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
    /// <summary>
    /// gesture1On and gesture1Off drive a second hint object, Indicator (1), which is shown while a
    /// handle is the next step and the first hint is off.
    /// </summary>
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
    /// BallsOn and BallOff change every entry of balls; an empty array does nothing.
    /// </summary>
    void BallsOn()
    {
        for(int a = 0; a< balls.Length; a++)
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
    /// PressAnimation runs the first robot once: its handle collider is disabled right away, and
    /// Tootiwaiting later hands control back to the off switch.
    /// </summary>
    void PressAnimation()
    {
        gesture1Off();
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hit 1 (3)").GetComponent<ParticleSystem>().Play();
        robo1.GetComponent<Animator>().enabled = true;
        GameObject.Find("Circle-handle").GetComponent<BoxCollider>().enabled =false;
        StartCoroutine(Tootiwaiting());
    }
    void PressAnimation2() {
        gesture1Off();
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hit 1 (4)").GetComponent<ParticleSystem>().Play();
        robo2.GetComponent<Animator>().enabled = true;
        GameObject.Find("Circle-handle2").GetComponent<BoxCollider>().enabled = false;
        StartCoroutine(Tooti2waiting());
    }
    public void powerOn()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hit 1 (1)").GetComponent<ParticleSystem>().Play();


        // Because counter is set to 2 only after both branches, the first call runs just the
        // round-one branch, even though the second test is made in the same call.
        if (counter == 1)
        {
            gestureOff();
            gesture1On();
            check++;
            // check is 2 here only if powerOff ran once before this press; off then on gives 1
            // then 2 and opens Circle-handle, while pressing on first gives 1 and leaves it shut.
            if(check == 2)
            {
                GameObject.Find("Circle-handle").GetComponent<BoxCollider>().enabled = true;
            }
            Debug.Log("on1");
            BallOff();
            OffBtn.GetComponent<SpriteRenderer>().enabled = true;
            OnBtn.GetComponent<SpriteRenderer>().enabled = false;
            OnBtn.GetComponent<BoxCollider>().enabled = false;
            click = 1;
        }
        if (counter == 2)
        {
            gestureOff();
            check++;
            gesture1On();
            // In round two the second handle opens without any check test.
            GameObject.Find("Circle-handle2").GetComponent<BoxCollider>().enabled = true;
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

        // Round one's off press starts the balls and slides Lines to x 6.27; the on switch is
        // shown, but its collider stays off until waiting enables it 1.5 seconds later.
        if (counter == 1)
        {
            gestureOff();
            check++;
            Debug.Log("off1");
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
            check++;
            Debug.Log("off2");


            BallsOn();
            OffBtn.GetComponent<SpriteRenderer>().enabled = false;
            OffBtn.GetComponent<BoxCollider>().enabled = false;
            // Round two swaps the robots, deactivating the first and activating the second, and
            // slides Lines further to x 14.53.
            robo1.SetActive(false);
            robo2.SetActive(true);
            OnBtn.GetComponent<SpriteRenderer>().enabled = true;


            iTween.MoveTo(Lines, iTween.Hash("position", new Vector3(14.53f, -1.26f, 0), "time", 2, "easetype", iTween.EaseType.linear, "islocal", true));
            StartCoroutine(waiting());
            
        }
    }
    /// <summary>
    /// ball1 is hidden 0.2 seconds into the robot animation and shown again 3 seconds later, 3.2
    /// seconds in all; only then is the off switch clickable again and the main hint back.
    /// </summary>
    IEnumerator Tootiwaiting()
    {
        yield return new WaitForSeconds(.2f);
        ball1.GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(3f);
        OffBtn.GetComponent<BoxCollider>().enabled = true;
        ball1.GetComponent<SpriteRenderer>().enabled = true;
        gestureOn();
    }
    /// <summary>
    /// The second robot's sequence finishes the tasks by sliding nextButton to local (4, 0, 0) over
    /// one second.
    /// </summary>
    IEnumerator Tooti2waiting()
    {
        yield return new WaitForSeconds(.2f);
        toti2.GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(3f);
        toti2.GetComponent<SpriteRenderer>().enabled = true;
        iTween.MoveTo(nextButton, iTween.Hash("position", new Vector3(4f, 0, 0), "time", 1, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    /// <summary>
    /// Both off branches use this to unlock the on switch and show the main hint 1.5 seconds after
    /// the Lines slide starts.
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
        GameObject.Find("hit 1 (2)").GetComponent<ParticleSystem>().Play();
        StartCoroutine(SceneWait());
    }
    /// <summary>
    /// The particle effect starts at once, and the load waits two seconds.
    /// </summary>
    IEnumerator SceneWait()
    {
        GameObject.Find("Spiral_02.1.2 Fairydust 1").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(2f);

        SceneManager.LoadScene("Scene15");
    }

    /// <summary>
    /// Like NextScene, but SceneWait1 also calls the interstitial before loading Scene11 instead of
    /// Scene15.
    /// </summary>
    public void NextScene1()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hit 1 (2)").GetComponent<ParticleSystem>().Play();
        StartCoroutine(SceneWait1());
    }
    IEnumerator SceneWait1()
    {
        GameObject.Find("Spiral_02.1.2 Fairydust 1").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(2f);
        DorbeVan.ShowInterstitial();
        SceneManager.LoadScene("Scene11");
    }
}
