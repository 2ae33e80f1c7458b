/*
 * Opens the shop when its object is clicked: it plays the click sound, sets Box.boxm, Box.boxs and
 * Box.boxl to 1, shows the shop panel and labels, and hides the main panel and the asum objects.
 * The three boxes and the home button are placed above their final spots and eased down over half
 * a second.
 */
using UnityEngine;

public class Shop : MonoBehaviour {
	public GameObject shopui;
	public GameObject BoxLarge;
    public GameObject boxm;
    public GameObject boxs;
	public GameObject home;
	public GameObject mainui;
    public GameObject label1;
    public GameObject label2;
    public GameObject label3;
    public GameObject asums;
    public GameObject asumm;
    public GameObject asuml;
    public AudioSource ClickSound;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnClick ()
    {
        ClickSound.Play();
         Box.boxm=1;
		    Box.boxs=1;
		    Box.boxl=1;
          shopui.gameObject.SetActive(true);
          label1.gameObject.SetActive(true);
          label2.gameObject.SetActive(true);
          label3.gameObject.SetActive(true);
		  mainui.gameObject.SetActive(false);
          asums.gameObject.SetActive(false);
          asumm.gameObject.SetActive(false);
          asuml.gameObject.SetActive(false);
		  BoxLarge.transform.localPosition=new Vector2(342,754.8717f);
		  // Example: boxm starts at y 1500 - 785.129 = 714.871 and tweens down to y 60.
		  boxm.transform.localPosition=new Vector2(-373,1500-785.129f);
		  boxs.transform.localPosition=new Vector2(-11.343f,1500-994.438f);
		  home.transform.localPosition=new Vector2(385,-454);
		TweenPosition tp = TweenPosition.Begin(BoxLarge.gameObject, 0.5f, new Vector2(342,100));
		TweenPosition tp1 = TweenPosition.Begin(boxm.gameObject, 0.5f, new Vector2(-373,60));
		TweenPosition tp2 = TweenPosition.Begin(boxs.gameObject, 0.5f, new Vector2(-11,-149));
		TweenPosition tp3 = TweenPosition.Begin(home.gameObject, 0.5f, new Vector2(385.5f,-174.5f));
		tp.method =UITweener.Method.EaseInOut;
		tp1.method =UITweener.Method.EaseInOut;	
		tp2.method =UITweener.Method.EaseInOut;	
		tp3.method =UITweener.Method.EaseInOut;	
	}
}
