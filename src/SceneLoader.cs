/*
 * Advances to Scene5 by showing a top-left banner, disabling the Next-Button- tk2dButton, playing
 * two particle effects, then after two seconds showing an interstitial and loading the scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class SceneLoader : MonoBehaviour
{
	public void NextScene()
	{
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.TOP_LEFT);
		GameObject.Find ("Next-Button-").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("hit 1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Spiral_02.1.2 Fairydust 1").GetComponent<ParticleSystem> ().Play ();
		StartCoroutine (Scenewait());

	}
	IEnumerator Scenewait()
	{

		yield return new WaitForSeconds (2);
		DorbeVan.ShowInterstitial ();
		SceneManager.LoadScene ("Scene5");

	}
}
