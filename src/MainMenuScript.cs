/*
 * Runs the main menu. It starts a banner and two named particle effects on load. SceneLoad plays a
 * click sound and a hit effect. The wait coroutine then plays a further effect, pauses 2 seconds,
 * shows an interstitial and loads the "Menu" scene. rate_us and more_games open store pages.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
 
public class MainMenuScript : MonoBehaviour
{  
	void Start() 
	{
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_LEFT);
		// GameObject.Find matches the exact name, spaces and brackets included, and returns null
		// if there is none, so renaming the object breaks this line.
		GameObject.Find ("part_thrd (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("part_thrd").GetComponent<ParticleSystem>().Play();
	}
	void SceneLoad()
	{
		GameObject.Find ("click - button").GetComponent<AudioSource>().Play ();
		GameObject.Find ("hit").GetComponent<ParticleSystem>().Play();
		StartCoroutine (wait());
	}

	IEnumerator wait(){
		GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
		// The scene stays on screen for 2 seconds, so the effects and sound play before it is
		// replaced.
		yield return new WaitForSeconds (2f);
		DorbeVan.ShowInterstitial();
		SceneManager.LoadScene("Menu");
	}
	
    public void rate_us()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.football.game");
    }

    public void more_games()
    {
        Debug.Log("come");
        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");

    }
}
