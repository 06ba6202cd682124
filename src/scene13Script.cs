/*
 * Runs a two-round switch puzzle with balls, a sliding line strip and two machine stages. Each
 * power-off starts the ball animators and slides `Lines` further along x. Each power-on stops the
 * balls and enables the matching machine button. `counter` is 1 only before the first power-on.
 * `powerOn` sets it to 2 at the end, so every later call takes the round-2 branches.
 * `AnimationStart1`/`stickerwait` reveal the second machine stage.
 * `AnimationStart2`/`stickerwait1` swap the sticker ball and slide in the next button, and
 * `NextScene` shows an interstitial and loads "Scene13".
 */
using System.Collections;
using DorbeVanAdsDemo;
using UnityEngine;
using UnityEngine.SceneManagement;

public class scene13Script : MonoBehaviour
{
    public GameObject OnBtn;
    public GameObject OffBtn;
    /// <summary>
    /// Slides to local x 6.27 on the first power-off and x 14.53 on later ones.
    /// </summary>
    public GameObject Lines;
    /// <summary>
    /// Animators are switched together by `BallsOn`/`BallOff`. An empty array does nothing, and a
    /// null element throws.
    /// </summary>
    public GameObject[] balls;
    public GameObject nextButton;

    int click;
    int Checker;
    int counter=1;
    // Start is called before the first frame update
    void Start()
    {
        // The balls stay frozen until the first power-off, and the hint appears 1.5 s after start.
        Checker=1;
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
    /// <summary>
    /// Second hint, "Indicator (1)", used to point at the machine buttons during the power-on
    /// stage.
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
    void BallsOn()
    {
        for(int a=0;a<balls.Length;a++)
        {
            balls[a].GetComponent<Animator>().enabled=true;
        }

    }
    void BallOff()
    {
         for(int a=0;a<balls.Length;a++)
        {
            balls[a].GetComponent<Animator>().enabled=false;
        }
    }




    /// <summary>
    /// Because `counter` is set to 2 only after both checks, a call runs at most one branch. The
    /// first call takes round 1, and every later call takes round 2.
    /// </summary>
    public void powerOn()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hit 1 (1)").GetComponent<ParticleSystem>().Play();
        if (counter == 1)
        {
            gestureOff();        
            gesture1On();
            Debug.Log("on1");
            BallOff();
            OffBtn.GetComponent<SpriteRenderer>().enabled = true;
            OnBtn.GetComponent<SpriteRenderer>().enabled = false;
            OnBtn.GetComponent<BoxCollider>().enabled = false;
            // Makes "On-button" clickable. `stickerwait` later hides it and disables its collider.
            GameObject.Find("On-button").GetComponent<BoxCollider>().enabled = true;
        }
        if (counter == 2)
        {
            gestureOff();         
            gesture1On();
            Debug.Log("clicken 2nd time");
            BallOff();
            OffBtn.GetComponent<SpriteRenderer>().enabled = true;
            // Enables "On-button1", whose sprite `stickerwait` reveals at the end of round one.
            GameObject.Find("On-button1").GetComponent<BoxCollider>().enabled = true;
            OnBtn.GetComponent<SpriteRenderer>().enabled = false;
            OnBtn.GetComponent<BoxCollider>().enabled=false;
        }
        counter = 2;
    }


    /// <summary>
    /// The `counter == 1` branch runs only before the first power-on. Both branches re-enable the
    /// On collider via `waiting` once the 2 s tween has finished.
    /// </summary>
    public void powerOff()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hit 1").GetComponent<ParticleSystem>().Play();
        if (counter == 1)
        {
            gestureOff();
            Debug.Log("off1111111");
            BallsOn();
            OffBtn.GetComponent<SpriteRenderer>().enabled = false;
            OffBtn.GetComponent<BoxCollider>().enabled = false;
            OnBtn.GetComponent<SpriteRenderer>().enabled = true;
            // The On collider stays off until `waiting` runs, so power-on can't cut the line slide
            // short.
            OnBtn.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(Lines, iTween.Hash("position", new Vector3(6.27f, -1.26f, 0), "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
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
            // Moves the strip a further 8.26 units along x (14.53 − 6.27) at the same 2 s
            // duration.
            iTween.MoveTo(Lines, iTween.Hash("position", new Vector3(14.53f, -1.26f, 0), "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
            StartCoroutine(waiting());
        }
      
    }
    /// <summary>
    /// The 2 s wait matches the `Lines` tween time.
    /// </summary>
    IEnumerator waiting()
    {

        yield return new WaitForSeconds(2f);
        OnBtn.GetComponent<BoxCollider>().enabled = true;
        gestureOn();
    }

     /// <summary>
     /// Starts the first machine. `stickerwait` switches to the second stage after 4 s.
     /// </summary>
     void AnimationStart1()
    {
        gesture1Off();      
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("part_thrd").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Machine").GetComponent<Animator>().enabled = true;
        StartCoroutine(stickerwait());
    }


     void AnimationStart2()
    {
        gesture1Off();       
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("part_thrd").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Machine (1)").GetComponent<Animator>().enabled = true;
        StartCoroutine(stickerwait1());
    }

    /// <summary>
    /// Ends round one. It stops and hides "Machine" and "On-button", shows the second machine, the
    /// pipe, the sticker ball and "On-button1", and gives back the hint and the Off collider for
    /// round two.
    /// </summary>
    IEnumerator stickerwait()
    {
        yield return new WaitForSeconds(4f);
        GameObject.Find("Machine").GetComponent<Animator>().enabled = false;
        GameObject.Find("Machine").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("On-button").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("On-button").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("Machine (1)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("pipe").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Ball-With-Sticker (2)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("On-button1").GetComponent<SpriteRenderer>().enabled = true;
        gestureOn();
        OffBtn.GetComponent<BoxCollider>().enabled = true;
        
    }
    /// <summary>
    /// At 1.5 s it swaps "Ball-With-Sticker (2)" for "Ball-With-Sticker2". At 3.5 s in total it
    /// stops "Machine (1)" and slides `nextButton` to local (3.91, 0) over 1 s.
    /// </summary>
    IEnumerator stickerwait1()
    {
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("Ball-With-Sticker2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Ball-With-Sticker (2)").GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(2f);
        GameObject.Find("Machine (1)").GetComponent<Animator>().enabled = false;
        iTween.MoveTo(nextButton, iTween.Hash("position", new Vector3(3.91f, 0f, 0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));


    }

    /// <summary>
    /// Plays click and particle effects, then hands off to `scenewait` for the delayed scene
    /// change.
    /// </summary>
    public void NextScene()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hit 1 (2)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral_02.1.2 Fairydust 1").GetComponent<ParticleSystem>().Play();
        StartCoroutine(scenewait());
    }
    IEnumerator scenewait()
    {
        // After 2 s of effects it shows the ad and loads "Scene13" by name, so that scene must be
        // in the build settings.
        yield return new WaitForSeconds(2f);
        DorbeVan.ShowInterstitial();
        SceneManager.LoadScene("Scene13");
    }
}
