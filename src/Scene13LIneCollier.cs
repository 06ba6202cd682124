/*
 * Objects entering this trigger are hidden and have their box colliders disabled, but the two box
 * objects are skipped.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scene13LIneCollier : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Box-with-ball")
        {
            return;
        }
        if (other.gameObject.name == "Box-with-ball (1)")
        {
            return;
        }
        // Both lookups go by name, so they hit the first active object that has this name.
        GameObject.Find(other.gameObject.name).GetComponent<BoxCollider>().enabled = false;
        GameObject.Find(other.gameObject.name).GetComponent<SpriteRenderer>().enabled = false;
        Debug.Log("Name: " + other.gameObject.name);
    }
}
