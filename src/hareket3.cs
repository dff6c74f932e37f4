/*
 * Runs the player in an endless runner. While the run is alive, each Update spawns road pieces and
 * random obstacles ahead, reads Space, touch swipes and taps for jumps and power-up use, steers
 * sideways by device tilt and moves forward at oyunhizi. OnTriggerEnter either picks up a power-up
 * or sets kazami, which ends the run. Once kazami is set, Update slows the camera to a stop, and
 * OnGUI switches from the in-run display to the end screen when oyunhizi reaches 0. The Wait
 * coroutine uses the held power-up, with canCallFunction letting only one run at a time.
 */
using System.Collections;
using UnityEngine;
using System;
using PreviewLabs;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

[System.Serializable]
public class hareket3 : MonoBehaviour{
	public GameObject zombi;
	public Animator anim;
	/// <summary>
	/// These are animator trigger hashes set in Start; runHash instead holds a full-path state
	/// hash.
	/// </summary>
	public int jumpHash;
	public int fireHash;
	public int dieHash;
	public int runHash;
	public int sprintHash;
	private int highscore;
	public GameObject ziplamaObject;
	public GameObject atessesi;
	public GameObject carpismaObject;
	public GameObject kamera;
	public GameObject balkabagi;
	public GameObject zombieli;
	public GameObject muzik;
	public Texture dinamitTexture;
	public Texture fuzeTexture;
	public Texture magnetTexture;
	public Texture arkaplan;
	public Texture scoretexture;
	public Texture playbutton;
	public Texture menubutton;
	public Texture highscoretexture;
	public Texture sandglasstexture;
	private int bikere;
	private int altinkaydedildimi;
	/// <summary>
	/// Counts the speed-ups so far, capped at 5 by oyunhizifonksiyon.
	/// </summary>
	private int oyunhiziartisi;
	private int magnetvarmi;
	private int biseyvarmi; 
	private Texture hangiTexture;
	private double baslangic;
	private double baslangicates;
	private double bitis;
	private bool canCallFunction = true;
	private double yolnoktasi;
	private double sonrakiyol  = 81;
	private double engelnoktasi;
	/// <summary>
	/// Forward speed in world units per second, raised from 8 by 0.5 up to five times, so at most
	/// 10.5.
	/// </summary>
	private double oyunhizi = 8;
	/// <summary>
	/// Random.Range(0,66) excludes 66, so every one of the 66 slots can be picked and must be
	/// filled.
	/// </summary>
	public GameObject[] engeller = new GameObject[66];
	public GameObject duzyol;
	private double zombiyposition;
	private bool kazami;
	private bool ziplamami;
	private float ziplamasayi;
	public GameObject magnetobject;
	public Texture altintexture;
	public GUISkin guiSkin;
	/// <summary>
	/// 0 means nothing is held, 1 dinamit, 2 fuze, 3 time; Wait reads it and resets it.
	/// </summary>
	private int silah;
	public GameObject fuze;
	private int kacaltin;
	/// <summary>
	/// ilkz and sonz are the start and crash z, truncated to int, and their difference is the
	/// distance shown as metres.
	/// </summary>
	private int ilkz;
	private int sonz;
	
	private bool gerisayim = true;
	
	
	
