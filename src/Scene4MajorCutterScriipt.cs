/*
 * Runs a four-step cutting sequence driven by trigger entries, using a step counter that starts at
 * 1 to choose which of four cutter objects to show. Each step hides the object named Cutter,
 * disables the MainLadder collider and shows the matching cutter. A coroutine then waits, starts a
 * leather piece animation, hides that cutter, re-enables ladder and Cutter, and advances the
 * counter. After the fourth step the counter becomes 6, the colliders stay off and Next-Button-
 * slides to a new local position.
 */
using UnityEngine;
using System.Collections;
public class Scene4MajorCutterScriipt : MonoBehaviour {

	public GameObject cutter1;
	public GameObject cutter2;
	public GameObject cutter3;
	public GameObject cutter4;
		/// <summary>
		/// Current step, 1 to 4; set only in Start and by the wait coroutines, and set to 6 once
		/// the last step finishes so that no branch in OnTriggerEnter matches.
		/// </summary>
		int counter;
	public GameObject MainLadder;
	void Start () {


		// All four cutters start hidden and inactive, so at most one is shown at a time: each step
		// turns its cutter on and its coroutine turns it off before the counter advances.
		counter = 1;
		cuuter1off ();
		cuuter2off ();
		cuuter3off ();
		cuuter4off ();
	

	}
		/// <summary>
		/// Restarts GesAnimation from its first frame on layer 0 and shows the Indicator sprite;
		/// called after steps 1 to 3 but not after step 4, so the indicator stays hidden at the
		/// end.
		/// </summary>
		void gestureOn(){
		GameObject.Find ("Indicator").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("Indicator").GetComponent<Animator> ().Play ("GesAnimation", 0, 0f);
		GameObject.Find ("Indicator").GetComponent<Animator>().enabled = true;
	}
	void gestureOff(){
		GameObject.Find ("Indicator").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("Indicator").GetComponent<Animator> ().enabled = false;
	}
	/// <summary>
	/// Clears the renderer, collider and animator flags and then deactivates the object; the
	/// matching on method reverses both, so flags and active state change together.
	/// </summary>
	void cuuter1off(){
		cutter1.GetComponent<SpriteRenderer> ().enabled = false;
		cutter1.GetComponent<BoxCollider> ().enabled = false;
		cutter1.GetComponent<Animator> ().enabled = false;
		cutter1.SetActive (false);
	}
	void cuuter2off(){
		cutter2.GetComponent<SpriteRenderer> ().enabled = false;
		cutter2.GetComponent<BoxCollider> ().enabled = false;
		cutter2.GetComponent<Animator> ().enabled = false;
		cutter2.SetActive (false);

	}
	void cuuter3off(){
		cutter3.GetComponent<SpriteRenderer> ().enabled = false;
		cutter3.GetComponent<BoxCollider> ().enabled = false;
		cutter3.GetComponent<Animator> ().enabled = false;
		cutter3.SetActive (false);

	}
	void cuuter4off(){
		cutter4.GetComponent<SpriteRenderer> ().enabled = false;
		cutter4.GetComponent<BoxCollider> ().enabled = false;
		cutter4.GetComponent<Animator> ().enabled = false;
		cutter4.SetActive (false);
	}
	/// <summary>
	/// Activates the object first and then sets the three component flags back on.
	/// </summary>
	void cuuter1on(){
		cutter1.SetActive (true);
		cutter1.GetComponent<SpriteRenderer> ().enabled = true;
		cutter1.GetComponent<BoxCollider> ().enabled = true;
		cutter1.GetComponent<Animator> ().enabled = true;
	}
	void cuuter2on(){
		cutter2.SetActive (true);
		cutter2.GetComponent<SpriteRenderer> ().enabled = true;
		cutter2.GetComponent<BoxCollider> ().enabled = true;
		cutter2.GetComponent<Animator> ().enabled = true;


	}
	void cuuter3on(){
		cutter3.SetActive (true);
		cutter3.GetComponent<SpriteRenderer> ().enabled = true;
		cutter3.GetComponent<BoxCollider> ().enabled = true;
		cutter3.GetComponent<Animator> ().enabled = true;

	}
	void cuuter4on(){
		cutter4.SetActive (true);
		cutter4.GetComponent<SpriteRenderer> ().enabled = true;
		cutter4.GetComponent<BoxCollider> ().enabled = true;
		cutter4.GetComponent<Animator> ().enabled = true;
	}
	/// <summary>
	/// Hides Cutter and disables its collider, then moves it to world position (4.34, 1.26, 0);
	/// RepositionCutterOn later re-enables it there and does not move it.
	/// </summary>
	void CutterOff(){
		GameObject.Find ("Cutter").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("Cutter").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("Cutter").GetComponent<Transform> ().position = new Vector3 (4.34f,1.26f,0f);
	}
	void RepositionCutterOn(){
		GameObject.Find ("Cutter").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("Cutter").GetComponent<BoxCollider> ().enabled = true;
	}
	/// <summary>
	/// Every entry stops the gesture indicator and plays the Gud (1) particles, whatever the
	/// counter; only counter values 1 to 4 start a step, and each branch returns right after
	/// starting it.
	/// </summary>
	void OnTriggerEnter(Collider other){
		gestureOff ();
		GameObject.Find ("Gud (1)").GetComponent<ParticleSystem> ().Play ();
		if (counter == 1) {
			Debug.Log ("herecuuter1");
			CutterOff ();
			// The ladder collider stays off until the matching wait coroutine turns it back on.
			MainLadder.GetComponent<BoxCollider> ().enabled = false;
			cuuter1on ();

			StartCoroutine (wait1 ());
			return;
		
		}
		if (counter == 2) {
			Debug.Log ("herecuuter2");
			CutterOff ();
			MainLadder.GetComponent<BoxCollider> ().enabled = false;
			cuuter2on ();

			StartCoroutine (wait2 ());
			return;
		
		}
		if (counter == 3) {
			Debug.Log ("herecuuter3");
			CutterOff ();
			MainLadder.GetComponent<BoxCollider> ().enabled = false;
			cuuter3on ();
			StartCoroutine (wait3 ());
			return;
		
		}
		if (counter == 4) {
			Debug.Log ("herecuuter4");
			CutterOff ();
			MainLadder.GetComponent<BoxCollider> ().enabled = false;
			cuuter4on ();
			StartCoroutine (wait4 ());
			return;
		
		}

	}
	/// <summary>
	/// Timing example: 5 s after entry the Leather-piece-1 animator starts, and 2 s later (7 s in
	/// total) the cutter is hidden, ladder and Cutter are re-enabled and counter becomes 2. wait2
	/// and wait3 follow the same pattern for pieces 2 and 3.
	/// </summary>
	IEnumerator wait1(){

		yield return new WaitForSeconds (5);
		GameObject.Find ("Leather-piece-1").GetComponent<Animator>().enabled = true;
		yield return new WaitForSeconds (2);
		cuuter1off ();
		MainLadder.GetComponent<BoxCollider> ().enabled = true;
		RepositionCutterOn ();
		counter = 2;
		gestureOn ();
		Debug.Log ("counter in wait" + counter);
		Debug.Log ("counter in wait" + counter);

	}
	IEnumerator wait2(){

		yield return new WaitForSeconds (5);
		GameObject.Find ("Leather-piece-2").GetComponent<Animator>().enabled = true;
		yield return new WaitForSeconds (2);
		cuuter2off ();
		MainLadder.GetComponent<BoxCollider> ().enabled = true;
		RepositionCutterOn ();
		counter = 3;
		gestureOn ();
		Debug.Log ("counter in wait" + counter);
		Debug.Log ("counter in wait" + counter);
	}
	IEnumerator wait3(){

		yield return new WaitForSeconds (5);
		GameObject.Find ("Leather-piece-3").GetComponent<Animator>().enabled = true;
		yield return new WaitForSeconds (2);
		cuuter3off ();
		MainLadder.GetComponent<BoxCollider> ().enabled = true;
		RepositionCutterOn ();
		counter = 4;
		gestureOn ();
		Debug.Log ("counter in wait" + counter);
		Debug.Log ("counter in wait" + counter);
	}
	IEnumerator wait4(){

		yield return new WaitForSeconds (5);
		GameObject.Find ("Leather-piece-4").GetComponent<Animator>().enabled = true;
		yield return new WaitForSeconds (2);
		cuuter4off ();
		RepositionCutterOn ();
		// Skips 5; with 6 no branch in OnTriggerEnter runs again.
		counter = 6;
		// Undoes the collider part of the re-enable above, leaving Cutter visible but without a
		// collider, and the ladder off.
		MainLadder.GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("Cutter").GetComponent<BoxCollider> ().enabled = false;
		// iTween moves Next-Button- to local position (3.91, 0, 0) over 0.5 s at constant speed.
		iTween.MoveTo(GameObject.Find("Next-Button-"), iTween.Hash("position", new Vector3(3.91f,0,0), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		Debug.Log ("counter in wait" + counter);
		Debug.Log ("counter in wait" + counter);
	}
		

}
