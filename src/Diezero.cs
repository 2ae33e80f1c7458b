using UnityEngine;

/// <summary>
/// Removes itself after 10 s, or on the first frame game is 0 after it has seen game equal to 1.
/// </summary>
public class Diezero : MonoBehaviour {
	int i;
	// Use this for initialization
	void Start () {
		Destroy (this.gameObject,10);
		i = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if(Game.game==1){
			i = 1;
		}
		if(i==1&&Game.game==0){
			Destroy (this.gameObject);
		}
	}
}
