using UnityEngine;

public class Spinner : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	     // Turns 2 degrees around z each frame, so spin speed follows frame rate.
	     this.transform.Rotate(0,0,2);
	}
}
