/*
 * Runs a power-switch scene where the round advances when a ball enters this object's trigger, not
 * on a button press. `powerOn` and `powerOff` swap the On and Off buttons, freeze or start the
 * ball animators and slide Lines, reading `counter` to pick the round. In round 1, `powerOn`
 * enables the meter-Main collider. The first MiniBalldemi trigger then sets `counter` to 2 and
 * enables the Off button again. Each ball trigger hides the meter, plays a filling animation,
 * reveals a big ball and restores the meter, and the Ball (2) path finally slides nextButton in
 * for `NextScene`.
 */
using DorbeVanNamespace;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class scene12Script : MonoBehaviour
{

    public GameObject OnBtn;
    public GameObject OffBtn;
    public GameObject Lines;
    public GameObject[] balls;
    public GameObject nextButton;
    public GameObject BigBall1;
    public GameObject BigBall2;
    public GameObject filling1;
    public GameObject filling2;
    /// <summary>
    /// Set to 2 only by the first MiniBalldemi trigger, and nothing lowers it.
    /// </summary>
    int counter = 1;
    /// <summary>
    /// Counts MiniBalldemi trigger entries, so the round switch happens on the first entry only.
    /// </summary>
    int check;
    // Start is called before the first frame update
    void Start()
    {

        BallOff();
        // filling1's animation is held until the trigger starts it. filling2 gets no such call
        // here.
        filling1.GetComponent<Animator>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {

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
    /// Matches the entering object by name. Unity only raises this when a trigger collider is
    /// involved and one side has a Rigidbody.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "MiniBalldemi")
        {
            Debug.Log("ball1");
            GameObject.Find("MiniBalldemi").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("MiniBalldemi").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("meter-Main").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Meter-needle1").GetComponent<SpriteRenderer>().enabled = false;

            filling1.SetActive(true);
            filling1.GetComponent<Animator>().enabled = true;
            StartCoroutine(Animation());

            // A repeat entry only raises `check` past 1 and skips this block.
            check++;
            if (check == 1)
            {
                OffBtn.GetComponent<BoxCollider>().enabled = true;
                counter = 2;
            }
        }
        if (other.gameObject.name == "Ball (2)")
        {
            Debug.Log("ball2");
            GameObject.Find("Ball (2)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Ball (2)").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("meter-Main").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Meter-needle1").GetComponent<SpriteRenderer>().enabled = false;
            filling2.SetActive(true);
            filling2.GetComponent<Animator>().enabled = true;
            StartCoroutine(Animation2());
        }
    }
    /// <summary>
    /// Ball 1 timeline: BigBall1 appears at 2 s. At 4 s filling1 is hidden, the meter reappears and
    /// meter-Main is placed at world position (4.719, 0.092, -0.0293).
    /// </summary>
    IEnumerator Animation()
    {
        yield return new WaitForSeconds(2);
        BigBall1.SetActive(true);
        yield return new WaitForSeconds(2);
        filling1.SetActive(false);
        GameObject.Find("meter-Main").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Meter-needle1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("meter-Main").GetComponent<Transform>().position = new Vector3(4.719f, 0.092f, -0.02929688f);
    }
    /// <summary>
    /// Ball 2 timeline: BigBall2 appears at 2 s. At 6 s the meter returns to the same world spot,
    /// and nextButton then slides to local (3.53, -2.53, 0) over 2 seconds. filling2 is left
    /// active.
    /// </summary>
    IEnumerator Animation2()
    {
        yield return new WaitForSeconds(2);
        BigBall2.SetActive(true);
        yield return new WaitForSeconds(4);
        GameObject.Find("meter-Main").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Meter-needle1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("meter-Main").GetComponent<Transform>().position = new Vector3(4.719f, 0.092f, -0.02929688f);
        iTween.MoveTo(nextButton, iTween.Hash("position", new Vector3(3.53f, -2.53f, 0), "time", 2, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    /// <summary>
    /// Round 1 also enables the meter-Main collider, which round 2 leaves as it is.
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
            GameObject.Find("meter-Main").GetComponent<BoxCollider>().enabled = true;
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
    /// Both rounds enable the On collider again at once, without waiting for the 2 second Lines
    /// slide. Round 1 moves Lines to local x 6.27 and round 2 to 14.53.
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
            iTween.MoveTo(Lines, iTween.Hash("position", new Vector3(6.27f, -1.26f, 0), "time", 2, "easetype", iTween.EaseType.linear, "islocal", true));
        }
        if (counter == 2)
        {
            BallsOn();
            OffBtn.GetComponent<SpriteRenderer>().enabled = false;
            OffBtn.GetComponent<BoxCollider>().enabled = false;
            OnBtn.GetComponent<SpriteRenderer>().enabled = true;
            OnBtn.GetComponent<BoxCollider>().enabled = true;
            iTween.MoveTo(Lines, iTween.Hash("position", new Vector3(14.53f, -1.26f, 0), "time", 2, "easetype", iTween.EaseType.linear, "islocal", true));
        }
    }
    /// <summary>
    /// `DorbeVan.ShowInterstitial` is called first, then Scene4 loads straight away with no delay.
    /// </summary>
    public void NextScene()
    {
        DorbeVan.ShowInterstitial();
        SceneManager.LoadScene("Scene4");
    }

}