	// Use this for initialization
	void Start ()
	{
		// Time.timeScale outlives scene loads, so a restart during slow motion would otherwise
		// keep 0.2.
		Time.timeScale = 1;
		anim = zombi.GetComponent<Animator>();
		// ziplamafonksiyon compares this full-path hash with nameHash, so the layer and state
		// names must match the controller.
		runHash = Animator.StringToHash("Base Layer.sprint");
		jumpHash = Animator.StringToHash("jump");
		sprintHash = Animator.StringToHash("sprint");
		fireHash = Animator.StringToHash("R2L_swipe");
		dieHash = Animator.StringToHash("die");
		// The three z markers drive spawning. yolnoktasi triggers road pieces, sonrakiyol is where
		// the next one goes, and engelnoktasi triggers obstacles.
		yolnoktasi = gameObject.transform.position.z;
		zombiyposition = gameObject.transform.position.y;
		// Speeds the game up every 30 seconds, starting 30 seconds in.
		InvokeRepeating("oyunhizifonksiyon",30,30);
		ilkz = (int)gameObject.transform.position.z;
		if (PlayerPrefs.HasKey("highscore"))
			highscore = PlayerPrefs.GetInt("highscore");
		
		
		

	}
	void FixedUpdate()
	{
		
	}
	// Update is called once per frame
	void Update ()
	{
		if(kazami ==false)
		{
			ziplamafonksiyon();
			
			altinfonksiyon();
			// If the player starts at z 0, the first frame past it places a road at 81 and moves
			// the trigger to 40.5, so pieces stay about 81 units ahead.
			if(gameObject.transform.position.z >yolnoktasi)
			{
				
				Instantiate(duzyol,new Vector3(0,0, (float)sonrakiyol),Quaternion.identity);	
				yolnoktasi += 40.5f;
				sonrakiyol +=40.5f;
				
			}
			// engelnoktasi starts at 0 and steps by 10 once per frame, so a start beyond z 0 gives
			// one obstacle per frame until the marker catches up.
			if(gameObject.transform.position.z> engelnoktasi)
			{
		
				Instantiate(engeller[UnityEngine.Random.Range(0,66)],new Vector3 (0,0 , (float)(engelnoktasi +20)),Quaternion.identity);
				
				engelnoktasi += 10;
				
				
				
				
			}
			// Besides jumping, Space starts Wait, which also uses whatever power-up is held.
			if(Input.GetKeyDown(KeyCode.Space) )
			{
				
				anim.SetTrigger(jumpHash);
				ziplamaObject.audio.Play();
				ziplamami= true;
				if(canCallFunction)
					StartCoroutine(Wait(0.3f));
			}
	
			if(Input.touchCount>0)
			{
				for(int i=0; i < Input.touchCount; i++)
				{
					Touch touch = Input.touches[i];
					if(touch.phase == TouchPhase.Began)
					{
						
						
						// Two copies are kept because baslangic is pushed out of reach after a
						// swipe-jump, while baslangicates must keep the start for the tap test.
						baslangicates = touch.position.y;
						baslangic = touch.position.y;
						
					}
					if (touch.phase == TouchPhase.Moved)
					{
						// An upward swipe longer than a twentieth of the screen height counts as a
						// jump. On a 1920-pixel-high screen that is 96 pixels. The start point is
						// then put out of reach, so a swipe jumps once.
						if(touch.position.y-baslangic > (Screen.height/20))
						{	
							anim.SetTrigger(jumpHash);
							ziplamaObject.audio.Play();
							ziplamami= true;
							baslangic = double.MaxValue;
						}
					}
						
					
					if (touch.phase == TouchPhase.Ended)  
					{
						// A tap is a release within 10 pixels of its starting height.
						if(touch.position.y-baslangicates < 10)
							if(touch.position.y-baslangicates > -10)
							{
								// Only dinamit plays the throw animation and sound; fuze and time
								// act only through Wait.
								if(silah !=0 )
								{
									if(silah==1)
									{
										anim.SetTrigger(fireHash);
										atessesi.audio.Play();
									}
									
									if(canCallFunction)
										StartCoroutine(Wait(0.3f));
								}
							}
					}
					
				}
				
			}
			// Only z is used, taken from the device's x tilt.
			Vector3 acceleration =Vector3.zero;
			acceleration.x = -Input.acceleration.y;
			acceleration.z = -Input.acceleration.x;
			acceleration.y = -Input.acceleration.z;
			
			// Both branches do the same clamped steering. Past x -1.45 only rightward moves apply,
			// past 0.68 only leftward ones. With acceleration.z -0.5 and deltaTime 0.02, x grows
			// by 0.07.
			if (ziplamami == true)
			{
				if(gameObject.transform.position.x < -1.45f)
				{
					if(acceleration.z <0)
					{
						gameObject.transform.Translate(acceleration.z*Time.deltaTime*-7,0, 0*Time.deltaTime,Space.World);
						
					}
					
				}
				else if(gameObject.transform.position.x > 0.68f)
				{
					if(acceleration.z >0)
					{
						gameObject.transform.Translate(acceleration.z*Time.deltaTime*-7,0, 0*Time.deltaTime,Space.World);
						
					}
					
				}
				else
					
					gameObject.transform.Translate(acceleration.z*Time.deltaTime*-7,0, 0*Time.deltaTime,Space.World);
				
				
			}
			
			
			else
			{
				if (gameObject.transform.position.x < -1.45f)
				{
					if (acceleration.z < 0)
					{
						gameObject.transform.Translate(acceleration.z * Time.deltaTime * -7, 0, 0 * Time.deltaTime, Space.World);

					}

				}
				else if (gameObject.transform.position.x > 0.68f)
				{
					if (acceleration.z > 0)
					{
						gameObject.transform.Translate(acceleration.z * Time.deltaTime * -7, 0, 0 * Time.deltaTime, Space.World);

					}

				}
				else

					gameObject.transform.Translate(acceleration.z * Time.deltaTime * -7, 0, 0 * Time.deltaTime, Space.World);

			}			 
			 gameObject.transform.Translate(0,0,(float)(oyunhizi * Time.deltaTime),Space.World);  
		}
		else
		{
			// The stop slows by 0.1 per frame rather than per second, so from 8 it takes 80
			// frames.
			if(oyunhizi > 0)
			{
				oyunhizi -= 0.1f;
				kamera.transform.Translate(0,0,(float)(oyunhizi * Time.deltaTime),Space.World);
				
			}
			else
			{
				// Clamps the float drift, so the end screen test in OnGUI sees exactly 0.
				oyunhizi = 0;
				
				
			}
		}
	}
	/// <summary>
	/// Pickups are told apart by object name. Any name not listed here, other than yesiltas, altin
	/// and balkabagi(Clone), ends the run.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		
		if(col.gameObject.name == "magnet")
		{  
			
			// The magnet lasts 10 seconds from the last one taken, and magnetfonksiyon cancels its
			// own repeat. Its z scale serves as the on or off flag.
			CancelInvoke("magnetfonksiyon");
			InvokeRepeating("magnetfonksiyon",10,10);
			Vector3 scale = magnetobject.transform.localScale;
			scale.z = 1;
			magnetobject.transform.localScale = scale;
			
			
			
			magnetvarmi = 1;
		}
		else if(col.gameObject.name =="dinamit")
		{
			
			silah =1;
			hangiTexture = dinamitTexture;
			
			biseyvarmi = 1;
		}
		else if(col.gameObject.name == "fuze")
		{
			silah =2;
			hangiTexture = fuzeTexture;
			biseyvarmi = 1;
			
		}
		else if(col.gameObject.name == "time")
		{
			silah =3;
			hangiTexture = sandglasstexture;
			biseyvarmi = 1;			
		}
		else if(col.gameObject.name == "barier")
		{  
			
			// A barrier only kills when the player is not mid-jump.
			if(ziplamami==false)
			{
				sonz = (int)gameObject.transform.position.z;
				kazami = true;
				anim.SetTrigger(dieHash);
				carpismaObject.audio.Play();
				
				// Stops further speed-ups so oyunhizi can run down to 0.
				CancelInvoke("oyunhizifonksiyon");
				
				
				
			}
			
		}
		else if(col.gameObject.name != "yesiltas" && col.gameObject.name != "altin"  && col.gameObject.name != "balkabagi(Clone)")
		{
			sonz = (int)gameObject.transform.position.z;
			kazami = true;
			anim.SetTrigger(dieHash);
			carpismaObject.audio.Play();
			CancelInvoke("oyunhizifonksiyon");
			
		}
		
	}
	/// <summary>
	/// Called with canCallFunction true, it blocks further calls, waits, then uses the held
	/// power-up.
	/// </summary>
	IEnumerator Wait(float time)
	{
		canCallFunction = false;
		Debug.Log("time started");
		yield return new WaitForSeconds(time);
		biseyvarmi = 0;
		// Clears the power-up so each pickup is used once; before the slow motion, so a pickup
		// taken meanwhile is kept.
		int kullanilan = silah;
		silah = 0;
		if(kullanilan ==1)
			Instantiate(balkabagi,new Vector3(zombieli.transform.position.x,zombieli.transform.position.y+0.1f,zombieli.transform.position.z),Quaternion.identity);
		else if(kullanilan ==2)
			
			Instantiate(fuze,new Vector3(-0.3818618f,13.76641f,gameObject.transform.position.z + 20),Quaternion.identity);
		else if(kullanilan ==3)
		{
			// WaitForSeconds counts scaled time, so at 0.2 this one second lasts about five real
			// seconds.
			Time.timeScale=0.2f;
			muzik.audio.pitch -=0.6f;
			yield return new  WaitForSeconds(1);
			Time.timeScale=1;
			muzik.audio.pitch +=0.6f;
			
			
		}
		Debug.Log("time ended");
		canCallFunction = true;
	}
	
	/// <summary>
	/// Hides the magnet by setting its z scale to 0 and cancels its own repeat, so each pickup
	/// triggers it once.
	/// </summary>
	public void magnetfonksiyon()
	{
		Vector3 scale = magnetobject.transform.localScale;
		scale.z = 0;
		magnetobject.transform.localScale = scale;
		magnetvarmi = 0; 
		
		
		CancelInvoke("magnetfonksiyon");
	}
	/// <summary>
	/// After five calls, at 150 seconds, speed has gone from 8 to 10.5 and music pitch has risen by
	/// 0.05.
	/// </summary>
	public void oyunhizifonksiyon()
	{
		if(oyunhiziartisi< 5)
		{
			oyunhizi += 0.5f;
			muzik.audio.pitch += 0.01f;
			oyunhiziartisi++;
			
		}
		
	}
	/// <summary>
	/// Sizes scale with screen width. At 1080 pixels wide the coin icon is 135 pixels and power-up
	/// icons are 270.
	/// </summary>
	void OnGUI() 
	{
		GUI.skin = guiSkin;
		
		int buyukluk = Screen.width;
		int yukseklik = Screen.height;
		
		if(oyunhizi > 0)
		{
			GUI.Label(new Rect(10,10, buyukluk/8, buyukluk/8),altintexture);
			GUI.Label(new Rect(15+(buyukluk/8),10,buyukluk/3,buyukluk/8),kacaltin.ToString());
			
			if(magnetvarmi == 1)
				GUI.Label(new Rect(buyukluk/4*2,0,buyukluk/4,buyukluk/4),magnetTexture);
			
			if (biseyvarmi ==1)
				GUI.Label (new Rect(buyukluk/4*3,0,buyukluk/4,buyukluk/4),hangiTexture);
			
			
		}
		else
		{
			
						
			GUI.Box(new Rect(0,0,buyukluk,yukseklik),string.Empty);
			// altinkaydedildimi makes the coin save and the ad happen only once, even though OnGUI
			// runs many times per frame.
			if(altinkaydedildimi == 0)
			{
				if(PlayerPrefs.HasKey("kacaltin"))
				{       
					// Adds this run's coins to the stored total.
					PlayerPrefs.SetInt("kacaltin",PlayerPrefs.GetInt("kacaltin")+kacaltin);
					PlayerPrefs.Flush();
				}
				else
				{
					PlayerPrefs.SetInt("kacaltin",kacaltin);
					PlayerPrefs.Flush();
				}
				reklamgoster();
				altinkaydedildimi =1;
			}
			GUI.Label(new Rect(10,10, buyukluk/8, buyukluk/8),altintexture);
			// Shows coins plus distance. With 12 coins, start z 0 and crash z 340, it shows "12 +
			// 340m = 352".
			GUI.Label(new Rect(15+(buyukluk/8),10,buyukluk/8*7,buyukluk/8),kacaltin.ToString()+" + "+ (sonz - ilkz).ToString() + "m = " + (kacaltin + (sonz - ilkz)).ToString());
			
			
			// highscore is only loaded in Start, so this stays true after the save, and bikere
			// stops repeat writes.
			if(kacaltin+(sonz - ilkz) > highscore)
			{
				GUI.Label (new Rect(((buyukluk/3)*2),buyukluk/8+20,buyukluk/3,buyukluk/3),highscoretexture);
				if(bikere == 0)
				{
					PlayerPrefs.SetInt("highscore",kacaltin + sonz - ilkz);
					PlayerPrefs.Flush();
					bikere = 1;
				}
			}
			
			// Reloading the current scene restarts the run.
			if(GUI.Button(new Rect((buyukluk/4)*3,yukseklik-(buyukluk/4), (buyukluk/4), buyukluk/4),playbutton)) //baslat
				Application.LoadLevel(Application.loadedLevelName);
			
			
			
			
			if(GUI.Button(new Rect(0, (yukseklik/3),buyukluk,yukseklik/3),string.Empty))//reklam
				Application.OpenURL("market://details?id=YOUR_APP_ID");
			
			
			
			if(GUI.Button(new Rect((buyukluk/8)*3,yukseklik-(buyukluk/4),(buyukluk/4),buyukluk/4),scoretexture))
			{
				// Submits the same total shown on screen, then opens the board.
				GoogleGPGS.Instance().SubmitScore("YOUR_LEADERBOARD_ID", kacaltin + (sonz - ilkz));
				GoogleGPGS.Instance().ShowLeaderboard("YOUR_LEADERBOARD_ID");
			}
			
			
			
			
			
			
			if(GUI.Button(new Rect(0,yukseklik-(buyukluk/4),buyukluk/4,buyukluk/4),menubutton))
				
				Application.LoadLevel ("Menu");
			
			
			//menuye gidecek button
		}
		
		
	}
	/// <summary>
	/// The coin count is read each frame from magnetobject's x scale, truncated to int.
	/// </summary>
	public void altinfonksiyon()
	{
		kacaltin = (int)magnetobject.transform.localScale.x;
		
	}
	
	/// <summary>
	/// Flips the stored flag, so an ad is shown when it reads 0 and skipped on the next end screen.
	/// </summary>
	public void reklamgoster()
	{
		if(PlayerPrefs.GetInt("reklam") == 0)
		{
			AdmobAd.Instance().ShowInterstitialAd();
			PlayerPrefs.SetInt("reklam",1);
			PlayerPrefs.Flush();
		}
		else
		{
			PlayerPrefs.SetInt("reklam",0);
			PlayerPrefs.Flush();
		}
		
		
		
		
	}
	/// <summary>
	/// GetNextAnimatorStateInfo only reports a state during a transition, so the jump flag clears
	/// when the animator starts moving back to sprint.
	/// </summary>
	public void ziplamafonksiyon()
	{
		if (ziplamami == true)
		{
			if(anim.GetNextAnimatorStateInfo(0).nameHash == runHash)
			{
				ziplamami= false;
			}
		}
	}
}
