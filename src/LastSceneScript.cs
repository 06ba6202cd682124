/*
 * Makes a football kick alternately to the right and to the left on each click. ClickOnFootBall
 * hides the main ball and the ball on the other side, then slides one side ball to its target and
 * flips it upside down. After that it starts a coroutine that puts the ball back after 0.8
 * seconds. kickRight chooses the side and flips on every click. BacktoHome returns to the main
 * menu scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class LastSceneScript : MonoBehaviour
{
	public GameObject leftBall;
	public GameObject rightBall;
	public GameObject MainBall;
	/// <summary>
	/// Starts false, but Start sets it to true, so the first click kicks to the right.
	/// </summary>
	bool kickRight = false;
	void Start() 
	{
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_LEFT);
		kickRight = true;
	}
	void Update() 
	{

	}
	void ClickOnFootBall()
	{
		if(kickRight==true)
		{
			MainBall.GetComponent<SpriteRenderer> ().enabled = false;
			leftBall.GetComponent<SpriteRenderer> ().enabled = false;
			// The move is local to the parent and takes 0.2 seconds, which ends well before the
			// 0.8-second reset.
			iTween.MoveTo(rightBall,iTween.Hash ("position", new Vector3 (2.49f, -1,0), "time",0.2f,"easetype" , iTween.EaseType.linear,"islocal",true));
			// A negative y scale flips the sprite vertically while the kick is shown.
			rightBall.GetComponent<Transform>().localScale = new Vector3(0.75f,-0.75f,0.75f);
			kickRight = false;
			// A click during the 0.8-second wait is not blocked, and this coroutine still shows
			// MainBall and leftBall again when it runs.
			StartCoroutine (resetBall1 ());
		}
		else if(kickRight==false)
		{  
			rightBall.GetComponent<SpriteRenderer> ().enabled = false;
			MainBall.GetComponent<SpriteRenderer> ().enabled = false;
			iTween.MoveTo(leftBall,iTween.Hash ("position", new Vector3 (-2.49f, -1,0), "time",0.2f,"easetype" , iTween.EaseType.linear,"islocal",true));
			leftBall.GetComponent<Transform>().localScale = new Vector3(0.75f,-0.75f,0.75f);
			kickRight = true;
			StartCoroutine (resetBall2 ());
		}
	}
	IEnumerator resetBall1()
	{
		yield return new WaitForSeconds(0.8f);
		rightBall.GetComponent<Transform>().localScale = new Vector3(1f,1f,1f);
		// This sets the world position, unlike the local move target, so both side balls return to
		// the same world spot.
		rightBall.GetComponent<Transform> ().position = new Vector3 (0.1981948f, -2.56f, 0f);
		MainBall.GetComponent<SpriteRenderer> ().enabled = true;
		leftBall.GetComponent<SpriteRenderer> ().enabled = true;
	}
	IEnumerator resetBall2()
	{
		yield return new WaitForSeconds(0.8f);
		leftBall.GetComponent<Transform>().localScale = new Vector3(1f,1f,1f);
		leftBall.GetComponent<Transform> ().position = new Vector3 (0.1981948f, -2.56f, 0f);
		MainBall.GetComponent<SpriteRenderer> ().enabled = true;
		rightBall.GetComponent<SpriteRenderer> ().enabled = true;
	}

	void BacktoHome()
	{ 
		DorbeVan.ShowUnityAd();
		// The scene is loaded by name, so it must be listed in the build settings.
		SceneManager.LoadScene("MainMenuScene");

	}




}
