/*
 * Tints this object each frame by its tag, blending Player's colors rcone, rctwo and rcthree by
 * Player.colorc. A Lerp factor of 1 yields the second color outright.
 */
using UnityEngine;

public class Colorchange : MonoBehaviour {

	private SpriteRenderer _spriteRender;
	private UISprite _UISprite;
	private float record;
	private int i;
	// Use this for initialization
	void Start () {
		record=0;
		i=1;
	}
	
	// Update is called once per frame
	void Update () {
		if (gameObject.tag=="Wall"){
			_spriteRender = GetComponent<SpriteRenderer>();
			_spriteRender.color = Color.Lerp(Player.rcone,Player.rctwo,Player.colorc);
		}else if(gameObject.tag=="bg"||gameObject.tag=="sky"){
			_spriteRender = GetComponent<SpriteRenderer>();
			_spriteRender.color = Color.Lerp(Player.rctwo,Player.rcthree,Player.colorc);
		}else if(gameObject.tag=="Gold"||gameObject.tag=="beat"){
			_spriteRender = GetComponent<SpriteRenderer>();
			_spriteRender.color = Color.Lerp(Player.rctwo,Player.rcthree,1);
		}else if(gameObject.tag=="Goldnum"){
			_UISprite = GetComponent<UISprite>();
			_UISprite.color = Color.Lerp(Player.rctwo,Player.rcthree,1);
		}else if(gameObject.tag=="newrecord"){
			_UISprite = GetComponent<UISprite>();
			// newrecord cycles through three blends, each lasting about 50 frames as record climbs
			// by 0.02. When i reaches 4 the else resets it, and that frame keeps the previous
			// color.
			if(i==1){
				_UISprite.color = Color.Lerp(Player.rcone,Player.rctwo,record);
			}else if(i==2){
				_UISprite.color = Color.Lerp(Player.rctwo,Player.rcthree,record);
			}else if(i==3){
				_UISprite.color = Color.Lerp(Player.rcthree,Player.rcone,record);
			}else{
				i=1;
			}
			if(record<1){
				record += 0.02f;
			}else{
				i++;
				record=0;
			}
		}
	}
}
