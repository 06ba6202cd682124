/*
 * Drives the two turns of the scene from trigger contacts. Start stops both cart Animators, hides
 * the second-turn ladders and shows the Indicator hint 1.5 s later. Contact with
 * Leather-Without-hook ends the first turn: its ladders disappear, the first cart animates, and
 * movehook slides the hook off and brings in the second-turn ladders before showing the hint
 * again. Contact with Leather-Without-hook2 animates the second cart, and NextStage slides
 * NextButton in.
 */
using UnityEngine;
using System.Collections;

public class Scene1Colider : MonoBehaviour {
    public GameObject ladder1Turn1;
    public GameObject ladder2Turn1;
    public GameObject hookTurn1;
    public GameObject ladder1Turn2;
    public GameObject ladder2Turn2;
    public GameObject hookTurn2;
    public GameObject cartAnimation1;
    public GameObject cartAnimation2;
    public GameObject NextButton;

    // Use this for initialization
    void Start () {
        cartAnimation1.GetComponent<Animator>().enabled = false;
        cartAnimation2.GetComponent<Animator>().enabled = false;
        ladder1Turn2.SetActive(false);
        ladder2Turn2.SetActive(false);
        StartCoroutine(gestart());

    }
    IEnumerator gestart() {
        yield return new WaitForSeconds(1.5f);
        gestureOn();
    }
    void gestureOn() {
        GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Indicator").GetComponent<Animator>().enabled = true;

    }
    void gestureOff()
    {
        GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Indicator").GetComponent<Animator>().enabled = false;
    }
	// Update is called once per frame
	void Update () {


    }
    /// <summary>
    /// Unity calls this only when this object's Collider is a trigger and one of the two objects
    /// has a Rigidbody; the two name checks are independent, so each turn reacts only to its own
    /// object.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {
        
        if (other.gameObject.name == "Leather-Without-hook")
        {
            gestureOff();
            ladder2Turn1.GetComponent<SpriteRenderer>().enabled = false;
            ladder2Turn1.GetComponent<Transform>().position = new Vector3(-2.58f, -0.06f, 0);
            cartAnimation1.GetComponent<SpriteRenderer>().enabled = true;
            cartAnimation1.GetComponent<Animator>().enabled = true;
            ladder1Turn1.SetActive(false);
            ladder2Turn1.SetActive(false);
            StartCoroutine(movehook());


        }
        if (other.gameObject.name == "Leather-Without-hook2")
        {
            gestureOff();
            ladder2Turn2.GetComponent<SpriteRenderer>().enabled = false;
            ladder2Turn2.GetComponent<Transform>().position = new Vector3(-2.58f, -0.06f, 0);
            cartAnimation2.GetComponent<SpriteRenderer>().enabled = true;
            cartAnimation2.GetComponent<Animator>().enabled = true;

            StartCoroutine(NextStage());
        }
       
    }

   
    IEnumerator NextStage() {
        // Disabling the tk2dButton on Leather-with-hook-2 blocks further clicks during the 2
        // second wait; NextButton reaches local (3.5, 0, 0) 3 seconds after the contact.
        GameObject.Find("Leather-with-hook-2").GetComponent<tk2dButton>().enabled = false;
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(
          NextButton,
          iTween.Hash(
            "position", new Vector3(3.5f, 0f, 0.0f),
            "time", 1f, "easetype",
            iTween.EaseType.linear,
            "islocal", true
          )
        );
    }
    IEnumerator movehook() {
        yield return new WaitForSeconds(3f);
        iTween.MoveTo(
            hookTurn1,
            iTween.Hash(
              "position", new Vector3(5.24f, 1.22f, 0),
              "time", 1f, "easetype",
              iTween.EaseType.linear,
              "islocal", true
            )
          );
        ladder1Turn2.SetActive(true);
        ladder2Turn2.SetActive(true);
        // Timing from the first contact: the hook tween starts at 3 s and this ladder tween at 4.5
        // s, and the hint returns at 5 s while the 1 s ladder tween still has 0.5 s to run.
        yield return new WaitForSeconds(1.5f);
        iTween.MoveTo(
            ladder1Turn2,
            iTween.Hash(
              "position", new Vector3(-2.58f, -0.06f, 0),
              "time", 1f, "easetype",
              iTween.EaseType.linear,
              "islocal", true
            )
          );
        yield return new WaitForSeconds(0.5f);
        gestureOn();

    }
}
