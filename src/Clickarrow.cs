/*
 * Closes the shop from this button: it hides both boxes, the shop UI and itself, shows home and
 * the main UI, then grants arrow slot 1 and saves arrowid.
 */
using UnityEngine;

public class Clickarrow : MonoBehaviour {
	public GameObject box2;
	public GameObject box;
	public GameObject home;
	public GameObject shopui;
	public GameObject mainui;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		box.gameObject.active = false;
		box2.gameObject.active = false;
		home.gameObject.active = true;
		shopui.gameObject.active = false;
		mainui.gameObject.active = true;
		gameObject.active = false;
		Player.arrowid[1] = 1;
		PlayerPrefsX.SetIntArray("arrowid", Player.arrowid);
	}
}
