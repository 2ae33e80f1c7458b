/*
 * Swaps the main UI for arrowui on click, then slides normol and rare from above and below to the
 * centre and raises home, all over half a second.
 */
using UnityEngine;

public class Arrow : MonoBehaviour {

	public GameObject arrowui;
	public GameObject normol;
	public GameObject rare;
	public GameObject BackgroundOne;
	public GameObject BackgroundTwo;
	public GameObject home;
	public GameObject mainui;
	public AudioSource ClickSound;


	// Use this for initialization
	void Start () {
	
	}
	

	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick () {
		ClickSound.Play();
		arrowui.gameObject.active = true;
		mainui.gameObject.active = false;


		// Start points are reset on each click so the tweens always replay from 400 units out,
		// while home rises by 470 to -269.
		normol.transform.localPosition = new Vector2(0,400);
		rare.transform.localPosition = new Vector2(0,-400);
		home.transform.localPosition = new Vector2(528,-739);

		TweenPosition move1 = TweenPosition.Begin(normol.gameObject,0.5f,new Vector2(0,0));
		TweenPosition move2 = TweenPosition.Begin(rare.gameObject,0.5f,new Vector2(0,0));
		TweenPosition move3 = TweenPosition.Begin(home.gameObject,0.5f,new Vector2(528,-269));

		move1.method = UITweener.Method.EaseInOut;
		move2.method = UITweener.Method.EaseInOut;
		move3.method = UITweener.Method.EaseInOut;
	}
}
