/*
 * Sells a random arrow skin from one of three shop boxes, chosen by this object's tag, for 100,
 * 200 or 500 gold. A click checks that box's one-purchase flag and the gold total. It then draws a
 * slot index i in 1..30, marks it owned in Player.arrowid and shows only the matching preview
 * object. Finally it subtracts the price and saves both arrowid and Goldnum through PlayerPrefs.
 * The three purchase flags are static and shared by every Box instance, so each box type sells
 * once until a Start call resets them.
 */
using UnityEngine;
using System;

public class Box : MonoBehaviour {
	/// <summary>
	/// label is hidden as soon as a purchase goes through.
	/// </summary>
	public GameObject label;
	/// <summary>
	/// p1 to p20 are previews for slots 1 to 20, and p_r1 to p_r10 for slots 21 to 30; after a draw
	/// exactly one of them is active.
	/// </summary>
	public GameObject p1;
	public GameObject p2;
	public GameObject p3;
	public GameObject p4;
	public GameObject p5;
	public GameObject p6;
	public GameObject p7;
	public GameObject p8;
	public GameObject p9;
	public GameObject p10;
	public GameObject p11;
	public GameObject p12;
	public GameObject p13;
	public GameObject p14;
	public GameObject p15;
	public GameObject p16;
	public GameObject p17;
	public GameObject p18;
	public GameObject p19;
	public GameObject p20;
	public GameObject p_r1;
	public GameObject p_r2;
	public GameObject p_r3;
	public GameObject p_r4;
	public GameObject p_r5;
	public GameObject p_r6;
	public GameObject p_r7;
	public GameObject p_r8;
	public GameObject p_r9;
	public GameObject p_r10;
	/// <summary>
	/// One flag per box type: 1 means the box can still be opened, 0 means a purchase was made.
	/// Being static, any Box's Start sets all three back to 1.
	/// </summary>
	public static int boxs;
	public static int boxm;
	public static int boxl;
	/// <summary>
	/// asums is shown on a purchase, together with the spawned icem and the sound.
	/// </summary>
	public GameObject asums;
	public GameObject icem;
	public AudioSource se;
	/// <summary>
	/// i holds the drawn slot index and j is the control value of the draw loop; both are
	/// reassigned before use on each click.
	/// </summary>
	int i;
	int sum;
	int j;
	
	
	// Use this for initialization
	void Start () {
		boxs = 1;
		boxm = 1;
		boxl = 1;
		sum = 31;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnClick()
	{
		// The tag selects which of the three purchase blocks can run, so an object with any other
		// tag does nothing on click. With too little gold nothing happens and the flag stays at 1.
		if(gameObject.tag=="Box-s"&&boxs==1){
			if(Player.goldnum>=100){
				Instantiate(icem,new Vector2(-372,28),Quaternion.identity);
				se.Play();
				asums.gameObject.active=true;
				label.gameObject.active = false;
				do{
				// Range(int,int) excludes its upper bound, so j is 1..20. Only j==2, a 1 in 20
				// chance, picks a slot from 21..30; every other value picks from 1..20.
				j = UnityEngine.Random.Range (1, 21);
				if(j==2){
					i = UnityEngine.Random.Range(21,31);
					// Both outcomes of this check set j to 0, so the do-while ends after a single
					// draw.
					if(Player.arrowid[i]==i){
						j=0;
					}else{
						j=0;
					}
				}else{
					i = UnityEngine.Random.Range(1,21);
					if(Player.arrowid[i]==i){
						j=0;
					}else{
						j=0;
					}
				}
				}while(j==1);
				// Storing i at index i is how ownership is recorded; Change compares these entries
				// against its id.
				Player.arrowid[i]=i;
				// Each test turns its preview on only when it matches i and off otherwise, so a
				// preview left from an earlier purchase is hidden.
				if(i==1){
					p1.gameObject.active = true;}else{
						p1.gameObject.active = false;}
				if(i==2){
					p2.gameObject.active = true;}else{
						p2.gameObject.active = false;}
				if(i==3){
					p3.gameObject.active = true;}else{
						p3.gameObject.active = false;}
				if(i==4){
					p4.gameObject.active = true;}else{
						p4.gameObject.active = false;}
				if(i==5){
					p5.gameObject.active = true;}else{
						p5.gameObject.active = false;}
				if(i==6){
					p6.gameObject.active = true;}else{
						p6.gameObject.active = false;}
				if(i==7){
					p7.gameObject.active = true;}else{
						p7.gameObject.active = false;}
				if(i==8){
					p8.gameObject.active = true;}else{
						p8.gameObject.active = false;}
				if(i==9){
					p9.gameObject.active = true;}else{
						p9.gameObject.active = false;}
				if(i==10){
					p10.gameObject.active = true;}else{
						p10.gameObject.active = false;}
				if(i==11){
					p11.gameObject.active = true;}else{
						p11.gameObject.active = false;}
				if(i==12){
					p12.gameObject.active = true;}else{
						p12.gameObject.active = false;}
				if(i==13){
					p13.gameObject.active = true;}else{
						p13.gameObject.active = false;}
				if(i==14){
					p14.gameObject.active = true;}else{
						p14.gameObject.active = false;}
				if(i==15){
					p15.gameObject.active = true;}else{
						p15.gameObject.active = false;}
				if(i==16){
					p16.gameObject.active = true;}else{
						p16.gameObject.active = false;}
				if(i==17){
					p17.gameObject.active = true;}else{
						p17.gameObject.active = false;}
				if(i==18){
					p18.gameObject.active = true;}else{
						p18.gameObject.active = false;}
				if(i==19){
					p19.gameObject.active = true;}else{
						p19.gameObject.active = false;}
				if(i==20){
					p20.gameObject.active = true;}else{
						p20.gameObject.active = false;}
				if(i==21){
					p_r1.gameObject.active = true;}else{
						p_r1.gameObject.active = false;}
				if(i==22){
					p_r2.gameObject.active = true;}else{
						p_r2.gameObject.active = false;}
				if(i==23){
					p_r3.gameObject.active = true;}else{
						p_r3.gameObject.active = false;}
				if(i==24){
					p_r4.gameObject.active = true;}else{
						p_r4.gameObject.active = false;}
				if(i==25){
					p_r5.gameObject.active = true;}else{
						p_r5.gameObject.active = false;}
				if(i==26){
					p_r6.gameObject.active = true;}else{
						p_r6.gameObject.active = false;}	
				if(i==27){
					p_r7.gameObject.active = true;}else{
						p_r7.gameObject.active = false;}
				if(i==28){
					p_r8.gameObject.active = true;}else{
						p_r8.gameObject.active = false;}
				if(i==29){
					p_r9.gameObject.active = true;}else{
						p_r9.gameObject.active = false;}
				if(i==30){
					p_r10.gameObject.active = true;}else{
						p_r10.gameObject.active = false;}
				// The price is taken only after a slot is drawn. Gold and the owned list are then
				// saved together, so a restart keeps both.
				Player.goldnum -= 100;
				PlayerPrefsX.SetIntArray("arrowid", Player.arrowid);
				PlayerPrefs.SetInt("Goldnum", Player.goldnum);
				// Clearing the flag blocks further small-box purchases until Start runs again.
				boxs =0;
			}
		}
		if(gameObject.tag=="Box-m"&&boxm==1){
			if(Player.goldnum>=200){
				Instantiate(icem,new Vector2(-372,28),Quaternion.identity);
				se.Play();
				asums.gameObject.active=true;
				label.gameObject.active = false;
				do{
				// j is 1..4; j==2, a 1 in 4 chance, draws from 21..30, and the other three values
				// draw from 1..20.
				j = UnityEngine.Random.Range (1, 5);
				if(j==2){
					i = UnityEngine.Random.Range(21,31);
					// If the slot is already owned, j is redrawn in 1..2: j==1 repeats the loop
					// with a new slot, while j==2 keeps the owned one. An unowned slot sets j to 0
					// and ends the loop, so an owned draw is rerolled half the time.
					if(Player.arrowid[i]-i==0){
						j = UnityEngine.Random.Range (1, 3);
					}else{
						j=0;
					}
				}else{
					i = UnityEngine.Random.Range(1,21);
					if(Player.arrowid[i]-i==0){
						j = UnityEngine.Random.Range (1, 3);
					}else{
						j=0;
					}
				}
				}while(j==1);
				Player.arrowid[i]=i;
				if(i==1){
					p1.gameObject.active = true;}else{
						p1.gameObject.active = false;}
				if(i==2){
					p2.gameObject.active = true;}else{
						p2.gameObject.active = false;}
				if(i==3){
					p3.gameObject.active = true;}else{
						p3.gameObject.active = false;}
				if(i==4){
					p4.gameObject.active = true;}else{
						p4.gameObject.active = false;}
				if(i==5){
					p5.gameObject.active = true;}else{
						p5.gameObject.active = false;}
				if(i==6){
					p6.gameObject.active = true;}else{
						p6.gameObject.active = false;}
				if(i==7){
					p7.gameObject.active = true;}else{
						p7.gameObject.active = false;}
				if(i==8){
					p8.gameObject.active = true;}else{
						p8.gameObject.active = false;}
				if(i==9){
					p9.gameObject.active = true;}else{
						p9.gameObject.active = false;}
				if(i==10){
					p10.gameObject.active = true;}else{
						p10.gameObject.active = false;}
				if(i==11){
					p11.gameObject.active = true;}else{
						p11.gameObject.active = false;}
				if(i==12){
					p12.gameObject.active = true;}else{
						p12.gameObject.active = false;}
				if(i==13){
					p13.gameObject.active = true;}else{
						p13.gameObject.active = false;}
				if(i==14){
					p14.gameObject.active = true;}else{
						p14.gameObject.active = false;}
				if(i==15){
					p15.gameObject.active = true;}else{
						p15.gameObject.active = false;}
				if(i==16){
					p16.gameObject.active = true;}else{
						p16.gameObject.active = false;}
				if(i==17){
					p17.gameObject.active = true;}else{
						p17.gameObject.active = false;}
				if(i==18){
					p18.gameObject.active = true;}else{
						p18.gameObject.active = false;}
				if(i==19){
					p19.gameObject.active = true;}else{
						p19.gameObject.active = false;}
				if(i==20){
					p20.gameObject.active = true;}else{
						p20.gameObject.active = false;}
				if(i==21){
					p_r1.gameObject.active = true;}else{
						p_r1.gameObject.active = false;}
				if(i==22){
					p_r2.gameObject.active = true;}else{
						p_r2.gameObject.active = false;}
				if(i==23){
					p_r3.gameObject.active = true;}else{
						p_r3.gameObject.active = false;}
				if(i==24){
					p_r4.gameObject.active = true;}else{
						p_r4.gameObject.active = false;}
				if(i==25){
					p_r5.gameObject.active = true;}else{
						p_r5.gameObject.active = false;}
				if(i==26){
					p_r6.gameObject.active = true;}else{
						p_r6.gameObject.active = false;}	
				if(i==27){
					p_r7.gameObject.active = true;}else{
						p_r7.gameObject.active = false;}
				if(i==28){
					p_r8.gameObject.active = true;}else{
						p_r8.gameObject.active = false;}
				if(i==29){
					p_r9.gameObject.active = true;}else{
						p_r9.gameObject.active = false;}
				if(i==30){
					p_r10.gameObject.active = true;}else{
						p_r10.gameObject.active = false;}
				// Same deduction and save order as the small box, with a price of 200.
				Player.goldnum -= 200;
				PlayerPrefsX.SetIntArray("arrowid", Player.arrowid);
				PlayerPrefs.SetInt("Goldnum", Player.goldnum);
				boxm =0;
			}
		}
		if(gameObject.tag=="Box-l"&&boxl==1){
			if(Player.goldnum>=500){
				Instantiate(icem,new Vector2(-372,28),Quaternion.identity);
				se.Play();
				asums.gameObject.active=true;
				label.gameObject.active = false;
				do{
				// The branch is the reverse of the medium box: j!=2, 3 in 4, draws from 21..30,
				// and only j==2 draws from 1..20.
				j = UnityEngine.Random.Range (1, 5);
				if(j!=2){
					i = UnityEngine.Random.Range(21,31);
					// Here the loop runs while j!=1. An unowned slot sets j to 1 and exits. An
					// owned slot redraws j in 1..100 and is kept only when that lands on 1, a 1 in
					// 100 chance per draw, so even with every slot owned the loop ends once some
					// redraw gives 1.
					if(Player.arrowid[i]-i==0){
						j = UnityEngine.Random.Range(1,101);
					}else{
						j=1;
					}
				}else{
					i = UnityEngine.Random.Range(1,21);
					if(Player.arrowid[i]-i==0){
						j = UnityEngine.Random.Range(1,101);
					}else{
						j=1;
					}
				}
				}while(j!=1);
				Player.arrowid[i]=i;
				if(i==1){
					p1.gameObject.active = true;}else{
						p1.gameObject.active = false;}
				if(i==2){
					p2.gameObject.active = true;}else{
						p2.gameObject.active = false;}
				if(i==3){
					p3.gameObject.active = true;}else{
						p3.gameObject.active = false;}
				if(i==4){
					p4.gameObject.active = true;}else{
						p4.gameObject.active = false;}
				if(i==5){
					p5.gameObject.active = true;}else{
						p5.gameObject.active = false;}
				if(i==6){
					p6.gameObject.active = true;}else{
						p6.gameObject.active = false;}
				if(i==7){
					p7.gameObject.active = true;}else{
						p7.gameObject.active = false;}
				if(i==8){
					p8.gameObject.active = true;}else{
						p8.gameObject.active = false;}
				if(i==9){
					p9.gameObject.active = true;}else{
						p9.gameObject.active = false;}
				if(i==10){
					p10.gameObject.active = true;}else{
						p10.gameObject.active = false;}
				if(i==11){
					p11.gameObject.active = true;}else{
						p11.gameObject.active = false;}
				if(i==12){
					p12.gameObject.active = true;}else{
						p12.gameObject.active = false;}
				if(i==13){
					p13.gameObject.active = true;}else{
						p13.gameObject.active = false;}
				if(i==14){
					p14.gameObject.active = true;}else{
						p14.gameObject.active = false;}
				if(i==15){
					p15.gameObject.active = true;}else{
						p15.gameObject.active = false;}
				if(i==16){
					p16.gameObject.active = true;}else{
						p16.gameObject.active = false;}
				if(i==17){
					p17.gameObject.active = true;}else{
						p17.gameObject.active = false;}
				if(i==18){
					p18.gameObject.active = true;}else{
						p18.gameObject.active = false;}
				if(i==19){
					p19.gameObject.active = true;}else{
						p19.gameObject.active = false;}
				if(i==20){
					p20.gameObject.active = true;}else{
						p20.gameObject.active = false;}
				if(i==21){
					p_r1.gameObject.active = true;}else{
						p_r1.gameObject.active = false;}
				if(i==22){
					p_r2.gameObject.active = true;}else{
						p_r2.gameObject.active = false;}
				if(i==23){
					p_r3.gameObject.active = true;}else{
						p_r3.gameObject.active = false;}
				if(i==24){
					p_r4.gameObject.active = true;}else{
						p_r4.gameObject.active = false;}
				if(i==25){
					p_r5.gameObject.active = true;}else{
						p_r5.gameObject.active = false;}
				if(i==26){
					p_r6.gameObject.active = true;}else{
						p_r6.gameObject.active = false;}	
				if(i==27){
					p_r7.gameObject.active = true;}else{
						p_r7.gameObject.active = false;}
				if(i==28){
					p_r8.gameObject.active = true;}else{
						p_r8.gameObject.active = false;}
				if(i==29){
					p_r9.gameObject.active = true;}else{
						p_r9.gameObject.active = false;}
				if(i==30){
					p_r10.gameObject.active = true;}else{
						p_r10.gameObject.active = false;}
				Player.goldnum -= 500;
				PlayerPrefsX.SetIntArray("arrowid", Player.arrowid);
				PlayerPrefs.SetInt("Goldnum", Player.goldnum);
				// Only the large box's flag is cleared; the other two are left as they are.
				boxl =0;
			}
		}
	}
}
