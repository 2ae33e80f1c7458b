/*
 * Mutes or unmutes the music and five sound effects on each OnClick, swapping the button sprites
 * "v" and "v2" to show the state. The static vol flag, shared by all instances, tracks whether
 * sound is on; Start sets it true, and OnClick reads and then flips it.
 */
using UnityEngine;
using AnimationOrTween;

public class Volume : MonoBehaviour
{
	public GameObject bg;
	public static bool vol;
	public AudioSource bgm_main;
	public AudioSource se1;
	public AudioSource se_dead;
	public AudioSource se_box;
	public AudioSource se_home;
	public AudioSource se_gold;

	// Use this for initialization
	void Start ()
	{
		vol = true;
	}

	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnClick ()
	{
		if (!vol) {

			bg.GetComponent<UISprite> ().spriteName = "v";
			GetComponent<UIButton> ().normalSprite = "v";
			GetComponent<UIButton> ().hoverSprite = "v";
			GetComponent<UIButton> ().pressedSprite = "v2";
			GetComponent<UIButton> ().disabledSprite = "v2";
			
			bgm_main.volume = 1f;
			se1.volume = 1f;
			se_dead.volume = 1f;
			se_box.volume = 1f;
			se_home.volume = 1f;
			// The gold sound comes back at 0.35 rather than full volume, so it stays quieter than
			// the rest.
			se_gold.volume = 0.35f;
			vol = true;
		} else if (vol) {

			bg.GetComponent<UISprite> ().spriteName = "v2";
			GetComponent<UIButton> ().normalSprite = "v2";
			GetComponent<UIButton> ().hoverSprite = "v2";
			GetComponent<UIButton> ().pressedSprite = "v";
			GetComponent<UIButton> ().disabledSprite = "v";
			
			bgm_main.volume = 0f;
			se1.volume = 0f;
			se_dead.volume = 0f;
			se_box.volume = 0f;
			se_home.volume = 0f;
			se_gold.volume = 0f;
			vol = false;
		}
	}
}
