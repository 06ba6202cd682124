/*
 * Drives a two-ball inflation scene. powerOff starts the ball animators and slides Lines to one of
 * two positions, and powerOn stops them and swaps the on and off button sprites. The private
 * counter selects which Lines position and which extra collider each press uses. When a named
 * empty ball enters the trigger, it and the meter are hidden, its filling animation plays, and a
 * coroutine later shows the big ball and restores the meter. The first ball's entry switches
 * counter to 2, and the second ball's sequence ends by sliding nextButton into view.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene10Script : MonoBehaviour
{

    public GameObject OnBtn;
    public GameObject OffBtn;
    public GameObject Lines;
    public GameObject[] balls;
    public GameObject nextButton;
    public GameObject BigBall1, BigBall2;
    public GameObject filling1, filling2;
    /// <summary>
    /// Counts entries of the first ball. Only the entry that makes it 1 enables OffBtn's collider
    /// and moves counter to 2.
    /// </summary>
    int check;

    /// <summary>
    /// Selects the powerOn and powerOff branch; only OnTriggerEnter changes it, from 1 to 2.
    /// </summary>
    int counter = 1;
    void Start()
    {
        // The balls and filling1 start still until powerOff or a ball entry enables their
        // animators.
        BallOff();
        filling1.GetComponent<Animator>().enabled = false;
    }
    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Every element of balls must have an Animator, or this loop throws partway through.
    /// </summary>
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


    void OnTriggerEnter(Collider other)
    {
        // Objects are matched by exact name, and each is looked up again by name with
        // GameObject.Find. A renamed object in the scene silently stops matching here.
        if (other.gameObject.name == "AirFootBallempty")
        {
            Debug.Log("ball1");
            GameObject.Find("AirFootBallempty").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("AirFootBallempty").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("meter-").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Meter-needle1").GetComponent<SpriteRenderer>().enabled = false;
            filling1.SetActive(true);
            filling1.GetComponent<Animator>().enabled = true;
            // Animation shows BigBall1 after 2 s, then hides filling1 and restores the meter 2 s
            // later, so the meter is hidden for 4 s in total.
            StartCoroutine(Animation());
            check++;
            if (check == 1)
            {
                OffBtn.GetComponent<BoxCollider>().enabled = true;
                counter = 2;
            }

        }
        if (other.gameObject.name == "AirFootBallempty (1)")
        {
            Debug.Log("AirFootBallempty (1)");
            GameObject.Find("AirFootBallempty (1)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("AirFootBallempty (1)").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("meter-").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Meter-needle1").GetComponent<SpriteRenderer>().enabled = false;
            filling2.SetActive(true);
            filling2.GetComponent<Animator>().enabled = true;
            StartCoroutine(Animation2());
        }

    }
    /// <summary>
    /// The meter is placed at world position (4.719, 0.092, -0.0293), not a local one, because this
    /// sets Transform.position.
    /// </summary>
    IEnumerator Animation()
    {

        yield return new WaitForSeconds(2);
        BigBall1.SetActive(true);
        yield return new WaitForSeconds(2);
        filling1.SetActive(false);
        GameObject.Find("meter-").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Meter-needle1").GetComponent<SpriteRenderer>().enabled = true;

        GameObject.Find("meter-").GetComponent<Transform>().position = new Vector3(4.719f, 0.092f, -0.02929688f);
    }
    /// <summary>
    /// Same as Animation, with a 4 s second wait. filling2 is not deactivated here, and the
    /// sequence ends by moving nextButton to local (3.53, -2.53, 0) over 2 s.
    /// </summary>
    IEnumerator Animation2()
    {

        yield return new WaitForSeconds(2);
        BigBall2.SetActive(true);
        yield return new WaitForSeconds(4);
        GameObject.Find("meter-").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Meter-needle1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("meter-").GetComponent<Transform>().position = new Vector3(4.719f, 0.092f, -0.02929688f);
        iTween.MoveTo(nextButton, iTween.Hash("position", new Vector3(3.53f, -2.53f, 0), "time", 2.0f, "easetype", iTween.EaseType.linear, "islocal", true));

    }

    /// <summary>
    /// Neither branch changes counter, so at most one branch runs per call. Only the first round
    /// enables the meter's collider.
    /// </summary>
    public void powerOn()
    {
        if (counter == 1)
        {
            Debug.Log("On1");
            BallOff();
            OffBtn.GetComponent<SpriteRenderer>().enabled = true;
            OnBtn.GetComponent<SpriteRenderer>().enabled = false;
            OnBtn.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("meter-").GetComponent<BoxCollider>().enabled = true;
        }
        if (counter == 2)
        {
            BallOff();
            Debug.Log("On2");
            OffBtn.GetComponent<SpriteRenderer>().enabled = true;
            OnBtn.GetComponent<SpriteRenderer>().enabled = false;
            OnBtn.GetComponent<BoxCollider>().enabled = false;

        }

    }
    /// <summary>
    /// The Lines target depends on the round: local x 6.27 while counter is 1, and x 14.53 once the
    /// first ball has entered. Each move lasts 2 s.
    /// </summary>
    public void powerOff()
    {
        if (counter == 1)
        {
            Debug.Log("off1");
            BallsOn();
            OffBtn.GetComponent<SpriteRenderer>().enabled = false;
            OffBtn.GetComponent<BoxCollider>().enabled = false;
            OnBtn.GetComponent<SpriteRenderer>().enabled = true;
            OnBtn.GetComponent<BoxCollider>().enabled = true;
            iTween.MoveTo(Lines, iTween.Hash("position", new Vector3(6.27f, -1.26f, 0), "time", 2.0f, "easetype", iTween.EaseType.linear, "islocal", true));
        }
        if (counter == 2)
        {
            BallsOn();
            OffBtn.GetComponent<SpriteRenderer>().enabled = false;
            OffBtn.GetComponent<BoxCollider>().enabled = false;
            OnBtn.GetComponent<SpriteRenderer>().enabled = true;
            OnBtn.GetComponent<BoxCollider>().enabled = true;
            iTween.MoveTo(Lines, iTween.Hash("position", new Vector3(14.53f, -1.26f, 0), "time", 2.0f, "easetype", iTween.EaseType.linear, "islocal", true));

        }
    }
    /// <summary>
    /// DorbeVan.ShowInterstitial is called before LoadScene, so it runs while this scene is still
    /// loaded.
    /// </summary>
    public void NextScene()
    {
        DorbeVan.ShowInterstitial();
        SceneManager.LoadScene("Scene4");
    }
}
