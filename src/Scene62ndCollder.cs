/*
 * Reveals the sprite of each object entering this trigger, found again by name. When whitestrip
 * (20) enters, a coroutine stops the FullNeedle animation after 1.5 s and moves Next-Button- to
 * local (3.69, 0.55, 0) over 1 s.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class Scene62ndCollder : MonoBehaviour {

int x = 1;

	void Start () {
		DorbeVan.HideAddBanner ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter (Collider other){ 
		GameObject.Find(other.gameObject.name).GetComponent<SpriteRenderer> ().enabled = true;
		Debug.Log (other.gameObject.name);
		if (other.gameObject.name == "whitestrip (20)") {
			StartCoroutine (NeedleStop ());
		}

		
	}
	IEnumerator NeedleStop(){
		
		yield return new WaitForSeconds(1.5f);
		GameObject.Find ("FullNeedle").GetComponent<Animator> ().enabled = false;
		iTween.MoveTo(GameObject.Find("Next-Button-"), iTween.Hash("position", new Vector3(3.69f,0.55f,0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
	}
	void SceneChange(){
		GameObject.Find ("hit 1").GetComponent<ParticleSystem>().Play();
		StartCoroutine (Scenewait());
	}
	/// <summary>
	/// Plays the Fairydust particles, waits 2 s, calls DorbeVan.ShowInterstitial and only then
	/// loads Scene3; SceneChange starts it after playing hit 1.
	/// </summary>
	IEnumerator Scenewait(){
		GameObject.Find ("Spiral_02.1.2 Fairydust 1").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds (2);
		DorbeVan.ShowInterstitial ();
		SceneManager.LoadScene ("Scene3");
	}
}
