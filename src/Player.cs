/*
 * Drives a side-scrolling run in which the object moves right every frame and spawns obstacles and
 * backgrounds ahead of itself. Update handles scoring, speed-up, input and a rolling three-colour
 * palette kept in the static rcone, rctwo and rcthree, but only while Game.game is 1 and time is
 * not paused. OnTriggerEnter2D ends a run on a Wall, extends the level on a Creat trigger and
 * collects Gold, saving coins and the best score through PlayerPrefs. Static fields such as score,
 * goldnum and the palette are shared with other scripts; Sky, for example, reads score.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

 public class Player :  MonoBehaviour {
    int frist;
	public  float speed;
	public  float fspeed;//初速度
	 /// <summary>
	 /// X where the last obstacle segment ended. Each new segment goes at segmentEnd +
	 /// segmentLength, and then segmentEnd grows by segmentLength.
	 /// </summary>
	 float segmentEnd;
	 float segmentLength;
    /// <summary>
    /// Obstacle prefabs spawned by a Creat trigger during a run; wallzero is the one used outside a
    /// run.
    /// </summary>
    public GameObject wallone;
	public GameObject walltwo;
	public GameObject wallzero;
	public GameObject wall3;
	public GameObject wall4;
	public GameObject wall5;
	public GameObject wall6;
	public GameObject wall7;
	public GameObject wall8;
	public GameObject wall9;
	public GameObject wall10;
	public GameObject wall11;
	public GameObject wall12;
	public GameObject wall13;
	public GameObject wall14;
	public GameObject wall15;
	public GameObject wall16;
	public GameObject wall17;
	public GameObject wall18;
	public GameObject wall19;
	public GameObject wall20;
	public GameObject wall21;
	public GameObject wall22;
	public GameObject wall23;
	public GameObject wall24;
	public GameObject wall25;
	public GameObject wall26;
	public GameObject wall27;
	public GameObject wall28;
	public GameObject wall29;
	public GameObject wall30;
	/// <summary>
	/// Background prefabs in pairs per score band: wallbg0 and wallbg1 for scores up to 150,
	/// through wallbg10 and wallbg11 above 1000.
	/// </summary>
	public GameObject wallbg0;
	public GameObject wallbg1;
	public GameObject wallbg2;
	public GameObject wallbg3;
	public GameObject wallbg4;
	public GameObject wallbg5;
	public GameObject wallbg6;
	public GameObject wallbg7;
	public GameObject wallbg8;
	public GameObject wallbg9;
	public GameObject wallbg10;
	public GameObject wallbg11;
	
	/// <summary>
	/// Holds the last random pick for both background and obstacle choice, and is overwritten on
	/// every Creat trigger.
	/// </summary>
	public static  int RandomIndex;
	/// <summary>
	/// X position, truncated to int, where the run began; it is refreshed every frame while no run
	/// is active, so the score counts from the spot where the run starts.
	/// </summary>
	int fscore;
	int bestscore;
	/// <summary>
	/// Two points per whole unit travelled since fscore, recomputed each running frame.
	/// </summary>
	public static int score;
	/// <summary>
	/// Coin count, loaded from the Goldnum pref in Start and written back only when a Wall ends the
	/// run.
	/// </summary>
	public static int goldnum = 0;
	public  UILabel goldlabel;
	public  UILabel scorelabel;
	public  UILabel bestlabel;
	public  UILabel playerlabel;

	public  UIButton play;
	/// <summary>
	/// j is 1 while Fire1 is up and 0 once a press has spawned its beat_a, so each press spawns
	/// only one.
	/// </summary>
	int i,j;

	public GameObject playui;
	public GameObject pauseui;
	public GameObject twoui;
	public GameObject twoscore;
	private Color scolor;
	private Color ecolor;
	/// <summary>
	/// Used two ways: in Start and when the palette shifts it briefly holds the random pick 0 to 3,
	/// otherwise it is a progress value climbing from 0 toward 1 by 0.007 per running frame.
	/// </summary>
	public static  float colorc;
	public static  float BgColorTimer;
	public static  Color rcone;
	public static  Color rctwo;
	public static  Color rcthree;
	public AudioSource bgm;
	/// <summary>
	/// Set to 1 after the music first starts, so bgm.Play is called once and later frames only
	/// adjust the volume.
	/// </summary>
	int  bgm_s=0;
    float player_x;
    float player_y;
    float beat;
    public GameObject beat_a;
    public GameObject newrecord;
    public AudioSource deadse;
public AudioSource mainse;
public AudioSource goldse;
    public GameObject volui;
    public GameObject infoUi;
    public GameObject again;
    public GameObject home_again;
    /// <summary>
    /// Thirty-two ints kept under the arrowid pref; on the first launch the zero-filled array is
    /// saved, and later launches load it back.
    /// </summary>
    public static int[] arrowid = new int[32];
    /// <summary>
    /// 0 means the in-run panels still need switching on; Update sets it to 1 after doing so, and a
    /// Wall hit sets it back to 0.
    /// </summary>
    public int already=0;
    /// <summary>
    /// The four palette colours; Start assigns them, replacing any value set in the inspector, and
    /// the trailing numbers are the picks 0 to 3 that select them.
    /// </summary>
    public Color ColorRed;//0
    public Color ColorBlue;//1
    public Color ColorGreen;//2
    public Color ColorYellow;//3
    /// <summary>
    /// Waits one frame, then sets TrailController.TrailState to 1, so the 0 set on a Wall hit lasts
    /// through the frame in which the object is moved back.
    /// </summary>
    IEnumerator Wait()
{
	//按照顺序执行
    yield return 1;
    TrailController.TrailState = 1;
	//按照顺序执行
}
    /// <summary>
    /// Loads saved data, resets the level builder to its first segment and picks three pairwise
    /// different palette colours.
    /// </summary>
    void Start() {
    ColorRed = new Color(0.99f, 0.35f, 0.35f, 1f);
    ColorBlue = new Color(0.45f, 0.45f, 0.99f, 1f);
    ColorGreen = new Color(0.47f, 0.91f, 0.47f, 1f);
    ColorYellow = new Color(0.95f, 0.95f, 0.43f, 1f);
    // The Frist key marks that the app has run before; without it the in-memory arrowid is stored,
    // with it the stored array replaces the in-memory one.
    if (!PlayerPrefs.HasKey("Frist"))//判断是否第一次打开此软件
        {
            PlayerPrefsX.SetIntArray("arrowid", arrowid);
            PlayerPrefs.SetInt("Frist", 1);
        }
        else
        {
            arrowid = PlayerPrefsX.GetIntArray("arrowid");
        }
        j = 1;
        bgm_s = 0;
        goldnum = PlayerPrefs.GetInt("Goldnum");//每次刷新时检测金币数量
		// With these values the first Creat trigger places its obstacle at 12.8 + 25.6 = 38.4, the
		// same start a Wall hit restores.
		segmentEnd = 12.8f;
		segmentLength = 25.6f;
		goldlabel.text = "X "+goldnum;
        speed = fspeed; 
        transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
      // Random.Range with int bounds excludes the upper bound, so this gives 0 to 3 and exactly
      // one of the four branches below runs.
      colorc = Random.Range(0, 4);//生成随机数
      if (colorc == 0)
        {
            rcone = ColorRed;

        }
      if (colorc == 1)
        {
           
            rcone = ColorBlue;

        }
      if (colorc == 2)
        {
            rcone = ColorGreen;
        }
      if (colorc == 3)
        {
            
            rcone = ColorYellow;
        }

        // Redraws until rctwo differs from rcone; with four colours each draw has a three in four
        // chance to succeed.
        do
        {
            colorc = Random.Range(0, 4);//生成随机数
            if (colorc == 0)
            {

                rctwo = ColorRed;

            }
            if (colorc == 1)
            {
              
                rctwo = ColorBlue;

            }
            if (colorc == 2)
            {
                rctwo = ColorGreen;
            }
            if (colorc == 3)
            {
               
                rctwo = ColorYellow;
            }
        } while (rcone == rctwo);

        // rcthree must differ from both earlier colours, so each draw succeeds with probability
        // one half.
        do
        {
            colorc = Random.Range(0, 4);//生成随机数
            if (colorc == 0)
            {
               
                rcthree = ColorRed;

            }
            if (colorc == 1)
            {
              
                rcthree = ColorBlue;

            }
            if (colorc == 2)
            {
                rcthree = ColorGreen;
            }
            if (colorc == 3)
            {
               
                rcthree = ColorYellow;
            }
        } while (rcthree == rctwo || rcone == rcthree);
        // Clears the last pick so colorc starts its progress count from zero.
        colorc = 0;
    }
    /// <summary>
    /// While a run is active, does one-time panel setup, then on each unpaused frame handles music,
    /// score, speed, input and palette; outside a run it keeps fscore at the current position.
    /// Movement runs in both cases.
    /// </summary>
    void Update() {
        if(Game.game==1)
        {
            // Runs on the first frame of each run, since a Wall hit resets already to 0.
            if(already==0)
            {
                mainse.Stop();
                volui.gameObject.SetActive(false);
                infoUi.gameObject.SetActive(false);
                twoscore.gameObject.SetActive(false);
                scorelabel.gameObject.SetActive(true);
                pauseui.gameObject.SetActive(true);
                already=1;
            }
            // A timeScale of 0 means paused: scoring, input, speed-up and colour cycling all stop.
            if(Time.timeScale!=0)
            {
                if (bgm_s==0)
                {
                    bgm.Play();
                    bgm_s = 1;
                }
                // Volume.vol is read every frame, so toggling it mutes or restores the music at
                // once.
                if (Volume.vol)
                {
                    bgm.volume = 1;
                }
                else bgm.volume = 0;
                player_x = transform.position.x;
                player_y = transform.position.y;
                // The label is set before score is recomputed, so it shows the value from the
                // previous frame.
                scorelabel.text = "SCORE:" + score;
                // Speed grows by 0.007 per frame, not per second, until it passes 30; from a start
                // of 10 that takes about (30 - 10) / 0.007 ≈ 2858 frames.
                if(speed<=30)
                {
                    speed += 0.007f;
                }
                // Example: fscore 5 and x 55.7 give 2 * (55 - 5) = 100.
                score = 2 * ((int)transform.position.x - fscore);
                if (Input.GetButton("Fire1"))
                {
                    transform.localRotation = Quaternion.Euler(0f, 0f, 45f);
                    // Spawns one beat_a per press at a random offset: x plus 0 to 9 and y plus -4
                    // to 3, since int Random.Range excludes its upper bound.
                    if (j==1)
                    {
                        beat= Random.Range(0, 10);
                        player_x = transform.position.x + beat ;
                        beat = Random.Range(-4, 4);
                        player_y = transform.position.y+ beat;
                    Instantiate(beat_a, new Vector2(player_x,player_y), Quaternion.identity);
                    j = 0;
                     }
                }
                else 
                { 
                    // Releasing the button tilts the object to -45 degrees and arms the next
                    // spawn.
                    transform.localRotation = Quaternion.Euler(0f, 0f, -45f);
                    j = 1;
                 }
                // At 0.007 per frame colorc reaches 1 after about 143 frames; then the palette
                // shifts, rctwo becoming rcone, rcthree becoming rctwo, and a new rcthree is drawn
                // that differs from both.
                colorc += 0.007f;
                if (colorc >= 1)
                {

                    rcone = rctwo;
                    rctwo = rcthree;
                    do
                    {
                        colorc = Random.Range(0, 4);//生成随机数
                        if (colorc == 0)
                        {
                            rcthree = ColorRed;
                        }
                        if (colorc == 1)
                        {
                       
                            rcthree = ColorBlue;

                        }
                        if (colorc == 2)
                        {
                            rcthree = ColorGreen;
                        }
                        if (colorc == 3)
                        {
                            rcthree = ColorYellow;
                        }
                    } while (rctwo == rcthree || rcone == rcthree);
                    // Clears the pick just made so the progress count restarts from zero.
                    colorc = 0;
                }
            }
         
        }
        else
        {
            // Keeps the start point in step with the object while idle, so score reads 0 when the
            // next run begins.
            fscore =(int)transform.position.x ;
            volui.gameObject.SetActive(true);
            infoUi.gameObject.SetActive(true);

        }
       
        // Translate runs whether or not a run is active; when paused, Time.deltaTime is 0 and the
        // step is zero.
        transform.Translate(new Vector2(speed * Time.deltaTime, 0));
            goldlabel.text = "x"+goldnum;
    }
    //触发器
    void OnTriggerEnter2D(Collider2D other) {
       // A Wall ends the run: it stops the trail and music, swaps panels, sets Game.game to 0,
       // saves coins and the best score, and resets speed, position and segmentEnd for the next
       // run.
       if(other.gameObject.tag == "Wall")
        {
            already=0;
            deadse.Play();
            bgm.volume = 0f;
            TrailController.TrailState = 0;
            twoscore.gameObject.SetActive(true);
            scorelabel.gameObject.SetActive(false);
            pauseui.gameObject.SetActive(false);
            twoui.gameObject.SetActive (true);
            Game.game = 0;
            PlayerPrefs.SetInt("Goldnum", goldnum);//存储金币
            // The best score is read from the Score pref on each hit; a tie keeps the old record
            // and hides the new-record marker.
            bestscore=PlayerPrefs.GetInt("Score");
            if(bestscore<score)
            {
                bestscore=score;
                PlayerPrefs.SetInt("Score",bestscore);
                newrecord.gameObject.SetActive (true);
            }else if(bestscore>=score)
            {
                newrecord.gameObject.SetActive (false);
            }
            bestlabel.text="BEST:"+bestscore;
            playerlabel.text="LAST:"+score;
		// Returning segmentEnd to 12.8 and the object to x 5 restarts level building from its
		// first segment.
		speed=fspeed;
		segmentEnd=12.8f;
		transform.position=new Vector2(5,0);
        	transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
            // The two buttons are placed off screen, above and below, then tweened to y 150 and
            // -150 over half a second.
            again.transform.localPosition = new Vector2(-300,500);
            home_again.transform.localPosition = new Vector2(-300,-500);
            TweenPosition.Begin(again.gameObject, 0.5f, new Vector2(-300,150));
            TweenPosition.Begin(home_again.gameObject, 0.5f, new Vector2(-300,-150));
            // Starts the one-frame wait that switches the trail back on.
            StartCoroutine(Wait());
           }
           // Background is chosen by score band, the same bands Sky uses (150, 320, 510, 720,
           // 1000). It is placed 18 units past the obstacle at z 0.2, before segmentEnd advances.
           // Example: segmentEnd 12.8 puts the background at x 56.4 and the obstacle at 38.4.
           if(other.gameObject.tag == "Creat")
           {
            if (score <= 150)
            {
                RandomIndex = Random.Range(0,2);
                if(RandomIndex==0)
                {
                    Instantiate(wallbg0, new Vector3(segmentEnd+18.0f+segmentLength,0,0.2f), Quaternion.identity);
                }
                else if(RandomIndex==1)
                {
                    Instantiate(wallbg1, new Vector3(segmentEnd+18.0f+segmentLength,0,0.2f), Quaternion.identity);
                }
            }
            else if (score <= 320)
            {
                RandomIndex = Random.Range(0,2);
                if(RandomIndex==0)
                {
                    Instantiate(wallbg2, new Vector3(segmentEnd+18.0f+segmentLength,0,0.2f), Quaternion.identity);
                }
                else if(RandomIndex==1)
                {
                    Instantiate(wallbg3, new Vector3(segmentEnd+18.0f+segmentLength,0,0.2f), Quaternion.identity);
                }
            }
            else if (score <= 510)
            {
                RandomIndex = Random.Range(0,2);
                if(RandomIndex==0)
                {
                    Instantiate(wallbg4, new Vector3(segmentEnd+18.0f+segmentLength,0,0.2f), Quaternion.identity);
                }
                else if(RandomIndex==1)
                {
                    Instantiate(wallbg5, new Vector3(segmentEnd+18.0f+segmentLength,0,0.2f), Quaternion.identity);
                }
            }
            else if (score <= 720)
            {
                RandomIndex = Random.Range(0,2);
                if(RandomIndex==0)
                {
                    Instantiate(wallbg6, new Vector3(segmentEnd+18.0f+segmentLength,0,0.2f), Quaternion.identity);
                }
                else if(RandomIndex==1)
                {
                    Instantiate(wallbg7, new Vector3(segmentEnd+18.0f+segmentLength,0,0.2f), Quaternion.identity);
                }
            }
            else if (score <= 1000)
            {
                RandomIndex = Random.Range(0,2);
                if(RandomIndex==0)
                {
                    Instantiate(wallbg8, new Vector3(segmentEnd+18.0f+segmentLength,0,0.2f), Quaternion.identity);
                }
                else if(RandomIndex==1)
                {
                    Instantiate(wallbg9, new Vector3(segmentEnd+18.0f+segmentLength,0,0.2f), Quaternion.identity);
                }
            }
            else
            {
                RandomIndex = Random.Range(0,2);
                if(RandomIndex==0)
                {
                    Instantiate(wallbg10, new Vector3(segmentEnd+18.0f+segmentLength,0,0.2f), Quaternion.identity);
                }
                else if(RandomIndex==1)
                {
                    Instantiate(wallbg11, new Vector3(segmentEnd+18.0f+segmentLength,0,0.2f), Quaternion.identity);
                }
            }
            // Random.Range(0,30) gives 0 to 29, mapped to wallone through wall30. Outside a run
            // only wallzero is placed. Either way segmentEnd advances one segment.
            if(Game.game==1)
            {

				RandomIndex = Random.Range(0,30);
				if(RandomIndex==0)
				{
					Instantiate(wallone, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);
				
				}else if(RandomIndex==1)
				{
					Instantiate(walltwo, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==2)
				{
					Instantiate(wall3, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==3)
				{
					Instantiate(wall4, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==4)
				{
					Instantiate(wall5, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==5)
				{
					Instantiate(wall6, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==6)
				{
					Instantiate(wall7, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==7)
				{
					Instantiate(wall8, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==8)
				{
					Instantiate(wall9, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==9)
				{
					Instantiate(wall10, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==10)
				{
					Instantiate(wall11, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==11)
				{
					Instantiate(wall12, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==12)
				{
					Instantiate(wall13, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==13)
				{
					Instantiate(wall14, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==14)
				{
					Instantiate(wall15, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==15)
				{
					Instantiate(wall16, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==16)
				{
					Instantiate(wall17, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==17)
				{
					Instantiate(wall18, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==18)
				{
					Instantiate(wall19, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==19)
				{
					Instantiate(wall20, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==20)
				{
					Instantiate(wall21, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==21)
				{
					Instantiate(wall22, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==22)
				{
					Instantiate(wall23, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==23)
				{
					Instantiate(wall24, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==24)
				{
					Instantiate(wall25, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==25)
				{
					Instantiate(wall26, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==26)
				{
					Instantiate(wall27, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==27)
				{
					Instantiate(wall28, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==28)
				{
					Instantiate(wall29, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}else if(RandomIndex==29)
				{
					Instantiate(wall30, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);

				}

				segmentEnd +=segmentLength;

			}else{
				Instantiate(wallzero, new Vector2(segmentEnd+segmentLength,0),Quaternion.identity);
				segmentEnd +=segmentLength;
			}
		}
        // The coin object is destroyed on contact; the new total is saved only when a Wall ends
        // the run.
        if (other.gameObject.tag == "Gold")
        {
            goldse.Play();
            goldnum++;
            Destroy( other.gameObject);
            goldlabel.text = "X "+goldnum;
        }
   }
	void Fixedupdate() {
	}
}
