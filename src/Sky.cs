/*
 * Swaps the sprite on its SpriteRenderer every frame according to Player.score, using the bands up
 * to 150, 320, 510, 720 and 1000, with SkySprite6 above 1000.
 */
using UnityEngine;

public class Sky : MonoBehaviour {
    SpriteRenderer sr;
    public Sprite SkySprite1;
     public Sprite SkySprite2;
     public Sprite SkySprite3;
     public Sprite SkySprite4;
     public Sprite SkySprite5;
     public Sprite SkySprite6;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Example: a score of 400 fails the first two tests and shows SkySprite3; the renderer is
        // fetched again on every frame.
        if(Player.score<=150)
        {
            sr = GetComponent<SpriteRenderer>();
            sr.sprite= SkySprite1;
        }
        else if(Player.score<=320)
        {
            sr = GetComponent<SpriteRenderer>();
            sr.sprite= SkySprite2;
        }
        else  if(Player.score<=510)
        {
            sr = GetComponent<SpriteRenderer>();
            sr.sprite= SkySprite3;
        }
        else if(Player.score<=720)
        {
            sr = GetComponent<SpriteRenderer>();
            sr.sprite= SkySprite4;
        }
        else if(Player.score<=1000)
        {
            sr = GetComponent<SpriteRenderer>();
            sr.sprite= SkySprite5;
        }
        else 
        {
            sr = GetComponent<SpriteRenderer>();
            sr.sprite= SkySprite6;
        }
	}
}
