/*
 * Reports scenenname as the current Firebase Analytics screen when the object starts.
 */
using UnityEngine;
using Firebase; 
using Firebase.Analytics; 
public class analytics : MonoBehaviour {

	public string scenenname="start";


	void Start () {
		FirebaseAnalytics.SetCurrentScreen(scenenname, null);
	}
	

	void Update () {
	
	}
}
