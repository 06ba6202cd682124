/*
 * Reveals the Mainfootball sprites one at a time. counter holds how many are shown. NextButton
 * shows Mainfootball[counter] and increments counter, and BackButton decrements it and hides that
 * entry. selection2 plays an effect and loads the "selection2" scene three seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class selectionsManager : MonoBehaviour
{
	/// <summary>
	/// Stays between 1 and 4, so Mainfootball needs at least four entries. Index 0 is never changed
	/// by these methods. Example: starting from 1, three presses of Next show entries 1, 2 and 3
	/// and leave counter at 4, and later presses show nothing more. Back from 4 hides entry 3.
	/// </summary>
	private int counter;
	public GameObject[] Mainfootball;




	private void Start()
	{
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM_RIGHT);
		GameObject.Find("Blue-Football").GetComponent<SpriteRenderer>().enabled = true;
		counter = 1;
		GameObject.Find("part_thrd").GetComponent<ParticleSystem>().Play();
	}

	public void NextButton()
	{
		GameObject.Find("click - button").GetComponent<AudioSource>().Play();
		GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
		// Back-Button is shown on every press, even when counter is already 4.
		GameObject.Find("Back-Button").GetComponent<SpriteRenderer>().enabled = true;
		if (counter < 4)
		{
			
				Debug.Log("counter value1: next:" + counter);
				Mainfootball[counter].GetComponent<SpriteRenderer>().enabled = true;
				counter++;
			
				Debug.Log("counter value2:: next" + counter);

		}


		
	}

	public void BackButton()
	{
		GameObject.Find("click - button").GetComponent<AudioSource>().Play();
		GameObject.Find("Hit_03 (1)").GetComponent<ParticleSystem>().Play();
		if (counter > 1)
		{
		
				counter--;
				Debug.Log("values counter 2 back::" + counter);
				Mainfootball[counter].GetComponent<SpriteRenderer>().enabled = false;
				
		}
		
		
	}

	public void selection2()
	{
		StartCoroutine(Lastwait());
	}

	IEnumerator Lastwait()
	{
		GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(3f);
		DorbeVan.ShowInterstitial();
		SceneManager.LoadScene("selection2");

	}
}
