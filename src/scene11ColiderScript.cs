using UnityEngine;
using UnityEngine.UI;


public class scene11ColiderScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter (Collider other)
    {  
        // Matches exact object names; a renamed or duplicated ball shows nothing.
        if (other.gameObject.name == "Ball-Complete1")
        {
            // Only enables the sprite; the sticker never hides again here.
            GameObject.Find("Sticker").GetComponent<SpriteRenderer>().enabled = true;
        }


        if (other.gameObject.name == "Ball-Complete2")
        {
            GameObject.Find("Sticker (1)").GetComponent<SpriteRenderer>().enabled = true;
        }


    }
}
