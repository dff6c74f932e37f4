/*
 * Runs the player of a tutorial level. While the run lasts, Update moves it forward at oyunhizi,
 * steers it by accelerometer tilt inside x bounds, plays a jump arc on Space or an upward swipe,
 * spawns road ahead and steps the hint from right to left to up to tap. OnTriggerEnter stores a
 * picked-up item in silah or ends the run. Update then slows to a stop, and once oyunhizi reaches
 * 0, OnGUI saves gold and high score and shows the end buttons. The Wait coroutine uses items, and
 * gold is read each frame from magnetobject's x scale.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class howtoscript : MonoBehaviour {
	public GameObject zombi;
	public Animator anim;
	/// <summary>
	/// Start overwrites these with hashes of the animator parameter names, so Inspector values are
	/// lost.
	/// </summary>
	public int jumpHash;
	public int fireHash;
	public int dieHash;
	public int sprintHash;
	
	public Texture tapscreen;
	public Texture rightscreen;
	public Texture leftscreen;
	public Texture upscreen;
	private int highscore = 0;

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
	
	/// <summary>
	/// Set to 1 after the first high score write, so the save happens once per run and not once per
	/// OnGUI call.
	/// </summary>
	private int bikere = 0;
	/// <summary>
	/// Becomes 1 after the run's gold is added to the stored total and the ad toggle runs; without
	/// it both would repeat every GUI frame.
	/// </summary>
	private int altinkaydedildimi = 0;
	/// <summary>
	/// Counts speed-ups; oyunhizifonksiyon stops adding after 5.
	/// </summary>
	private int oyunhiziartisi = 0;
	private int magnetvarmi = 0;
	/// <summary>
	/// 1 while a picked-up item icon is drawn; Wait clears it.
	/// </summary>
	private int biseyvarmi = 0;
	private Texture hangiTexture;
	/// <summary>
	/// Touch start heights: baslangic is used for swipe-up jumps and baslangicates for tap
	/// detection.
	/// </summary>
	private double baslangic = 0;
	private double baslangicates = 0;
	private double bitis=0;
	/// <summary>
	/// False while a Wait coroutine runs, so a second Space press or tap does not start another
	/// one.
	/// </summary>
	bool canCallFunction = true;
	
	/// <summary>
	/// Road spawning: when z passes yolnoktasi, a piece goes at sonrakiyol and both move 40.5 on.
	/// From z 0 the first piece lands at 81 and the next threshold is 40.5, keeping road about 81
	/// units ahead.
	/// </summary>
	private double yolnoktasi;
	private double sonrakiyol = 81;
	private double engelnoktasi;
	
	
	/// <summary>
	/// Forward speed in units per second: 8 at start, plus 0.5 every 30 s up to 5 times, so at most
	/// 10.5.
	/// </summary>
	private double oyunhizi = 8;
	
	public GameObject[] engeller = new GameObject[2];
	
	public GameObject duzyol;
	
	
	private double zombiyposition;
	/// <summary>
	/// True after a crash; input and player movement stop, and Update only slows the camera.
	/// </summary>
	private bool kazami = false;
	private bool ziplamami = false;
	/// <summary>
	/// Jump angle in degrees, raised by 5 each frame. Past 180 the jump ends, so a jump lasts 37
	/// frames however long they take.
	/// </summary>
	private float ziplamasayi = 0;
	public GameObject magnetobject;
	
	public Texture altintexture;
	
	public GUISkin guiSkin = null;
	
	/// <summary>
	/// Held item set by OnTriggerEnter: 1 dinamit, 2 fuze, 3 time, 0 none.
	/// </summary>
	private int silah = 0;
	
	Texture howtotexture;
	
	public GameObject fuze;
	
	int kacaltin;
	/// <summary>
	/// ilkz and sonz are the start and crash z; their difference is the distance shown as metres.
	/// </summary>
	int ilkz;
	int sonz;
	
	private bool gerisayim = true;
	int howtokac = 0;
	
	private bool siradakimi;
	
	private bool bitebilir;
	
	


	// Use this for initialization
	void Start () {
		howtotexture = rightscreen;
		// Time.timeScale is global and survives a level load, so it is reset here in case a run
		// ended during slow motion.
		Time.timeScale = 1;
		anim = zombi.GetComponent<Animator>();
		jumpHash = Animator.StringToHash("jump");
		sprintHash = Animator.StringToHash("sprint");
		fireHash = Animator.StringToHash("R2L_swipe");
		dieHash = Animator.StringToHash("die");
		yolnoktasi = transform.position.z;
		zombiyposition = transform.position.y;
		// First speed-up after 30 s, then every 30 s until a crash cancels it.
		InvokeRepeating("oyunhizifonksiyon",30,30);
		ilkz = (int)transform.position.z;

		
		if (PreviewLabs.PlayerPrefs.HasKey("highscore"))
		{
			highscore=PreviewLabs.PlayerPrefs.GetInt("highscore");
		}
	}



	void FixedUpdate() {
	}
	

	void Update () {
		if(kazami==false)
		{

			// Tutorial steps: moving right past x 0.2, left past -0.9, then jumping above y 0.1
			// advances the hint.
			if(howtotexture==rightscreen)
			{
				if(transform.position.x > 0.2f)
				{
					siradakimi=true;
					howtotexture=leftscreen;
				}
			}
			else if(howtotexture==leftscreen)
			{
				if(transform.position.x < -0.9f)
				{
					siradakimi=true;
					howtotexture=upscreen;
				}
				
			}
			else if(howtotexture==upscreen)
			{
				if(transform.position.y > 0.1f)
				{
					siradakimi=true;
					howtotexture=tapscreen;


					// Spawns engeller[1] at x 0 and y 0, 10 units ahead of the player.
					Instantiate(engeller[1],new Vector3(0,0,transform.position.z+10),Quaternion.identity);
				}
			}

			altinfonksiyon();
			if(transform.position.z>yolnoktasi)
			{
				Instantiate(duzyol,new Vector3(0,0,(float)sonrakiyol),Quaternion.identity);
				
				yolnoktasi=yolnoktasi+40.5f;
				
				sonrakiyol=sonrakiyol+40.5f;
			}


			// Space jumps and also starts Wait, which uses any held item after 0.3 s.
			if(Input.GetKeyDown(KeyCode.Space))
			{

				anim.SetTrigger(jumpHash);

				ziplamaObject.audio.Play();
				ziplamami = true;
				if(canCallFunction){
					StartCoroutine(Wait(0.3f));
				}

			}	
			
			
			if(Input.touchCount>0)
			{
				for (int i = 0; i < Input.touchCount; i++) {
					Touch touch = Input.touches [i];
					if(touch.phase==TouchPhase.Began)
					{
						baslangicates=touch.position.y;

						baslangic=touch.position.y;
						
					}
					
					
					if(touch.phase==TouchPhase.Moved)
					{
						
						// An upward drag longer than a twentieth of the screen height jumps; on a
						// 1920 px screen that is 96 px.
						if(touch.position.y-baslangic>(Screen.height/20))
						{
							anim.SetTrigger(jumpHash);

							ziplamaObject.audio.Play();
							ziplamami = true;
							// A huge start value makes the difference hugely negative, so the same
							// drag cannot jump again.
							baslangic = double.MaxValue;

							
						}
					}
					
					
					if(touch.phase==TouchPhase.Ended)
					{
						// A tap is a touch ending within 10 px of its start height; horizontal
						// movement is ignored.
						if(touch.position.y-baslangicates<10)
						{
							
							if(touch.position.y-baslangicates>-10)
							{

								if(silah!=0)
								{
									if(silah==1)
									{
										
										anim.SetTrigger(fireHash);
										
										
										atessesi.audio.Play();
										
										
										// Loads level "1" after 3 s.
										StartCoroutine(bitir());

									}

									if(canCallFunction){

										StartCoroutine(Wait(0.3f));
									}
								
								}

							}
							
						}
						
					}
				}
				
				
				
			}
			
			
			
			Vector3 tilt = Vector3.zero;
			
			tilt.x = -Input.acceleration.y;
			
			// Only tilt.z is used: x moves at 5 times acceleration.x per second.
			tilt.z = -Input.acceleration.x;
			
			tilt.y = -Input.acceleration.z;
			
			
			if(ziplamami)
			{
				// Vertical speed is cos of the jump angle, so the player rises until 90 degrees
				// and falls after.
				transform.Translate(0f, Mathf.Cos(Mathf.Deg2Rad*ziplamasayi)*1*Time.deltaTime, 0,Space.World);
				
				
				
				// Past x -1.45 only rightward steering applies, and past 0.68 only leftward, so
				// one frame's step can overshoot.
				if(transform.position.x<-1.45f)
				{
					
					if(tilt.z<0)
					{
						transform.Translate(tilt.z*Time.deltaTime*-5, 0, 0*Time.deltaTime,Space.World);
						
					}
				}
				else if(transform.position.x>0.68f)
				{
					
					if(tilt.z>0)
					{
						transform.Translate(tilt.z*Time.deltaTime*-5, 0, 0*Time.deltaTime,Space.World);
						
					}
				}
				
				
				else
				{
					transform.Translate(tilt.z*Time.deltaTime*-5, 0, 0*Time.deltaTime,Space.World);
				}
				
				ziplamasayi=ziplamasayi+5;
				if(ziplamasayi>180)
				{
					ziplamami=false;
					ziplamasayi=0;
					// Snaps y back to the ground height stored in Start.
					transform.position = new Vector3(transform.position.x,(float)zombiyposition,transform.position.z);
				}	
			}

			else
			{
				if(transform.position.x<-1.45f)
				{
					
					if(tilt.z<0)
					{
						transform.Translate(tilt.z*Time.deltaTime*-5, 0, 0*Time.deltaTime,Space.World);
						
					}
				}
				else if(transform.position.x>0.68f)
				{
					
					if(tilt.z>0)
					{
						transform.Translate(tilt.z*Time.deltaTime*-5, 0, 0*Time.deltaTime,Space.World);
						
					}
				}
				
				
				else
				{
					transform.Translate(tilt.z*Time.deltaTime*-5, 0, 0*Time.deltaTime,Space.World);
				}
			}
			
			transform.Translate(0, 0, (float)(oyunhizi*Time.deltaTime),Space.World);
			
			
		}
		else
		{
			// After a crash the speed drops 0.1 per frame while the camera drifts on; from 8 that
			// takes about 80 frames.
			if(oyunhizi>0)
			{
				oyunhizi=oyunhizi-0.1f;
				kamera.transform.Translate(0, 0, (float)(oyunhizi*Time.deltaTime),Space.World);
			}
			else
			{
				oyunhizi=0;
				
			}
			
		}

	}





	
	/// <summary>
	/// Names are compared exactly; any other object except yesiltas, altin and balkabagi(Clone)
	/// counts as a crash.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name == "magnet")
		{
			// Scale z 1 shows the magnet; magnetfonksiyon sets it back to 0 after 10 s.
			InvokeRepeating("magnetfonksiyon",10,10);
			
			
			Vector3 temp = magnetobject.transform.localScale;
			temp.z = 1;
			magnetobject.transform.localScale = temp;
			
			magnetvarmi=1;

		}

		else if(col.gameObject.name == "dinamit")
		{
			howtotexture=tapscreen;
			silah=1;
			
			hangiTexture=dinamitTexture;
			
			biseyvarmi=1;
		}
		else if(col.gameObject.name == "fuze")
		{
			silah=2;
			hangiTexture=fuzeTexture;
			biseyvarmi=1;
		}
		else if(col.gameObject.name == "time")
		{
			silah=3;
			hangiTexture=sandglasstexture;
			biseyvarmi=1;
		}
		
		else if(col.gameObject.name != "yesiltas"&&col.gameObject.name != "altin"&&col.gameObject.name != "balkabagi(Clone)")
		{
			sonz = (int)transform.position.z;
			kazami=true;

			
			anim.SetTrigger(dieHash);
			
			carpismaObject.audio.Play();
			CancelInvoke("oyunhizifonksiyon");
		}
		
	}


	/// <summary>
	/// After the delay, uses the held item. Item 1 spawns balkabagi just above zombieli, 2 spawns
	/// fuze 20 units ahead, and 3 slows time. Clearing silah ends the item.
	/// </summary>
	public IEnumerator Wait(float time){
		canCallFunction = false;
		Debug.Log("time started");
		
		yield return new WaitForSeconds(time);
		biseyvarmi=0;
		if(silah==1)
		{
			Instantiate(balkabagi,new Vector3(zombieli.transform.position.x,zombieli.transform.position.y+0.1f,zombieli.transform.position.z),Quaternion.identity);
		}
		else if(silah==2)
		{
			Instantiate(fuze,new Vector3(-0.3818618f,13.76641f,transform.position.z+20),Quaternion.identity);
		}
		else if(silah==3)
		{

			Time.timeScale=0.2f;
			muzik.audio.pitch = muzik.audio.pitch-0.6f;
			// WaitForSeconds is scaled, so at 0.2 this lasts 5 real seconds.
			yield return new WaitForSeconds(1);
			Time.timeScale=1;

			muzik.audio.pitch = muzik.audio.pitch+0.6f;
			
			
		}
		silah=0;
		
		
		Debug.Log("time ended");
		canCallFunction = true;
	}


	public void magnetfonksiyon()
	{
		Vector3 temp = magnetobject.transform.localScale;
		temp.z = 0;
		magnetobject.transform.localScale = temp;
		magnetvarmi=0;
		CancelInvoke("magnetfonksiyon");
	}
	
	public void oyunhizifonksiyon()
	{
		if(oyunhiziartisi<5)
		{

			oyunhizi=oyunhizi+0.5f;
			muzik.audio.pitch=muzik.audio.pitch+0.01f;
			oyunhiziartisi=oyunhiziartisi+1;
		}
		
	}
	
	void OnGUI()
	{
		
		
		GUI.skin = guiSkin;
		
		int w = Screen.width;
		int h = Screen.height;
		
		
		if(oyunhizi<=0)
		{
			GUI.Box(new Rect(0,0,w,h),string.Empty);
			if(altinkaydedildimi==0)
			{
				if (PreviewLabs.PlayerPrefs.HasKey("kacaltin"))
				{
					PreviewLabs.PlayerPrefs.SetInt("kacaltin", PreviewLabs.PlayerPrefs.GetInt("kacaltin")+kacaltin);
					PreviewLabs.PlayerPrefs.Flush();
				}
				else
				{
					PreviewLabs.PlayerPrefs.SetInt("kacaltin", kacaltin);	
					PreviewLabs.PlayerPrefs.Flush();
				}	


				reklamgoster();
				
				altinkaydedildimi=1;
			}
			
			GUI.Label(new Rect(10,10,w/8,w/8),altintexture);
			// For example, 150 gold over 320 m shows "150 + 320m = 470".
			GUI.Label(new Rect(15+w/8,10,w/8*7,w/8),kacaltin.ToString()+" + "+(sonz-ilkz).ToString()+"m = "+(kacaltin+sonz-ilkz).ToString());
			
			// highscore is not updated after saving, so the label stays up for this run.
			if(kacaltin+sonz-ilkz>highscore)
			{
				GUI.Label(new Rect(w/3*2,w/8+20,w/3,w/3),highscoretexture);
				
				
				if(bikere==0)
				{
					PreviewLabs.PlayerPrefs.SetInt("highscore", (kacaltin+sonz-ilkz));
					PreviewLabs.PlayerPrefs.Flush();
					bikere=1;
				}
				
			}
		
			

			if(GUI.Button (new Rect(w/4*3,h-w/4,w/4,w/4),playbutton))
			{		
				Application.LoadLevel(Application.loadedLevelName);
			}
			if(GUI.Button (new Rect(0,h/3,w,h/3),string.Empty))
			{
				
				Application.OpenURL("market://details?id=com.example.game");

			}
			
			
			if(GUI.Button(new Rect(w/8*3,h-w/4,w/4,w/4),scoretexture))
			{
				GoogleGPGS.Instance().SubmitScore( "YOUR_LEADERBOARD_ID", kacaltin+sonz-ilkz);  
				GoogleGPGS.Instance().ShowLeaderboard ("YOUR_LEADERBOARD_ID");
				
			}
			
			
			if(GUI.Button (new Rect(0,h-w/4,w/4,w/4),menubutton))
			{
				Application.LoadLevel("Menu");			
			}
		}
		
		else
		{
			GUI.Label(new Rect(10,10,w/8,w/8),altintexture);
			GUI.Label(new Rect(15+w/8,10,w/3,w/8),kacaltin.ToString());
			
			if(magnetvarmi==1)
			{
				GUI.Label(new Rect(w/4*2,0,w/4,w/4),magnetTexture);
			}
			
			GUI.Label(new Rect(w/4,h-w/2,w/2,w/2),howtotexture);

			if(biseyvarmi==1)
			{
				GUI.Label(new Rect(w/4*2,0,w/4,w/4),hangiTexture);
			}
			
		}
		
	}
	
	
	
	
	/// <summary>
	/// Truncates the x scale to an int.
	/// </summary>
	public void altinfonksiyon()
	{
		kacaltin=(int)magnetobject.transform.localScale.x;
	}
	
	/// <summary>
	/// Alternates a stored flag and shows an ad only when it was 0. menuhareket sets it to 1, so
	/// the first end screen after the menu shows no ad and the next one does.
	/// </summary>
	public void reklamgoster()
	{

		if(PreviewLabs.PlayerPrefs.GetInt("reklam")==0)
		{
			AdmobAd.Instance().ShowInterstitialAd();

			PreviewLabs.PlayerPrefs.SetInt("reklam", 1);
			PreviewLabs.PlayerPrefs.Flush();
		}
		else
		{

			PreviewLabs.PlayerPrefs.SetInt("reklam", 0);
			PreviewLabs.PlayerPrefs.Flush();
		}

	}


	public IEnumerator bitir(){
		
		
		yield return new WaitForSeconds(3);
		Application.LoadLevel("1");
	}
}
