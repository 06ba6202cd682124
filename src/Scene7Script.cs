/*
 * Runs two rounds of a power-off, power-on, robot sequence. Each powerOff starts the ball
 * animators, swaps the on/off sprites, slides Lines, and after 1.5 seconds re-arms OnBtn. Each
 * powerOn stops the balls and points at a robot button. counter picks the round and becomes 2
 * after the first powerOn, while check counts presses of both power methods and unlocks
 * "On-button1" and "On-button2". Robot 1's coroutine re-arms OffBtn and swaps in robo2 for round
 * two; robot 2's coroutine slides in the next button, and NextScene shows an interstitial before
 * loading "Scene8".
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene7Script : MonoBehaviour
{
    public GameObject OnBtn;
    public GameObject OffBtn;
    public GameObject Lines;
    public GameObject[] balls;
    public GameObject nextButton;
    public GameObject toti1;
    public GameObject toti2;

    /// <summary>
    /// Only counter starts at 1; click, check and check2 start at 0.
    /// </summary>
    int click, check,check2, counter = 1;
    public GameObject robo1, robo2;

    void Start()
    {
		
		// Banner is shown at bottom centre through DorbeVan.
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM_CENTER);
		
        // Ball and robot animations stay off until powerOff and the robot buttons start them.
        BallOff();
        robo1.GetComponent<Animator>().enabled = false;
        robo2.GetComponent<Animator>().enabled = false;
        // robo1 slides in over 2 seconds; robo2 is not moved here.
        iTween.MoveTo(robo1, iTween.Hash("position", new Vector3(5.27f, 0.3180434f, 0), "time", 2f, "easetype", "linear", "islocal", true));
        StartCoroutine(gestart());
    }
    IEnumerator gestart()
    {
        yield return new WaitForSeconds(0.5f);
        gestureOn();
    }
    void BallsOn()
    {
        // Every element of balls must be assigned and carry an Animator for this loop to reach all
        // of them.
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
    void robogestureOn()
    {
        GameObject.Find("Indicator (1)").GetComponent<SpriteRenderer>().enabled = true ;
        GameObject.Find("Indicator (1)").GetComponent<Animator>().enabled = true ;
    }
    void robogestureOff()
    {
        GameObject.Find("Indicator (1)").GetComponent<SpriteRenderer>().enabled = false ;
        GameObject.Find("Indicator (1)").GetComponent<Animator>().enabled = false ;
    }
    /// <summary>
    /// Disabling its own button first means a second tap cannot start Tootiwaiting again.
    /// </summary>
    void roboOn()
    {
        GameObject.Find("On-button1").GetComponent<tk2dButton>().enabled = false;
        robogestureOff();
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        robo1.GetComponent<Animator>().enabled = true;
        StartCoroutine(Tootiwaiting());
    }
    void roboOn2()
    {
        GameObject.Find("On-button2").GetComponent<tk2dButton>().enabled = false;
        robogestureOff();
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        robo2.GetComponent<Animator>().enabled = true;
        StartCoroutine(Tooti2waiting());

    }

    /// <summary>
    /// Plays the click and effect on every press; what else runs depends on counter.
    /// </summary>
    public void powerOn()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();

        GameObject.Find("hit 1").GetComponent<ParticleSystem>().Play();
        if(counter ==1)
        {
            gestureOff();
            robogestureOn();
            check++;
            // With presses alternating off, on, off, on, powerOff makes check 1 and this press
            // makes it 2, which unlocks "On-button1". The second round brings it to 3 and then 4,
            // which unlocks "On-button2" below.
            if (check == 2)
            {
                GameObject.Find("On-button1").GetComponent<tk2dButton>().enabled = true;
            }
            Debug.Log("on1");
            BallOff();
            OffBtn.GetComponent<SpriteRenderer>().enabled = true;
            OnBtn.GetComponent<SpriteRenderer>().enabled = false;
            OnBtn.GetComponent<tk2dButton>().enabled = false;
            click = 1;
        }
        if(counter ==2)
        {
            gestureOff();
            robogestureOn();
            check++;
            if (check == 4)
            {
                GameObject.Find("On-button2").GetComponent<tk2dButton>().enabled = true;
            }

            Debug.Log("clicken 2nd time");
            BallOff();
            OffBtn.GetComponent<SpriteRenderer>().enabled = true;
            OnBtn.GetComponent<SpriteRenderer>().enabled = false;
            OnBtn.GetComponent<tk2dButton>().enabled = false;

        }
        // Set after both tests, so the first press runs only the round-one block and every later
        // press runs the round-two block.
        counter = 2;


    }
    public void powerOff()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
        // "Power-OFF-Button" is disarmed on every press; Tootiwaiting re-arms OffBtn for round
        // two.
        GameObject.Find("Power-OFF-Button").GetComponent<tk2dButton>().enabled = false;

        if(counter==1)
        {
            gestureOff();
            check++;
            Debug.Log("off1");
            BallsOn();
            OffBtn.GetComponent<SpriteRenderer>().enabled = false;
            OnBtn.GetComponent<SpriteRenderer>().enabled = true;
            OnBtn.GetComponent<tk2dButton>().enabled = false;
            // Round one slides Lines to x 6.27 and round two below to x 14.53, each over 2
            // seconds.
            iTween.MoveTo(Lines, iTween.Hash("position", new Vector3(6.27f, -1.26f, 0), "time", 2f, "easetype", "linear", "islocal", true));
           StartCoroutine(waiting());
        }
        if(counter ==2)
        {

            gestureOff();
            check++;
            Debug.Log("off2");
            BallsOn();
            OffBtn.GetComponent<SpriteRenderer>().enabled = false ;
            OffBtn.GetComponent<tk2dButton>().enabled = false ;
            OnBtn.GetComponent<SpriteRenderer>().enabled = true;
            iTween.MoveTo(Lines, iTween.Hash("position", new Vector3(14.53f, -1.26f, 0), "time", 2f, "easetype", "linear", "islocal", true));
            StartCoroutine(waiting());
        }
    }
    /// <summary>
    /// Over 3 seconds: the effect starts, and after 1.5 seconds OffBtn is re-armed and toti1 shown.
    /// After 1.5 more the effect stops, the indicator returns and robo1 is replaced by robo2.
    /// </summary>
    IEnumerator Tootiwaiting()
    {
        GameObject.Find("part_thrd").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1.5f);
        OffBtn.GetComponent<tk2dButton>().enabled = true ;
        toti1.GetComponent<SpriteRenderer>().enabled = true ;
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("part_thrd").GetComponent<ParticleSystem>().Stop();
        gestureOn();
        robo1.SetActive(false);
        robo2.SetActive(true);
    }
    /// <summary>
    /// Same timing as Tootiwaiting for robot 2, but it ends the sequence by sliding nextButton to
    /// local (3.91, 0, 0) in 0.5 seconds.
    /// </summary>
    IEnumerator Tooti2waiting()
    {
        GameObject.Find("part_thrd (1)").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1.5f);
        toti2.GetComponent<SpriteRenderer>().enabled = true ;
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("part_thrd (1)").GetComponent<ParticleSystem>().Stop();
        iTween.MoveTo(nextButton, iTween.Hash("position", new Vector3(3.91f, 0f, 0), "time", 0.5f, "easetype", "linear", "islocal", true));
    }

    /// <summary>
    /// Shared by both powerOff rounds: OnBtn stays disarmed for 1.5 seconds, then is re-armed with
    /// the indicator.
    /// </summary>
    IEnumerator waiting()
    {
        yield return new WaitForSeconds(1.5f);
        OnBtn.GetComponent<tk2dButton>().enabled = true;
        gestureOn();
    }
    public void NextScene()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hit 11").GetComponent<ParticleSystem>().Play();
        StartCoroutine(SceneWait());
    }
     /// <summary>
     /// Waits 2 seconds for the effect, then shows the interstitial and loads "Scene8".
     /// </summary>
     IEnumerator SceneWait()
    {
        GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(2f);
		DorbeVan.ShowInterstitial();
        SceneManager.LoadScene("Scene8");
    }
}
