/*
 * When either of two footballs enters this trigger, it hides the second indicator, swaps a half
 * sprite for a full one and starts a needle animation. A coroutine then finishes the step. For the
 * first ball, after five seconds, it enables the power-off button and shows the first indicator.
 * For the second ball, after two seconds, it slides the next button in.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Scene15ColliderScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    /// <summary>
    /// Turns on both the renderer and the animator, so the indicator appears and plays.
    /// </summary>
    void gestureOn()
    {
        GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Indicator").GetComponent<Animator>().enabled = true;
    }
    void gestureOff()
    {
    }

    void gesture1On()
    {
    }

    void gesture1Off()
    {
    }


    void gesture2On()
    {
    }

    void gesture2Off()
    {
        GameObject.Find("Indicator (2)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Indicator (2)").GetComponent<Animator>().enabled = false;

    }

    void OnTriggerEnter(Collider other)
    {

                Debug.Log(other.gameObject.name);

            if (other.gameObject.name == "Football-with-stitches1")
            {
            gesture2Off();
            GameObject.Find("Sprite1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("DemiSprite").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("FullNeedle").GetComponent<Animator>().enabled = true;
                StartCoroutine(wait());
            }
            if (other.gameObject.name == "Football-with-stitches2")
            {
            gesture2Off();
            GameObject.Find("Sprite2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("DemiSprite (1)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("FullNeedle2").GetComponent<Animator>().enabled = true;
            StartCoroutine(wait1());
        }
            

        
    }


    IEnumerator wait()
    {
        yield return new WaitForSeconds(5);
        // The power-off button's collider is enabled only after the wait, so the button cannot be
        // hit before then.
        GameObject.Find("Power-OFF-Button").GetComponent<BoxCollider>().enabled = true;
        gestureOn();
    }
    IEnumerator wait1()
    {
        yield return new WaitForSeconds(2);
      // Moves the next button to local x 4 over one second at a constant speed.
      iTween.MoveTo(GameObject.Find("Next-Button-"), iTween.Hash("position", new Vector3(4f, 0f, 0f), "time", 1f, "easetype", iTween.EaseType.linear,"islocal", true));
    }
}
