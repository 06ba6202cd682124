/*
 * Swaps ball sprites on trigger contact: when Ball-With-Sticker (1) or Ball-With-Sticker2 enters,
 * its sprite is hidden and a coroutine then shows Ball-With-Sticker or Ball-With-Sticker22
 * instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class scene14ColiderScript : MonoBehaviour {
    void Start() {

    }

    void Update() {

    }

    void OnTriggerEnter(Collider other) {

        // Logs every entering object's name, including ones that match neither check.
        Debug.Log(other.gameObject.name);

        if (other.gameObject.name == "Ball-With-Sticker (1)")
        {
            GameObject.Find("Ball-With-Sticker (1)").GetComponent<SpriteRenderer>().enabled = false;

            StartCoroutine(wait());
        }
        if (other.gameObject.name == "Ball-With-Sticker2")
        {
            GameObject.Find("Ball-With-Sticker2").GetComponent<SpriteRenderer>().enabled = false;
            StartCoroutine(wait2());
        }
    }

    IEnumerator wait() {
        // The 0.1 s delay leaves a brief gap in which neither sprite is shown.
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("Ball-With-Sticker").GetComponent<SpriteRenderer>().enabled = true;
    }

    IEnumerator wait2()
    {
        yield return new WaitForSeconds(0);
        GameObject.Find("Ball-With-Sticker22").GetComponent<SpriteRenderer>().enabled = true;
    }
}
