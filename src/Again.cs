/*
 * On click, plays a sound, then slides the again and home objects off screen upward and downward
 * and sets Game.game to 1.
 */
using UnityEngine;
using System.Collections;

public class Again : MonoBehaviour {

	public GameObject twoui;
	public GameObject again;
	public GameObject home;
	public AudioSource ClickSound;

	IEnumerator Wait()
	{

		again.transform.localPosition = new Vector2(-300,150);
		home.transform.localPosition = new Vector2(-300,-150);
		TweenPosition move1 = TweenPosition.Begin(again.gameObject,0.5f,new Vector2(-300,500));
		TweenPosition move2 = TweenPosition.Begin(home.gameObject,0.5f,new Vector2(-300,-500));
		move1.method = UITweener.Method.EaseInOut;
		move2.method = UITweener.Method.EaseInOut;
		// Waiting the tweens' 0.5 s length means Game.game changes only after both objects have
		// moved away.
		yield return new WaitForSeconds(0.5f);
		Game.game = 1;
	}
	
	void Start () {
	
	}

	void Update () {
	
	}

	void OnClick () {

		ClickSound.Play();
		StartCoroutine(Wait());
	}
}
