/*
 * Disables the collider and sprite of each object entering this trigger, found again by name.
 */
using UnityEngine;

public class Scene4cutter1 : MonoBehaviour {




	void OnTriggerEnter(Collider other){
		 
		GameObject.Find(other.gameObject.name).GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find(other.gameObject.name).GetComponent<SpriteRenderer> ().enabled = false;
	}
}
