/*
 * Runs a two-round power switch puzzle: power-off plays a ladder animation and hides the ladder,
 * and power-on plays a turn animation and slides the ladder back in. The `counter` field picks the
 * round. It changes from 1 to 2 only at the end of the first power-on coroutine. Hint, button and
 * collider states are switched on and off around timed waits so that only the next expected
 * control is live. After the second power-on, a next-level button slides in, and `SceneChanger`
 * shows an interstitial ad and loads Scene7.
 */
using System.Collections;
using System.Collections.Generic;
using DorbeVanAdsDemo;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene2Script : MonoBehaviour
{
    /// <summary>
    /// Slides in at start and on the first power-on, and is deactivated by every power-off.
    /// </summary>
    public GameObject ladder;

    public GameObject OnBtn;
    public GameObject OffBtn;
    // Start is called before the first frame update
    int counter = 1;
    /// <summary>
    /// All four animators are turned off in Start. `ladderAnimation1` and `ladderAnimation2` play
    /// on the first and second power-off, and the Turn objects play on the first and second
    /// power-on.
    /// </summary>
    public GameObject ladderAnimation1;
    public GameObject LadderAnimation2Turn1;
    public GameObject ladderAnimation2;
    public GameObject LadderAnimation2Turn2;
    /// <summary>
    /// Stays out of view until `MoveFarwordLadder2` slides it to local (4, 0).
    /// </summary>
    public GameObject nextLevelButton;
    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM_CENTER);

        ladderAnimation1.GetComponent<Animator>().enabled = false;
        LadderAnimation2Turn1.GetComponent<Animator>().enabled = false;
        ladderAnimation2.GetComponent<Animator>().enabled = false;
        LadderAnimation2Turn2.GetComponent<Animator>().enabled = false;
        // Moves the ladder at constant speed from its scene position to local (-4.4, 3) over 1.5
        // s.
        iTween.MoveTo(ladder, iTween.Hash("position", new Vector3(-4.4f, 3f, 0), "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        // The On button can't be clicked until `Animation1` turns this collider back on after the
        // first power-off.
        OnBtn.GetComponent<BoxCollider>().enabled = false;
        StartCoroutine(gestart());

    }    
    /// <summary>
    /// Looks up "Indicator" by name on every call, so that object must exist in the scene, or
    /// `Find` returns null and the `GetComponent` call throws.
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

    /// <summary>
    /// Shows the hint 2 s after the scene starts.
    /// </summary>
    IEnumerator gestart()

    {
        yield return new WaitForSeconds(2f);
        gestureOn();
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Only one branch runs per call. The first branch sets `counter` to 2 only after its
    /// coroutine's 5 s wait, so the `counter == 2` check in the same call still sees 1.
    /// </summary>
    public void powerOn()
    {
        // Disabled on every call, whatever the round.
        GameObject.Find("Power-On-Button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hit (1)").GetComponent<ParticleSystem>().Play();
        if (counter == 1)
        {
            gestureOff();
            Debug.Log("on1");

            OffBtn.GetComponent<SpriteRenderer>().enabled = true;
            OnBtn.GetComponent<SpriteRenderer>().enabled = false;
            ladderAnimation1.GetComponent<SpriteRenderer>().enabled = false;
            StartCoroutine(MoveFarwordLadder());

        }
        if (counter == 2)
        {
            Debug.Log("clicken 2nd time");
            gestureOff();
            OffBtn.GetComponent<SpriteRenderer>().enabled = true;
            OnBtn.GetComponent<SpriteRenderer>().enabled = false;
            OnBtn.GetComponent<tk2dButton>().enabled = false;
            ladderAnimation2.GetComponent<SpriteRenderer>().enabled = false;
            StartCoroutine(MoveFarwordLadder2());

        }
    }
    /// <summary>
    /// Final round: the turn animation plays, and 1 s later the next-level button slides to local
    /// (4, 0) over 1 s.
    /// </summary>
    IEnumerator MoveFarwordLadder2()
    {

        LadderAnimation2Turn2.GetComponent<SpriteRenderer>().enabled = true;
        LadderAnimation2Turn2.GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(nextLevelButton, iTween.Hash("position", new Vector3(4f, 0f, 0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));


    }

    IEnumerator MoveFarwordLadder()
    {

        LadderAnimation2Turn1.GetComponent<SpriteRenderer>().enabled = true;
        LadderAnimation2Turn1.GetComponent<Animator>().enabled = true;
        ladder.SetActive(true);
        // Resets the world position to (-6.98, 3.07) so the ladder replays the slide to local
        // (-4.4, 3) that Start does.
        ladder.transform.position = new Vector3(-6.98f, 3.07f, 0f);
        iTween.MoveTo(ladder, iTween.Hash("position", new Vector3(-4.4f, 3f, 0), "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        // The hint, the Off button and the round change all wait 5 s. A power-off during this wait
        // still takes the round-1 branch.
        yield return new WaitForSeconds(5f);
        gestureOn();
        OffBtn.GetComponent<tk2dButton>().enabled = true;
        counter = 2;
    }




    /// <summary>
    /// Mirrors `powerOn` but never changes `counter`. The round-2 branch runs only after
    /// `MoveFarwordLadder` finishes.
    /// </summary>
    public void powerOff()
    {
        GameObject.Find("Power-OFF-Button").GetComponent<tk2dButton>().enabled = false;
        gestureOff();
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
        if (counter == 1)
        {
            Debug.Log("off1");

            OffBtn.GetComponent<SpriteRenderer>().enabled = false;
            OffBtn.GetComponent<tk2dButton>().enabled = false;
            OnBtn.GetComponent<SpriteRenderer>().enabled = true;
            // `Animation1` turns the tk2dButton back on at once and the collider after 8 s.
            OnBtn.GetComponent<tk2dButton>().enabled = false;
            ladder.SetActive(false);
            StartCoroutine(Animation1());
        }
        if (counter == 2)
        {
            gestureOff();
            Debug.Log("off2");
            OffBtn.GetComponent<SpriteRenderer>().enabled = false;
            OffBtn.GetComponent<tk2dButton>().enabled = false;
            OnBtn.GetComponent<SpriteRenderer>().enabled = true;
            ladder.SetActive(false);
            StartCoroutine(Animation2());

        }

    }
    /// <summary>
    /// The 8 s wait lets the ladder animation play before the On collider and the hint return.
    /// </summary>
    IEnumerator Animation1()
    {

        ladderAnimation1.GetComponent<SpriteRenderer>().enabled = true;
        ladderAnimation1.GetComponent<Animator>().enabled = true;
        OnBtn.GetComponent<tk2dButton>().enabled = true;
        yield return new WaitForSeconds(8f);
        OnBtn.GetComponent<BoxCollider>().enabled = true;
        gestureOn();
    }
    /// <summary>
    /// Round-two version of `Animation1`. After 8 s it restores the hint and the On button but
    /// leaves the collider alone.
    /// </summary>
    IEnumerator Animation2()
    {

        ladderAnimation2.GetComponent<SpriteRenderer>().enabled = true;
        ladderAnimation2.GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(8f);
        gestureOn();
        OnBtn.GetComponent<tk2dButton>().enabled = true;
    }



    /// <summary>
    /// Handler for the next-level button.
    /// </summary>
    public void SceneChanger()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        StartCoroutine(Lastwait());


    }
    IEnumerator Lastwait()
    {

        GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
        // The 3 s wait lets the sound and particles play before the ad is shown and Scene7 loads.
        yield return new WaitForSeconds(3f);
        DorbeVan.ShowInterstitial();
        SceneManager.LoadScene("Scene7");
    }


}
