using UnityEngine;

public class Die : MonoBehaviour {
	int i;
	// Use this for initialization
	void Start () {
		// A "beat" object lives 0.5 s and everything else 15 s, unless the round-end check below
		// removes it first.
		if(gameObject.tag=="beat"){
			Destroy (this.gameObject,0.5f);
		}else{
			Destroy (this.gameObject,15);
		}
		// An object spawned while Game.game is 0 starts with i = 1, so it is not removed until a
		// round (game = 1) has been seen.
		if(Game.game==0){
			i=1;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Removes the object the first frame game returns to 0 after being 1, which means when the
		// round ends.
		if(Game.game==0){
			if(i==0){
				Destroy (this.gameObject);
				i=1;
			}
		}else if(Game.game==1){
			i=0;
		}
	}
}
