/*
 * Drives one skin button in the arrow picker. Each frame it scans Player.arrowid slots 0..30 for
 * an entry equal to this button's id. On a match it shows that slot's sprite on the UIButton and
 * marks the skin owned; with no match it shows a placeholder. A click on an owned button puts the
 * arrow sprite on the player's SpriteRenderer and the trail material on guiji's TrailRenderer,
 * then records the id in the static nowid, which is saved under Nowid. Box writes arrowid[i]=i on
 * purchase, so a button whose id is i finds slot i once that slot is bought.
 */
using UnityEngine;

public class Change : MonoBehaviour {
	/// <summary>
	/// id is compared with the values stored in arrowid, not used as an index. It is also the value
	/// saved as the current skin.
	/// </summary>
	public int id;
	/// <summary>
	/// Static, so the id last equipped from any button is the one every button saves.
	/// </summary>
	public static int nowid;
	bool owned=false;
	/// <summary>
	/// sr and tr are fetched on each owned click; until the first such click they are null.
	/// </summary>
	SpriteRenderer sr;
	/// <summary>
	/// player receives the arrow sprite and guiji's trail receives gj; both must be assigned in the
	/// inspector for an owned click to work.
	/// </summary>
	public GameObject player;
	public GameObject guiji;
	public Sprite arrow;
	TrailRenderer tr;
	public Material gj;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
			// Slots are tested in order from 0, and the first one whose value equals id decides
			// the sprite. For example, with id 7 and arrowid[7]==7 the chain reaches index 7 and
			// uses "player7", unless a lower slot also holds 7. All four button states get the
			// same name, so the picture does not change on hover or press.
			if(Player.arrowid[0] == id){
				GetComponent<UIButton>().normalSprite = "player0";
				GetComponent<UIButton>().hoverSprite = "player0";
				GetComponent<UIButton>().pressedSprite = "player0";
				GetComponent<UIButton>().disabledSprite = "player0";
				// owned tells OnClick whether this skin can be equipped. It is refreshed every frame,
				// so it follows purchases without a restart.
				owned=true;
			}else if(Player.arrowid[1] == id){
				GetComponent<UIButton>().normalSprite = "player1";
				GetComponent<UIButton>().hoverSprite = "player1";
				GetComponent<UIButton>().pressedSprite = "player1";
				GetComponent<UIButton>().disabledSprite = "player1";
				owned=true;
			}else if(Player.arrowid[2] == id){
				GetComponent<UIButton>().normalSprite = "player2";
				GetComponent<UIButton>().hoverSprite = "player2";
				GetComponent<UIButton>().pressedSprite = "player2";
				GetComponent<UIButton>().disabledSprite = "player2";
				owned=true;
			}else if(Player.arrowid[3] == id){
				GetComponent<UIButton>().normalSprite = "player3";
				GetComponent<UIButton>().hoverSprite = "player3";
				GetComponent<UIButton>().pressedSprite = "player3";
				GetComponent<UIButton>().disabledSprite = "player3";
				owned=true;
			}else if(Player.arrowid[4] == id){
				GetComponent<UIButton>().normalSprite = "player4";
				GetComponent<UIButton>().hoverSprite = "player4";
				GetComponent<UIButton>().pressedSprite = "player4";
				GetComponent<UIButton>().disabledSprite = "player4";
				owned=true;
			}else if(Player.arrowid[5] == id){
				GetComponent<UIButton>().normalSprite = "player5";
				GetComponent<UIButton>().hoverSprite = "player5";
				GetComponent<UIButton>().pressedSprite = "player5";
				GetComponent<UIButton>().disabledSprite = "player5";
				owned=true;
			}else if(Player.arrowid[6] == id){
				GetComponent<UIButton>().normalSprite = "player6";
				GetComponent<UIButton>().hoverSprite = "player6";
				GetComponent<UIButton>().pressedSprite = "player6";
				GetComponent<UIButton>().disabledSprite = "player6";
				owned=true;
			}else if(Player.arrowid[7] == id){
				GetComponent<UIButton>().normalSprite = "player7";
				GetComponent<UIButton>().hoverSprite = "player7";
				GetComponent<UIButton>().pressedSprite = "player7";
				GetComponent<UIButton>().disabledSprite = "player7";
				owned=true;
			}else if(Player.arrowid[8] == id){
				GetComponent<UIButton>().normalSprite = "player8";
				GetComponent<UIButton>().hoverSprite = "player8";
				GetComponent<UIButton>().pressedSprite = "player8";
				GetComponent<UIButton>().disabledSprite = "player8";
				owned=true;
			}else if(Player.arrowid[9] == id){
				GetComponent<UIButton>().normalSprite = "player9";
				GetComponent<UIButton>().hoverSprite = "player9";
				GetComponent<UIButton>().pressedSprite = "player9";
				GetComponent<UIButton>().disabledSprite = "player9";
				owned=true;
			}else if(Player.arrowid[10] == id){
				GetComponent<UIButton>().normalSprite = "player10";
				GetComponent<UIButton>().hoverSprite = "player10";
				GetComponent<UIButton>().pressedSprite = "player10";
				GetComponent<UIButton>().disabledSprite = "player10";
				owned=true;
			}else if(Player.arrowid[11] == id){
				GetComponent<UIButton>().normalSprite = "player11";
				GetComponent<UIButton>().hoverSprite = "player11";
				GetComponent<UIButton>().pressedSprite = "player11";
				GetComponent<UIButton>().disabledSprite = "player11";
				owned=true;
			}else if(Player.arrowid[12] == id){
				GetComponent<UIButton>().normalSprite = "player12";
				GetComponent<UIButton>().hoverSprite = "player12";
				GetComponent<UIButton>().pressedSprite = "player12";
				GetComponent<UIButton>().disabledSprite = "player12";
				owned=true;
			}else if(Player.arrowid[13] == id){
				GetComponent<UIButton>().normalSprite = "player13";
				GetComponent<UIButton>().hoverSprite = "player13";
				GetComponent<UIButton>().pressedSprite = "player13";
				GetComponent<UIButton>().disabledSprite = "player13";
				owned=true;
			}else if(Player.arrowid[14] == id){
				GetComponent<UIButton>().normalSprite = "player14";
				GetComponent<UIButton>().hoverSprite = "player14";
				GetComponent<UIButton>().pressedSprite = "player14";
				GetComponent<UIButton>().disabledSprite = "player14";
				owned=true;
			}else if(Player.arrowid[15] == id){
				GetComponent<UIButton>().normalSprite = "player15";
				GetComponent<UIButton>().hoverSprite = "player15";
				GetComponent<UIButton>().pressedSprite = "player15";
				GetComponent<UIButton>().disabledSprite = "player15";
				owned=true;
			}else if(Player.arrowid[16] == id){
				GetComponent<UIButton>().normalSprite = "player16";
				GetComponent<UIButton>().hoverSprite = "player16";
				GetComponent<UIButton>().pressedSprite = "player16";
				GetComponent<UIButton>().disabledSprite = "player16";
				owned=true;
			}else if(Player.arrowid[17] == id){
				GetComponent<UIButton>().normalSprite = "player17";
				GetComponent<UIButton>().hoverSprite = "player17";
				GetComponent<UIButton>().pressedSprite = "player17";
				GetComponent<UIButton>().disabledSprite = "player17";
				owned=true;
			}else if(Player.arrowid[18] == id){
				GetComponent<UIButton>().normalSprite = "player18";
				GetComponent<UIButton>().hoverSprite = "player18";
				GetComponent<UIButton>().pressedSprite = "player18";
				GetComponent<UIButton>().disabledSprite = "player18";
				owned=true;
			}else if(Player.arrowid[19] == id){
				GetComponent<UIButton>().normalSprite = "player19";
				GetComponent<UIButton>().hoverSprite = "player19";
				GetComponent<UIButton>().pressedSprite = "player19";
				GetComponent<UIButton>().disabledSprite = "player19";
				owned=true;
			}else if(Player.arrowid[20] == id){
				GetComponent<UIButton>().normalSprite = "player20";
				GetComponent<UIButton>().hoverSprite = "player20";
				GetComponent<UIButton>().pressedSprite = "player20";
				GetComponent<UIButton>().disabledSprite = "player20";
				owned=true;
			}else if(Player.arrowid[21] == id){
				GetComponent<UIButton>().normalSprite = "player_r1";
				GetComponent<UIButton>().hoverSprite = "player_r1";
				GetComponent<UIButton>().pressedSprite = "player_r1";
				GetComponent<UIButton>().disabledSprite = "player_r1";
				owned=true;
			}else if(Player.arrowid[22] == id){
				GetComponent<UIButton>().normalSprite = "player_r2";
				GetComponent<UIButton>().hoverSprite = "player_r2";
				GetComponent<UIButton>().pressedSprite = "player_r2";
				GetComponent<UIButton>().disabledSprite = "player_r2";
				owned=true;
			}else if(Player.arrowid[23] == id){
				GetComponent<UIButton>().normalSprite = "player_r3";
				GetComponent<UIButton>().hoverSprite = "player_r3";
				GetComponent<UIButton>().pressedSprite = "player_r3";
				GetComponent<UIButton>().disabledSprite = "player_r3";
				owned=true;
			}else if(Player.arrowid[24] == id){
				GetComponent<UIButton>().normalSprite = "player_r4";
				GetComponent<UIButton>().hoverSprite = "player_r4";
				GetComponent<UIButton>().pressedSprite = "player_r4";
				GetComponent<UIButton>().disabledSprite = "player_r4";
				owned=true;
			}else if(Player.arrowid[25] == id){
				GetComponent<UIButton>().normalSprite = "player_r5";
				GetComponent<UIButton>().hoverSprite = "player_r5";
				GetComponent<UIButton>().pressedSprite = "player_r5";
				GetComponent<UIButton>().disabledSprite = "player_r5";
				owned=true;
			}else if(Player.arrowid[26] == id){
				GetComponent<UIButton>().normalSprite = "player_r6";
				GetComponent<UIButton>().hoverSprite = "player_r6";
				GetComponent<UIButton>().pressedSprite = "player_r6";
				GetComponent<UIButton>().disabledSprite = "player_r6";
				owned=true;
			}else if(Player.arrowid[27] == id){
				GetComponent<UIButton>().normalSprite = "player_r7";
				GetComponent<UIButton>().hoverSprite = "player_r7";
				GetComponent<UIButton>().pressedSprite = "player_r7";
				GetComponent<UIButton>().disabledSprite = "player_r7";
				owned=true;
			}else if(Player.arrowid[28] == id){
				GetComponent<UIButton>().normalSprite = "player_r8";
				GetComponent<UIButton>().hoverSprite = "player_r8";
				GetComponent<UIButton>().pressedSprite = "player_r8";
				GetComponent<UIButton>().disabledSprite = "player_r8";
				owned=true;
			}else if(Player.arrowid[29] == id){
				GetComponent<UIButton>().normalSprite = "player_r9";
				GetComponent<UIButton>().hoverSprite = "player_r9";
				GetComponent<UIButton>().pressedSprite = "player_r9";
				GetComponent<UIButton>().disabledSprite = "player_r9";
				owned=true;
			}else if(Player.arrowid[30] == id){
				GetComponent<UIButton>().normalSprite = "player_r10a";
				GetComponent<UIButton>().hoverSprite = "player_r10a";
				GetComponent<UIButton>().pressedSprite = "player_r10a";
				GetComponent<UIButton>().disabledSprite = "player_r10a";
				owned=true;
			}else if(gameObject.tag=="Best"){
				GetComponent<UIButton>().normalSprite = "what2";
				GetComponent<UIButton>().hoverSprite = "what2";
				GetComponent<UIButton>().pressedSprite = "what2";
				GetComponent<UIButton>().disabledSprite = "what2";
				owned=false;
			}else{
				GetComponent<UIButton>().normalSprite = "what";
				GetComponent<UIButton>().hoverSprite = "what";
				GetComponent<UIButton>().pressedSprite = "what";
				GetComponent<UIButton>().disabledSprite = "what";
				owned=false;
			}
	}
	/// <summary>
	/// A locked skin (owned false) changes nothing. Even then, the current nowid is still written to
	/// PlayerPrefs.
	/// </summary>
	void OnClick()
	{
		// Sprite and trail material are changed in the same click, so the arrow and its trail come
		// from the same button.
		if(owned==true){
			sr =player.GetComponent<SpriteRenderer>();
			sr.sprite = arrow;
			tr =guiji.GetComponent<TrailRenderer>();
			tr.material = gj;
			// This is the value the save below stores; a later click on another owned button
			// overwrites it.
			nowid = id;
		}
		PlayerPrefs.SetInt("Nowid",nowid);
	}
}
