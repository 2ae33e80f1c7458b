/*
 * Swaps the main UI for the about screen on click, sliding the about panel in from the left.
 */
using UnityEngine;

public class About :MonoBehaviour{

	public AudioSource ClickSound;
	public GameObject about;
	public GameObject mainui;
	public GameObject aboutui;


	void Start () {
	
	}

	void Update () {
	
	}

	void OnClick()
	{
		aboutui.gameObject.active = true;
		ClickSound.Play();
		mainui.gameObject.active = false;
		// Reset first so each click replays the slide from -1000 to -422.
		about.transform.localPosition = new Vector2(-1000,-5);
		TweenPosition up = TweenPosition.Begin(about.gameObject,0.5f,new Vector2(-422,-5));
		up.method = UITweener.Method.EaseInOut;
	
	}
}
