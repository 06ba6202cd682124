/*
 * Runs a four-step sequence driven by trigger entries. Start hides the four animation objects and
 * the four small pieces, then shows the Indicator hint after 2 s. Each trigger entry hides the
 * hint, plays the "Gud (1)" particles, hides the pen, disables MainLadder's collider and shows the
 * animation that counter selects. A matching coroutine waits 6 s, hides that animation, reveals
 * the matching small piece, advances counter and turns the ladder collider and hint back on. The
 * shared counter is the only state linking the steps, so they run strictly in order 1 to 4.
 */
using System.Collections;
using UnityEngine;

public class Scence4Script : MonoBehaviour
{
    public GameObject animation1;
    public GameObject animation2;
    public GameObject animation3;
    public GameObject animation4;
    public GameObject MainLadder;
    public GameObject smallPiece1;
    public GameObject smallPiece2;
    public GameObject smallPiece3;
    public GameObject smallPiece4;
    public GameObject MainCutter;
    /// <summary>
    /// Step number read by OnTriggerEnter. Only wait1 to wait3 raise it, to 2, 3 and 4; wait4
    /// leaves it at 4.
    /// </summary>
    int counter = 1;

    /// <summary>
    /// Reset runs before any trigger can fire, so every step object starts hidden. Each animation
    /// object needs SpriteRenderer, BoxCollider and Animator components, or the off calls throw
    /// here.
    /// </summary>
    void Start()
    {
        Debug.Log("start");
        counter = 1;
        SmallPieceOff();
        animation1off();
        animation2off();
        animation3off();
        animation4off();
        StartCoroutine(gestart());
    }

    /// <summary>
    /// Play with normalized time 0 on layer 0 restarts GesAnimation from its first frame each time
    /// the hint reappears, instead of resuming where it was stopped.
    /// </summary>
    void gestureOn()
    {
        GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Indicator").GetComponent<Animator>().Play("GesAnimation", 0, 0);
        GameObject.Find("Indicator").GetComponent<Animator>().enabled = true;
    }

    void gestureOff()
    {
        GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Indicator").GetComponent<Animator>().enabled = false;
    }

    /// <summary>
    /// The 2 s delay keeps the hint hidden at scene start.
    /// </summary>
    IEnumerator gestart()
    {
        yield return new WaitForSeconds(2.0f);
        gestureOn();
    }

