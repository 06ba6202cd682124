using UnityEngine;

public class Scene5Script : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	/// <summary>
	/// Has an empty body, so calling it changes nothing.
	/// </summary>
	void LadderPlacing(){

	}
	// Update is called once per frame
	void Update () {
	
	}
}
