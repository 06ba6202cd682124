/*
 * Runs two rounds of a power cycle that end in filling two balls. powerOff starts the ball
 * animators, slides Lines and re-arms OnBtn after 1.5 seconds. powerOn stops them and shows the
 * second indicator, and in round one arms the "meter-" collider. When a collider named "Ball" or
 * "Ball (2)" enters this object's trigger, that ball and the meter are hidden and a filling
 * animation plays; Animation or Animation2 then shows the big ball and puts the meter back. The
 * first "Ball" hit moves counter to 2 and re-arms OffBtn for round two, and Animation2 ends by
 * sliding in the button whose NextScene loads "Scene10".
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class scene8Script : MonoBehaviour
{

    public GameObject OnBtn;
    public GameObject OffBtn;
    public GameObject Lines;
    public GameObject[] balls;
    public GameObject nextButton;
    public GameObject BigBall1,BigBall2;
    public GameObject filling1,filling2;



    /// <summary>
    /// check counts "Ball" hits; counter selects the power round and changes only on the first of
    /// those hits.
    /// </summary>
    int check = 0 , counter = 1;

    void Start()
    {
		
		// Banner is shown at top centre through DorbeVan.
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_CENTER);
		
        BallOff();
        // filling1's animation waits for the "Ball" trigger.
        filling1.GetComponent<Animator>().enabled = false;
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
        yield return new WaitForSeconds(0.5f);
        gestureOn();
    }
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
    /// The click sound plays for any entering collider; only the two ball names below change
    /// anything else.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        if (other.gameObject.name == "Ball")
        {
            gesture1Off();
            Debug.Log("ball1");
            GameObject.Find("Ball").GetComponent<SpriteRenderer>().enabled = false;
            // Disabling the ball's collider keeps the same ball from entering again and rerunning
            // this branch.
            GameObject.Find("Ball").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("meter-").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Meter-needle1").GetComponent<SpriteRenderer>().enabled = false;
            filling1.SetActive(true);
            filling1.GetComponent<Animator>().enabled = true;
            StartCoroutine(Animation());
            check++;
            // check is 1 only on the first "Ball" hit, so OffBtn is re-armed and counter set to 2
            // once.
            if (check == 1)
            {
                OffBtn.GetComponent<tk2dButton>().enabled = true;
                counter = 2;
            }
        }

        // This branch leaves counter and check untouched; its coroutine finishes the scene.
        if (other.gameObject.name == "Ball (2)")
        {
            Debug.Log("ball2");
            gesture1Off();
            GameObject.Find("Ball (2)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Ball (2)").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("meter-").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Meter-needle1").GetComponent<SpriteRenderer>().enabled = false;
            filling2.SetActive(true);
            filling2.GetComponent<Animator>().enabled = true;
            StartCoroutine(Animation2());

        }
    }
    /// <summary>
    /// After a "Ball" hit it takes 3 seconds to BigBall1, then 2 more to hide filling1 and show the
    /// meter again at a fixed world position. The indicator then returns for the second powerOff.
    /// </summary>
    IEnumerator Animation()
    {
        yield return new WaitForSeconds(3f);
      BigBall1.SetActive(true);
        yield return new WaitForSeconds(2f);
        filling1.SetActive(false);
        GameObject.Find("meter-").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Meter-needle1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("meter-").GetComponent<Transform>().position = new Vector3(4.719f, 0.092f, -0.02929688f);
        gestureOn();
    }
    IEnumerator Animation2()
    {
        // The meter's collider is disarmed before the wait, and with counter at 2 no later code
        // arms it again.
        GameObject.Find("meter-").GetComponent<BoxCollider>().enabled = false;
        yield return new WaitForSeconds(3f);
        // BigBall2 appears after 3 seconds, and the meter returns after 4 more. nextButton then
        // slides to local (3.53, -2.53, 0); filling2 is left active.
        BigBall2.SetActive(true);
        yield return new WaitForSeconds(4f);
        GameObject.Find("meter-").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Meter-needle1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("meter-").GetComponent<Transform>().position = new Vector3(4.719f, 0.092f, -0.02929688f);
        iTween.MoveTo(nextButton, iTween.Hash("position", new Vector3(3.53f, -2.53f, 0), "time", 0.5f, "easetype", "linear", "islocal", true));
    }

    public void powerOn()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hit 1 (1)").GetComponent<ParticleSystem>().Play();
        // The power-on button is disabled on each press and turned back on by waiting after a
        // powerOff.
        GameObject.Find("Power-On-Button").GetComponent<tk2dButton>().enabled = false;
        // Only round one arms the meter's collider; it stays armed through round two until
        // Animation2 disarms it.
        if (counter == 1)
        {
            gestureOff();
            gesture1On();
            Debug.Log("On1");
            BallOff();
            OffBtn.GetComponent<SpriteRenderer>().enabled = true; OnBtn.GetComponent<SpriteRenderer>().enabled = false;
            OnBtn.GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("meter-").GetComponent<BoxCollider>().enabled = true;
        }
        if (counter == 2)
        {
            BallOff();
            gesture1On();
            gestureOff();
            Debug.Log("On2");
            OffBtn.GetComponent<SpriteRenderer>().enabled = true; OnBtn.GetComponent<SpriteRenderer>().enabled = false;
            OnBtn.GetComponent<tk2dButton>().enabled = false;

        }
    }

    public void powerOff()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hit 1 (1)").GetComponent<ParticleSystem>().Play();
        // "Power-OFF-Button" is disarmed on every press; for round two, OffBtn's button was
        // re-armed by the first "Ball" hit.
        GameObject.Find("Power-OFF-Button").GetComponent<tk2dButton>().enabled = false;
        if (counter == 1)
        {
            gestureOff();
            Debug.Log("off1");
            BallsOn();
            OffBtn.GetComponent<SpriteRenderer>().enabled = false; OffBtn.GetComponent<tk2dButton>().enabled = false; OnBtn.GetComponent<SpriteRenderer>().enabled = true;
            // waiting runs alongside the 2-second Lines move, so OnBtn is re-armed at 1.5 seconds,
            // before Lines arrives.
            StartCoroutine(waiting());
            iTween.MoveTo(Lines, iTween.Hash("position", new Vector3(6.27f, -1.26f, 0), "time", 2f, "easetype", "linear", "islocal", true));

        }
        // Round two slides Lines to x 14.53 instead of 6.27.
        if (counter == 2)
        {
            gestureOff();
            BallsOn();
            OffBtn.GetComponent<SpriteRenderer>().enabled = false;
            OffBtn.GetComponent<tk2dButton>().enabled = false;
            StartCoroutine(waiting());
            OnBtn.GetComponent<SpriteRenderer>().enabled = true;
            iTween.MoveTo(Lines, iTween.Hash("position", new Vector3(14.53f, -1.26f, 0), "time", 2f, "easetype", "linear", "islocal", true));

        }
    }
    /// <summary>
    /// OnBtn stays disarmed for 1.5 seconds after a powerOff, then is re-armed with the indicator.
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
        GameObject.Find("hit 1 (2)").GetComponent<ParticleSystem>().Play();
        StartCoroutine(SceneWait());
    }
    /// <summary>
    /// Waits 2 seconds for the effect, then shows the interstitial and loads "Scene10".
    /// </summary>
    IEnumerator SceneWait()
    {
        GameObject.Find("Spiral_02.1.2 Fairydust 1").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(2f);
		DorbeVan.ShowInterstitial();
        SceneManager.LoadScene("Scene10");
    }

}
