/*
 * Holds the click handlers for the ladder-and-hook scene. Start calls DorbeVan.ShowAddBanner and
 * tweens ladder1Turn1 to local (-2.58, -0.06, 0) over 1.5 s. Each ClickOnLadder handler hides its
 * turn's first ladder sprite and shows the hook and second ladder, and the matching release
 * handler reverses that. LoadScene plays effects, then after 3 s calls DorbeVan.ShowInterstitial
 * and loads Scene2.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class Scene1Script : MonoBehaviour {
    public GameObject ladder1Turn1;
    public GameObject ladder2Trun1;
    public GameObject hookTrun1;
    public GameObject ladder1Turn2;
    public GameObject ladder2Turn2;
    public GameObject hookTurn2;
    // Use this for initialization
    void Start () {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_LEFT);
        iTween.MoveTo(
          ladder1Turn1,
          iTween.Hash(
            "position", new Vector3(-2.58f, -0.06f, 0),
            "time", 1.5f, "easetype",
            iTween.EaseType.linear,
            "islocal", true
          )
        );
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    public void ClickOnLadder1()
    {
        // Every handler looks up its audio and particle objects by name on each call; if one is
        // missing, GameObject.Find returns null and the GetComponent call throws.
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
        ladder1Turn1.GetComponent<SpriteRenderer>().enabled = false;
        hookTrun1.GetComponent<SpriteRenderer>().enabled = true;
        ladder2Trun1.GetComponent<SpriteRenderer>().enabled = true;

    }
    public void ClickOnLadder2()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("Hit_03 (1)").GetComponent<ParticleSystem>().Play();
        ladder1Turn2.GetComponent<SpriteRenderer>().enabled = false;
        hookTurn2.GetComponent<SpriteRenderer>().enabled = true;
        ladder2Turn2.GetComponent<SpriteRenderer>().enabled = true;
    }

    public void ClickOnLadderRelease()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        ladder1Turn1.GetComponent<SpriteRenderer>().enabled = true;
        hookTrun1.GetComponent<SpriteRenderer>().enabled = false;
        ladder2Trun1.GetComponent<SpriteRenderer>().enabled = false;
        // This sets the world position, while Start's tween uses the same numbers in local space;
        // the two coincide only when the ladder's parent is untransformed.
        ladder2Trun1.GetComponent<Transform>().position = new Vector3(-2.58f,-0.06f,0);        
    }

    public void ClickOnLadderRelease2()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        ladder1Turn2.GetComponent<SpriteRenderer>().enabled = true;
        hookTurn2.GetComponent<SpriteRenderer>().enabled = false;
        ladder2Turn2.GetComponent<SpriteRenderer>().enabled = false;
        ladder2Turn2.GetComponent<Transform>().position = new Vector3(-2.58f, -0.06f, 0);
    }

    public void LoadScene()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();
       
        StartCoroutine(Lastwait());

        
    }

    IEnumerator Lastwait()
    {
        GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(3);
        DorbeVan.ShowInterstitial();
        // Loading by name requires Scene2 to be in the build settings; the 3 second wait lets the
        // Fairydust particles play before the scene changes.
        SceneManager.LoadScene("Scene2");
    }

}