    void SmallPieceOff()
    {
        smallPiece1.SetActive(false);
        smallPiece2.SetActive(false);
        smallPiece3.SetActive(false);
        smallPiece4.SetActive(false);
    }
    /// <summary>
    /// Besides hiding the pen and its collider, this snaps it back to local (4.258, -1.948, 0), so
    /// the next step begins from that spot.
    /// </summary>
    void PenOff()
    {
        GameObject.Find("pen").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("pen").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("pen").GetComponent<Transform>().localPosition = new Vector3(4.258f, -1.948f, 0);
    }
    /// <summary>
    /// Only re-shows the pen; its position was already reset by PenOff.
    /// </summary>
    void RepositionPenOn()
    {
        GameObject.Find("pen").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("pen").GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// The object is activated first, because components on an inactive object are neither drawn
    /// nor simulated. The off methods use the reverse order and deactivate last.
    /// </summary>
    void animation1On()
    {
        animation1.SetActive(true);
        animation1.GetComponent<SpriteRenderer>().enabled = true;
        animation1.GetComponent<BoxCollider>().enabled = true;
        animation1.GetComponent<Animator>().enabled = true;
    }
    void animation2On()
    {
        animation2.SetActive(true);
        animation2.GetComponent<SpriteRenderer>().enabled = true;
        animation2.GetComponent<BoxCollider>().enabled = true;
        animation2.GetComponent<Animator>().enabled = true;
    }
    void animation3On()
    {
        animation3.SetActive(true);
        animation3.GetComponent<SpriteRenderer>().enabled = true;
        animation3.GetComponent<BoxCollider>().enabled = true;
        animation3.GetComponent<Animator>().enabled = true;
    }
    void animation4On()
    {
        animation4.SetActive(true);
        animation4.GetComponent<SpriteRenderer>().enabled = true;
        animation4.GetComponent<BoxCollider>().enabled = true;
        animation4.GetComponent<Animator>().enabled = true;
    }
    void animation1off()
    {
        animation1.GetComponent<SpriteRenderer>().enabled = false;
        animation1.GetComponent<BoxCollider>().enabled = false;
        animation1.GetComponent<Animator>().enabled = false;
        animation1.SetActive(false);
    }
    void animation2off()
    {
        animation2.GetComponent<SpriteRenderer>().enabled = false;
        animation2.GetComponent<BoxCollider>().enabled = false;
        animation2.GetComponent<Animator>().enabled = false;
        animation2.SetActive(false);
    }
    void animation3off()
    {
        animation3.GetComponent<SpriteRenderer>().enabled = false;
        animation3.GetComponent<BoxCollider>().enabled = false;
        animation3.GetComponent<Animator>().enabled = false;
        animation3.SetActive(false);
    }
    void animation4off()
    {
        animation4.GetComponent<SpriteRenderer>().enabled = false;
        animation4.GetComponent<BoxCollider>().enabled = false;
        animation4.GetComponent<Animator>().enabled = false;
        animation4.SetActive(false);
    }
    /// <summary>
    /// Any collider entering triggers a step, whatever its name. Example: with counter 2, the
    /// second branch shows animation2 and starts wait2, which sets counter to 3 after 6 s.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        gestureOff();
        GameObject.Find("Gud (1)").GetComponent<ParticleSystem>().Play();
        Debug.Log(other.gameObject.name);
        if (counter == 1)
        {
            Debug.Log("here1");
            PenOff();
            // counter only changes when the coroutine finishes. During those 6 s, another entry
            // would match the same step again, so the pen collider and the ladder collider are
            // both off for that span.
            MainLadder.GetComponent<BoxCollider>().enabled = false;
            animation1On();
            StartCoroutine(wait1());
        }
        else
        {
            if (counter == 2)
            {
                Debug.Log("here2");
                PenOff();
                MainLadder.GetComponent<BoxCollider>().enabled = false;
                animation2On();
                StartCoroutine(wait2());
            }
            else
            {
                if (counter == 3)
                {
                    Debug.Log("here3");
                    PenOff();
                    MainLadder.GetComponent<BoxCollider>().enabled = false;
                    animation3On();
                    StartCoroutine(wait3());
                }
                else
                {
                    if (counter == 4)
                    {
                        Debug.Log("here4");
                        PenOff();
                        MainLadder.GetComponent<BoxCollider>().enabled = false;
                        animation4On();
                        StartCoroutine(wait4());
                    }
                }
            }
        }
    }
    /// <summary>
    /// After 6 s, animation1 is hidden, the pen comes back and smallPiece1 appears. Counter becomes
    /// 2, so the next entry takes the second branch.
    /// </summary>
    IEnumerator wait1()
    {
        yield return new WaitForSeconds(6);
        animation1off();
        RepositionPenOn();
        smallPiece1.SetActive(true);
        counter = 2;
        Debug.Log("counter in wait" + counter);
        Debug.Log("counter in wait" + counter);
        // Unlike wait2 and wait3, this step keeps the ladder collider and hint off for 2 s more,
        // so the ladder can respond only 8 s after the first entry.
        yield return new WaitForSeconds(2);
        MainLadder.GetComponent<BoxCollider>().enabled = true;
        gestureOn();
    }
    IEnumerator wait2()
    {
        yield return new WaitForSeconds(6);
        animation2off();
        RepositionPenOn();
        MainLadder.GetComponent<BoxCollider>().enabled = true;
        smallPiece2.SetActive(true);
        counter = 3;
        gestureOn();
        Debug.Log("counter in wait" + counter);
        Debug.Log("counter in wait" + counter);
    }
    IEnumerator wait3()
    {
        yield return new WaitForSeconds(6);
        animation3off();
        RepositionPenOn();
        MainLadder.GetComponent<BoxCollider>().enabled = true;
        smallPiece3.SetActive(true);
        counter = 4;
        gestureOn();
        Debug.Log("counter in wait" + counter);
        Debug.Log("counter in wait" + counter);
    }
    /// <summary>
    /// The final step. The pen is not shown again and counter stays at 4. Instead, MainCutter's
    /// collider is enabled at the end, alongside the ladder collider and the hint.
    /// </summary>
    IEnumerator wait4()
    {
        // iTween.MoveFrom places MainCutter at local (4.22, -1.58, 0) and animates it back to its
        // current position over 0.5 s, at linear speed.
        iTween.MoveFrom(MainCutter, iTween.Hash("position", new Vector3(4.22f, -1.58f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        Debug.Log("osh in wait 4");
        yield return new WaitForSeconds(6);
        animation4off();
        MainLadder.GetComponent<BoxCollider>().enabled = true;
        smallPiece4.SetActive(true);
        MainCutter.GetComponent<BoxCollider>().enabled = true;
        gestureOn();

    }
}
