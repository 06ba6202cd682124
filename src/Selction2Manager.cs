/*
 * Runs a screen with six selectable balls, where only the chosen one is visible. Start plays an
 * intro particle effect, starts the left-to-right arrow animation and shows Selection-ball-1. Each
 * SelectionN hides every sprite in selectionAllFootBall, then shows Selection-ball-N, swaps the
 * left-to-right arrow for the up arrow, and plays the click sound and a particle effect.
 * jumpToScene1 plays the click sound and starts Lastwait, which loads Scene1 after a delay. Every
 * object is looked up by name with GameObject.Find on each call, so those names must exist in the
 * loaded scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class Selction2Manager : MonoBehaviour
{
	/// <summary>
	/// Set in the Inspector; each entry needs a SpriteRenderer. An empty array leaves nothing
	/// hidden.
	/// </summary>
	public GameObject[] selectionAllFootBall;

	void play()
	{
		GameObject.Find("part_thrd").GetComponent<ParticleSystem>().Play();
	}

	/// <summary>
	/// Turns off both the Animator and the SpriteRenderer, so the arrow stops animating and is also
	/// invisible.
	/// </summary>
	void yArrowStop()
	{

		GameObject.Find("upHand").GetComponent<Animator>().enabled = false;
		GameObject.Find("upHand").GetComponent<SpriteRenderer>().enabled = false;
	}

	void yArrowPlay()
	{
		GameObject.Find("upHand").GetComponent<Animator>().enabled = true;
		GameObject.Find("upHand").GetComponent<SpriteRenderer>().enabled = true;
	}

	void xArrowPlay()
	{

		GameObject.Find("LefttoRight").GetComponent<Animator>().enabled = true;
		GameObject.Find("LefttoRight").GetComponent<SpriteRenderer>().enabled = true;

	}
	void xArrowStop()
	{

		GameObject.Find("LefttoRight").GetComponent<Animator>().enabled = false;
		GameObject.Find("LefttoRight").GetComponent<SpriteRenderer>().enabled = false;

	}


	private void Start()
	{
		
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM_CENTER);
		GameObject.Find("part_thrd (1)").GetComponent<ParticleSystem>().Play();
		xArrowPlay();
		GameObject.Find("Selection-ball-1").GetComponent<SpriteRenderer>().enabled = true;

	}

	public void DisableAllFootBall()  
	{

		// The SelectionN methods call this before showing their own ball, so a ball that is also
		// listed here is not hidden again.
		for (int i = 0; i < selectionAllFootBall.Length; i++)
		{
			selectionAllFootBall[i].GetComponent<SpriteRenderer>().enabled = false;
		}
	}

	/// <summary>
	/// The other five SelectionN methods follow the same pattern. This one differs only in its
	/// effect object, "hit", and in the order of its calls.
	/// </summary>
	public void Selection1()
	{
		xArrowStop();
		yArrowPlay();
		DisableAllFootBall();
		GameObject.Find("click - button").GetComponent<AudioSource>().Play();
	    play();
		GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Selection-ball-1").GetComponent<SpriteRenderer>().enabled = true;
	}

	public void Selection2()
	{
		play();
		xArrowStop();
		yArrowPlay();
		GameObject.Find("click - button").GetComponent<AudioSource>().Play();
		DisableAllFootBall();
		GameObject.Find("Hit_03 (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Selection-ball-2").GetComponent<SpriteRenderer>().enabled = true;
	}

	public void Selection3()
	{
		play();
		xArrowStop();
		yArrowPlay();
		GameObject.Find("click - button").GetComponent<AudioSource>().Play();
		GameObject.Find("Hit_03 (2)").GetComponent<ParticleSystem>().Play();
		DisableAllFootBall();
		GameObject.Find("Selection-ball-3").GetComponent<SpriteRenderer>().enabled = true;
	}

	public void Selection4()
	{
		play();
		xArrowStop();
		yArrowPlay();
		GameObject.Find("click - button").GetComponent<AudioSource>().Play();
		GameObject.Find("Hit_03 (3)").GetComponent<ParticleSystem>().Play();
		DisableAllFootBall();
		GameObject.Find("Selection-ball-4").GetComponent<SpriteRenderer>().enabled = true;
	}
	public void Selection5()
	{
		play();
		xArrowStop();
		yArrowPlay();
		GameObject.Find("click - button").GetComponent<AudioSource>().Play();
		GameObject.Find("Hit_03 (4)").GetComponent<ParticleSystem>().Play();
		DisableAllFootBall();
		GameObject.Find("Selection-ball-5").GetComponent<SpriteRenderer>().enabled = true;
	}

	public void Selection6()
	{
		play();
		xArrowStop();
		yArrowPlay();
		GameObject.Find("click - button").GetComponent<AudioSource>().Play();
		GameObject.Find("Hit_03 (5)").GetComponent<ParticleSystem>().Play();
		DisableAllFootBall();
		GameObject.Find("Selection-ball-6").GetComponent<SpriteRenderer>().enabled = true;
	}


	public void jumpToScene1()
	{
		GameObject.Find("click - button").GetComponent<AudioSource>().Play();

		StartCoroutine(Lastwait());
	}

	/// <summary>
	/// WaitForSeconds uses scaled time, so the three-second wait depends on Time.timeScale. The
	/// interstitial call comes before the scene load.
	/// </summary>
	IEnumerator Lastwait()
	{
		GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(3f);
		DorbeVan.ShowInterstitial();
		SceneManager.LoadScene("Scene1");

	}
}
