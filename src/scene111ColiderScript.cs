using UnityEngine;
using UnityEngine.UI;

public class scene111ColiderScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        // Each ball reveals its own sticker by exact name match.
        if (other.gameObject.name == "Ball-Complete1")
        {
            GameObject.Find("Sticker").GetComponent<SpriteRenderer>().enabled = true;
        }
        // Both checks run independently, so objects with other names are ignored.
        if (other.gameObject.name == "Ball-Complete2")
        {
            GameObject.Find("Sticker (1)").GetComponent<SpriteRenderer>().enabled = true;
        }

    }
}
