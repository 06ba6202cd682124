/*
 * Shows the sprite of whatever enters this trigger and logs its name.
 */
using UnityEngine;
using UnityEngine.UI;

public class NeedleColliderScene15 : MonoBehaviour
{
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter(Collider other)
    {
        // The object is looked up by name, so the first active object with that name is the one
        // changed.
        GameObject.Find(other.gameObject.name).GetComponent<SpriteRenderer>().enabled = true;
        Debug.Log("in::" + other.gameObject.name);
    }
}
