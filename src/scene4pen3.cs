/*
 * Turns on the sprite of each object that enters this trigger, looked up by name.
 */
using UnityEngine;

public class scene4pen3 : MonoBehaviour {



	void OnTriggerEnter(Collider other){
		GameObject.Find(other.gameObject.name).GetComponent<SpriteRenderer> ().enabled = true;
	}
}
