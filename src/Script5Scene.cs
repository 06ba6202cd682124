/*
 * Runs a two-round sequence driven by trigger contacts and button calls. Start slides the first
 * ladder and the spray into place and schedules the hint. OnTriggerEnter picks the round by the
 * name of the object touched and plays that round's effect. A four-second coroutine then restores
 * the spray and brings in that round's button. btn1Fun swaps in the second ladder for round two,
 * and btn2Fun leaves for Scene6.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Script5Scene : MonoBehaviour
{
    public GameObject ladder, ladder1;
    public GameObject spray,animation1,animation2,whiteLadder,BlackLadder;
    public GameObject btn1,btn2,part1,part2;
    int counter = 1;
    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_LEFT);
        // Both tweens use local coordinates and take two seconds; the ladder ends at (0.85, 0.5),
        // the same spot ladder1 is sent to later in btn1Fun.
        iTween.MoveTo(ladder, iTween.Hash("position", new Vector3(0.85f, 0.5f, 0f), "time", 2, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(spray, iTween.Hash("position", new Vector3(4.96f, 0f, 0f), "time", 2, "easetype", iTween.EaseType.linear, "islocal", true));
        animation1.SetActive(false);
        animation2.SetActive(false);
        whiteLadder.SetActive(false);
        BlackLadder.SetActive(false);
        // Round one's particles stay stopped until the first trigger contact plays them.
        part1.GetComponent<ParticleSystem>().Stop();
        StartCoroutine(gestart());
    }
    /// <summary>
    /// gestureOn and gestureOff look up the object named Indicator on every call, so it must exist
    /// and be active or Find returns null.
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
    IEnumerator gestart()
    {
        yield return new WaitForSeconds(1.5f);
        gestureOn();
    }
    void ladderplacing() {
    }
    void Update()
    {
    }


    /// <summary>
    /// Every contact plays the click sound and logs the name; only the two leather pieces start a
    /// round, and any other object does nothing more.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        Debug.Log(other.gameObject.name);
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        if (other.gameObject.name == "Original-Leather-piece-")
        {
            gestureOff();
            GameObject.Find("click - button").GetComponent<AudioSource>().Play();
            spray.GetComponent<SpriteRenderer>().enabled = false;
            // Hiding the spray and turning off its collider and the ladder's collider keeps the
            // round from starting again while the four-second effect runs.
            spray.GetComponent<BoxCollider>().enabled = false;

            ladder.GetComponent<BoxCollider>().enabled = false;

            animation1.SetActive(true);
            whiteLadder.SetActive(true);
            part1.GetComponent<ParticleSystem>().Play();
            StartCoroutine(Animation1wait());
            
        }
        if (other.gameObject.name == "Original-Leather-piece- (1)")
        {
            gestureOff();
            Debug.Log("fun2");
            spray.GetComponent<SpriteRenderer>().enabled = false;
            spray.GetComponent<BoxCollider>().enabled = false;
            ladder1.GetComponent<BoxCollider>().enabled = false;
            part2.GetComponent<ParticleSystem>().Play();
            animation2.SetActive(true);
            BlackLadder.SetActive(true);
            part2.GetComponent<ParticleSystem>().Play();
            StartCoroutine(Animation2wait());
        }

    }
    /// <summary>
    /// After four seconds the effect is hidden and the spray reappears at world position (4.42, 0,
    /// 0), set directly rather than tweened; its collider stays off until btn1Fun, and btn1 is made
    /// clickable before it slides in.
    /// </summary>
    IEnumerator Animation1wait()
    {
        yield return new WaitForSeconds(4f);
        animation1.SetActive(false);
        spray.GetComponent<SpriteRenderer>().enabled = true;
        spray.GetComponent<Transform>().position = new Vector3(4.42f, 0f, 0f);
        part1.GetComponent<ParticleSystem>().Stop();
        btn1.GetComponent<BoxCollider>().enabled = true;
        iTween.MoveTo(btn1, iTween.Hash("position", new Vector3(3.6f, -2.5f, 0f), "time", 1, "easetype", iTween.EaseType.linear, "islocal", true));
        Debug.Log("counter osh" + counter);
    }
    IEnumerator Animation2wait()
    {
        yield return new WaitForSeconds(4f);
        animation2.SetActive(false);
        part2.GetComponent<ParticleSystem>().Stop();
        spray.GetComponent<SpriteRenderer>().enabled = true;
        spray.GetComponent<Transform>().position = new Vector3(4.42f, 0f, 0f);
        iTween.MoveTo(btn2, iTween.Hash("position", new Vector3(3.6f, -2.5f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        btn2.GetComponent<BoxCollider>().enabled = true;
    }
    void btn1Fun()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hit 1").GetComponent<ParticleSystem>().Play();
        // The used ladder and its coloured copy move to x 5.76 together, the copy keeping its
        // lower y of -0.1688, while ladder1 slides into the first ladder's old spot.
        iTween.MoveTo(ladder, iTween.Hash("position", new Vector3(5.76f, 0.5f, 0f), "time", 2, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(whiteLadder, iTween.Hash("position", new Vector3(5.76f, -0.1688f, 0f), "time", 2, "easetype", iTween.EaseType.linear, "islocal", true));
        // Re-enabling the spray collider here is what allows the second trigger contact.
        spray.GetComponent<BoxCollider>().enabled = true;
        iTween.MoveTo(ladder1, iTween.Hash("position", new Vector3(0.85f, 0.5f, 0f), "time", 2, "easetype", iTween.EaseType.linear, "islocal", true));
        StartCoroutine(gestart());
        // btn1 is disabled and hidden so round one's button can run only once.
        btn1.GetComponent<BoxCollider>().enabled = false;
        btn1.GetComponent<SpriteRenderer>().enabled = false;
    }
    void btn2Fun() {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hit 11").GetComponent<ParticleSystem>().Play();
        StartCoroutine(SceneWait());
    }
    /// <summary>
    /// The effect plays at once; the interstitial call and the scene change come only after the
    /// two-second wait.
    /// </summary>
    IEnumerator SceneWait()
    {
        GameObject.Find("Spiral_02.1.2 Fairydust 1").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(2f);
        DorbeVan.ShowInterstitial();
        SceneManager.LoadScene("Scene6");
    }
}
