/*
 * Runs timed visual sequences when balls reach this object's trigger, switching sprites, animators
 * and colliders on scene objects found by name. OnTriggerEnter handles "EmtyBall" and "EmtyBall
 * (1)": it hides the drag and meter visuals, starts a fill animation and launches wait1 or wait2.
 * Every named object must exist and be active at lookup, or GetComponent runs on null and throws.
 */
using UnityEngine;
using System.Collections;

public class footBallColliderScript : MonoBehaviour {
	/// <summary>
	/// Held as a field because it starts inactive, and GameObject.Find cannot locate inactive
	/// objects.
	/// </summary>
	public GameObject Filing2;
	void gestureOn(){
		GameObject.Find ("Indicator").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("Indicator").GetComponent<Animator>().enabled=true;
	}
	void  gestureOff(){
		GameObject.Find ("Indicator").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("Indicator").GetComponent<Animator>().enabled=false;
	}
	void gesture1On(){

	}
	void gesture1Off(){
		GameObject.Find ("Indicator (1)").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("Indicator (1)").GetComponent<Animator>().enabled=false;
	}

	/// <summary>
	/// Names match exactly, so any other collider only reaches the Debug.Log.
	/// </summary>
	void OnTriggerEnter(Collider other){
		Debug.Log (other.gameObject.name);
		if (other.gameObject.name == "EmtyBall") {
			// Disabling the ball's collider stops this branch from running again.
			GameObject.Find ("EmtyBall").GetComponent<BoxCollider> ().enabled = false;
			gesture1Off ();

			GameObject.Find ("DragFiller").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find ("Meter-needle").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find ("EmtyBall").GetComponent<SpriteRenderer>().enabled=false;

			GameObject.Find ("EmtyBall (2)").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find ("meter").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find ("Meter-needle1").GetComponent<SpriteRenderer>().enabled=true;

			GameObject.Find ("Filing1").GetComponent<Animator>().enabled=true;
			GameObject.Find ("Meter-needle1").GetComponent<Animator>().enabled=true;


			// wait1 restores the drag visuals four seconds later.
			StartCoroutine(wait1());
		}
		if(other.gameObject.name=="EmtyBall (1)")
		{
			GameObject.Find ("EmtyBall (1)").GetComponent<BoxCollider> ().enabled = false;
			gesture1Off ();
			// Unlike the first branch, this also hides the "Indicator" that wait1 shows.
			gestureOff ();


			GameObject.Find ("DragFiller").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find ("Meter-needle").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find ("EmtyBall (1)").GetComponent<SpriteRenderer>().enabled=false;

			// Activated before its Animator is enabled.
			Filing2.SetActive(true);
			Filing2.GetComponent<Animator>().enabled=true;
			StartCoroutine(wait2());
		}
	}
	IEnumerator wait1()
	{
		
		yield return new WaitForSeconds(2);
		GameObject.Find ("AirFootBall").GetComponent<SpriteRenderer>().enabled=true;
		// Total delay before the drag visuals return is 2 + 2 = 4 seconds.
		yield return new WaitForSeconds(2);

		GameObject.Find ("DragFiller").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("Meter-needle").GetComponent<SpriteRenderer>().enabled=true;
		// The power-off button only becomes clickable once this sequence ends.
		GameObject.Find ("Power-OFF-Button").GetComponent<BoxCollider> ().enabled = true;

		GameObject.Find ("EmtyBall (2)").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("meter").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("Meter-needle1").GetComponent<SpriteRenderer>().enabled=false;

		GameObject.Find ("Filing1").GetComponent<Animator>().enabled=false;

		gestureOn();
	}
	IEnumerator wait2()
	{

		yield return new WaitForSeconds(2);

		GameObject.Find ("AirFootBall (1)").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("DragFiller").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("Meter-needle").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("EmtyBall (1)").GetComponent<SpriteRenderer>().enabled=false;

		// Slides the next button to local (4,0,0) over one second at constant speed.
		iTween.MoveTo(GameObject.Find("Next-Button-"),iTween.Hash("position",new Vector3(4,0,0),"time",1.0f,"easetype",iTween.EaseType.linear,"islocal",true));

	}
}
