/*
 * Runs the player of an endless runner. Each frame it moves the object forward at oyunhizi, steers
 * it sideways by device tilt, jumps on Space or an upward swipe, and spawns road pieces and random
 * obstacles ahead of it. Trigger contacts either give an item (magnet, dynamite, missile, slow
 * motion) or end the run by setting kazami, after which Update only brakes the camera. Wait
 * applies the held item after a short delay, and canCallFunction keeps a second Wait from starting
 * while one runs. OnGUI shows the coins and held item during play, then draws the game-over screen
 * and saves coins and high score once oyunhizi reaches zero.
 */
using UnityEngine;

using System.Collections;


public class hareket4 : MonoBehaviour

{

	public GameObject zombi;

	public Animator anim;

	public int jumpHash = 0;

	public int fireHash = 0;

	public int dieHash = 0;

		public int runHash = 0;

	public int sprintHash = 0;

	int highscore = 0;
	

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
	/// Set to 1 once the new high score is written, so OnGUI writes it only once per game over.
	/// </summary>
	int bikere=0;

	int altinkaydedildimi=0;

	/// <summary>
	/// Counts speed increases so that oyunhizifonksiyon stops adding after five.
	/// </summary>
	int oyunhiziartisi = 0;

	int magnetvarmi = 0;

	/// <summary>
	/// 1 while an item icon (hangiTexture) should be drawn; Wait clears it.
	/// </summary>
	int biseyvarmi = 0;

	Texture hangiTexture;

	/// <summary>
	/// Start height of the current swipe. It is set to double.MaxValue after a swipe jump so the
	/// same swipe cannot jump again.
	/// </summary>
	double baslangic;


	/// <summary>
	/// Start height of the touch, kept unchanged so a release near it counts as a tap.
	/// </summary>
	double baslangicates;

	double bitis;

	bool canCallFunction = true;

	double yolnoktasi = 0;

	double sonrakiyol = 81;

	double engelnoktasi = 0;

	/// <summary>
	/// Forward speed in units per second. It starts at 8 and reaches at most 10.5 after five 0.5
	/// steps. After death it falls to 0, which shows the game-over screen.
	/// </summary>
	double oyunhizi = 8;

	/// <summary>
	/// Random.Range(0,66) with ints never returns 66, so indices 0 to 65 are drawn and every slot
	/// must be filled.
	/// </summary>
	public GameObject[] engeller = new GameObject[66];

	public GameObject duzyol;

	double zombiyposition;

	/// <summary>
	/// True once a fatal collision happens; Update then stops all player control.
	/// </summary>
	bool kazami = false;

	/// <summary>
	/// True from a jump until ziplamafonksiyon sees the animator heading back to sprint; barrier
	/// hits are survived while it is set.
	/// </summary>
	bool ziplamami =false;

	float ziplamasayi;

	public GameObject magnetobject;

	public Texture altintexture;

	public GUISkin guiSkin;

	/// <summary>
	/// Held item: 0 none, 1 dynamite, 2 missile, 3 slow motion, as set in OnTriggerEnter.
	/// </summary>
	int silah=0;

	public GameObject fuze;

	int kacaltin = 0;

	/// <summary>
	/// Start z; the metres shown at game over are sonz minus ilkz.
	/// </summary>
	int ilkz=0;

	int sonz=0;

	bool gerisayim=true;
		

	

	/// <summary>
	/// Time.timeScale is global and outlives a scene reload, so a run restarted during slow motion
	/// would otherwise begin at 0.2.
	/// </summary>
	public void Start()

	{

		Time.timeScale = 1f;

		//Grab a reference to the walker's Animator component.

		anim = zombi.GetComponent<Animator>();

		// This is a full-path state hash, which ziplamafonksiyon compares against nameHash.
		runHash = Animator.StringToHash("Base Layer.sprint");

		jumpHash = Animator.StringToHash("jump");

		sprintHash = Animator.StringToHash("sprint");

		fireHash = Animator.StringToHash("R2L_swipe");

		dieHash = Animator.StringToHash("die");

		yolnoktasi = transform.position.z;

		zombiyposition = transform.position.y;

		// Speed rises every 30 seconds; after five steps, at 150 seconds, the calls change
		// nothing.
		InvokeRepeating("oyunhizifonksiyon",30,30);

		ilkz = (int)transform.position.z;

			if(PreviewLabs.PlayerPrefs.HasKey("highscore"))
				highscore = PreviewLabs.PlayerPrefs.GetInt("highscore");

	}

	

	public void FixedUpdate()

	{

	}

	

	public void Update()

	{
				if(kazami==false)
				{
		// Runs before input, so a jump flag left from the last jump is cleared first.
		ziplamafonksiyon();

		altinfonksiyon();

		// The road piece is spawned at sonrakiyol, which starts 81 ahead of the start z; each
		// spawn moves both markers on by 40.5, so a new piece appears every 40.5 units of travel,
		// always 81 ahead of the spawn point.
		if(transform.position.z>yolnoktasi)
		{
			Instantiate(duzyol,new Vector3(0,0,(float)sonrakiyol),Quaternion.identity);
			yolnoktasi = yolnoktasi+40.5f;
			sonrakiyol = sonrakiyol+40.5f;
		}

		// engelnoktasi starts at 0, not at the player's z, so on the first frames obstacles are
		// spawned every frame until it passes the player; after that one obstacle every 10 units,
		// placed 20 ahead.
		if(transform.position.z>engelnoktasi)
		{
			Instantiate(engeller[Random.Range(0,66)],new Vector3(0,0,(float)(engelnoktasi+20)),Quaternion.identity);
			engelnoktasi = engelnoktasi+10;
		}

		//If the jump button is pressed then jump.

		if(Input.GetKeyDown(KeyCode.Space))

		{
			// Space both jumps and, if no Wait is running, starts one, which uses any held item
			// after 0.3 s.
			anim.SetTrigger(jumpHash);	
			ziplamaObject.audio.Play();
			ziplamami = true;
			if(canCallFunction==true)
			StartCoroutine(Wait(0.3f));
		}

		if(Input.touchCount>0)

		{

			for(int i =0; i <Input.touchCount; i++)

			{

				Touch touch = Input.touches[i];

								if(touch.phase == TouchPhase.Began)

								{

										baslangicates = touch.position.y;

										baslangic = touch.position.y;

								}

				

								if(touch.phase == TouchPhase.Moved)

								{

										bitis = touch.position.y;
										// A swipe counts as a jump once the finger has moved up
										// more than one twentieth of the screen height since touch
										// began, e.g. 96 pixels on a 1920-pixel-high screen. The
										// start point is then put out of reach, so a swipe jumps once.
										if(bitis-baslangic>Screen.height/20)
										{
											anim.SetTrigger(jumpHash);	
											ziplamaObject.audio.Play();
											ziplamami = true;
											baslangic = double.MaxValue;
										}

								}
				

								if(touch.phase == TouchPhase.Ended)

								{

										// A release within 10 pixels vertically of the start point
										// is a tap. It fires the held item, but the dynamite
										// animation and sound play only for item 1.
										if(touch.position.y-baslangicates<10 && touch.position.y-baslangicates>-10)
										{	
										if(silah!=0)
										{	

										if(silah==1)
										{
											anim.SetTrigger(fireHash);
											atessesi.audio.Play();

										}
										if(canCallFunction==true)
										StartCoroutine(Wait(0.3f));
											}
										}

								}

			}

		}

					
		Vector3 acceleration = Vector3.zero;

		// The tilt axes are remapped. The device x axis drives sideways motion: tilt x 0.5 gives
		// acceleration.z -0.5 and a move of +4 units per second in x.
		acceleration.x = -Input.acceleration.y;

		acceleration.z = -Input.acceleration.x;

		acceleration.y = -Input.acceleration.z;

		if(ziplamami==true)
		{

		// Past the left edge (-1.45) only tilt that moves right is applied, and past the right
		// edge (0.68) only tilt that moves left. One frame's step can still overshoot the edge.
		if(transform.position.x<-1.45f)
		{
			if(acceleration.z <0) 
			{
			transform.Translate(acceleration.z*Time.deltaTime*-8,0,0*Time.deltaTime,Space.World);
			}
			
		}
		else if(transform.position.x>0.68f)
		{
		
			if(acceleration.z >0) 
			{
			transform.Translate(acceleration.z*Time.deltaTime*-8,0,0*Time.deltaTime,Space.World);
			}
			
		}
		else
			transform.Translate(acceleration.z*Time.deltaTime*-8,0,0*Time.deltaTime,Space.World);
					
		}
			else

			{

		if(transform.position.x<-1.45f)
		{
			if(acceleration.z <0) 
			{
			transform.Translate(acceleration.z*Time.deltaTime*-8,0,0*Time.deltaTime,Space.World);
			}
			
		}
		else if(transform.position.x>0.68f)
		{
		
			if(acceleration.z >0) 
			{
			transform.Translate(acceleration.z*Time.deltaTime*-8,0,0*Time.deltaTime,Space.World);
			}
			
		}
		else
			transform.Translate(acceleration.z*Time.deltaTime*-8,0,0*Time.deltaTime,Space.World);

			}

		transform.Translate(0,0,(float)(oyunhizi*Time.deltaTime),Space.World);

				}
				else
				{
					// After death the speed drops 0.1 per frame, so from 8 it takes about 80
					// frames. The camera glides on meanwhile, and a value that goes below zero is
					// set to 0 on the next frame.
					if(oyunhizi>0)
					{
						oyunhizi = oyunhizi - 0.1f;
						kamera.transform.Translate(0, 0, (float)(oyunhizi*Time.deltaTime), Space.World);
					}
					else
					{
						oyunhizi=0;
					}
				}

	}


	public void OnTriggerEnter(Collider col)

	{

		// Pickups are told apart by GameObject name only.
		if(col.gameObject.name == "magnet")
		{


			// The magnet lasts 10 seconds from the last one taken; magnetfonksiyon cancels its
			// own repeat, so it runs once.
			CancelInvoke("magnetfonksiyon");
			InvokeRepeating("magnetfonksiyon",10,10);

			// The magnet is shown by a z scale of 1 and hidden by 0. The x scale of the same
			// object is read as the coin count in altinfonksiyon.
			Vector3 scale = magnetobject.transform.localScale;
			scale.z=1;
			magnetobject.transform.localScale = scale;
			magnetvarmi=1;
		}

		else if(col.gameObject.name == "dinamit")

		{
			// A new item replaces any held one.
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

		else if(col.gameObject.name == "barier")

		{



			if(ziplamami==false)
			{

				// Records the end z for the distance score, and CancelInvoke stops further speed
				// increases.
				sonz = (int)transform.position.z;
				kazami = true;

				anim.SetTrigger(dieHash);	
				carpismaObject.audio.Play();
				
				CancelInvoke("oyunhizifonksiyon");

			}
		}


		else if(col.gameObject.name != "yesiltas" && col.gameObject.name != "altin" &&  col.gameObject.name != "balkabagi(Clone)" )
		{
				sonz = (int)transform.position.z;
				kazami = true;

				anim.SetTrigger(dieHash);	
				carpismaObject.audio.Play();
				
				CancelInvoke("oyunhizifonksiyon");

		}
	}


	/// <summary>
	/// canCallFunction is cleared before the first yield, so it is false as soon as StartCoroutine
	/// returns.
	/// </summary>
	public IEnumerator Wait (float time) 
	{
		canCallFunction = false;
		
		Debug.Log("time started");
		
		yield return new WaitForSeconds(time);
			
		biseyvarmi=0;
			// Runs after the 0.3 second delay, so the weapon in hand at that moment is the one
			// used. silah is cleared before the slow motion, so a pickup taken meanwhile is kept.
			int kullanilan = silah;
			silah=0;
			if(kullanilan==1)
			{
			Instantiate (balkabagi, new Vector3(zombieli.transform.position.x, zombieli.transform.position.y+0.1f, zombieli.transform.position.z), Quaternion.identity);
			
			}
			else if(kullanilan==2)
			{

			Instantiate (fuze, new Vector3(-0.3818618f, 13.76641f, transform.position.z+20), Quaternion.identity);

			}
			else if(kullanilan==3)
			{
			// WaitForSeconds uses scaled time, so at 0.2 this one second lasts about five real
			// seconds. Pitch goes back up by the same 0.6 it was lowered, so speed-up pitch
			// changes made in the meantime are kept.
			Time.timeScale = 0.2f;
			muzik.audio.pitch =  muzik.audio.pitch - 0.6f;
			yield return new WaitForSeconds(1);
			Time.timeScale = 1f;
			muzik.audio.pitch =  muzik.audio.pitch + 0.6f;




			}
		
		Debug.Log("time ended");
		canCallFunction = true;
	}


	public void magnetfonksiyon()
	{
		
		Vector3 scale = magnetobject.transform.localScale;
		scale.z=0;
		magnetobject.transform.localScale = scale;
		magnetvarmi=0;
		CancelInvoke("magnetfonksiyon");
	}

	/// <summary>
	/// Five calls take the speed from 8 to 10.5 and raise the pitch by 0.05 in total.
	/// </summary>
	public void oyunhizifonksiyon()
	{

		if(oyunhiziartisi<5)
		{
			oyunhizi = oyunhizi+ 0.5f;
			muzik.audio.pitch =  muzik.audio.pitch + 0.01f;
			oyunhiziartisi = oyunhiziartisi + 1;
		}

	}

	public void OnGUI()
	{
		GUI.skin = guiSkin;
		var width =Screen.width;
			var height= Screen.height;
		// The speed only reaches zero after death, so this branch is the game-over screen.
		if(oyunhizi<=0)
		{
			GUI.Box(new Rect (0,0,width,height),""); 
			// OnGUI runs many times per frame, so altinkaydedildimi and bikere make the coin save,
			// the ad and the high-score save happen once per game over.
			if(altinkaydedildimi==0)
			{
				if(PreviewLabs.PlayerPrefs.HasKey("kacaltin"))
				{
					// Coins add to a running total kept across runs.
					PreviewLabs.PlayerPrefs.SetInt("kacaltin",PreviewLabs.PlayerPrefs.GetInt("kacaltin") + kacaltin);
					PreviewLabs.PlayerPrefs.Flush();
				}
				else
				{
					PreviewLabs.PlayerPrefs.SetInt("kacaltin",kacaltin);
					PreviewLabs.PlayerPrefs.Flush();
				}

				reklamgoster();

				altinkaydedildimi=1;

			}

			GUI.Label(new Rect(10,10,width/8,width/8),altintexture);

			// The score is coins plus metres: 12 coins over 350 m shows "12 + 350m = 362".
			GUI.Label(new Rect(15+width/8,10,width/8*7,width/8),kacaltin+" + "+ (sonz-ilkz) + "m = " + (kacaltin+(sonz-ilkz)) );


			// highscore is only loaded in Start, so this label keeps showing after the new score
			// is saved.
			if((kacaltin+(sonz-ilkz))>highscore)
			{
				GUI.Label(new Rect(width/3*2,width/8+20,width/3,width/3),highscoretexture);

				if(bikere==0)
				{
					PreviewLabs.PlayerPrefs.SetInt("highscore",kacaltin+(sonz-ilkz));	
					PreviewLabs.PlayerPrefs.Flush();
					bikere=1;
				}

			}

			if (GUI.Button (new Rect (width/4*3,height-width/4,width/4,width/4), playbutton)) {

				Application.LoadLevel(Application.loadedLevelName);
				
			}
			if (GUI.Button (new Rect (0,height/3,width,height/3), "")) {

				Application.OpenURL("market://details?id=com.example.runner");
				
			}

			if (GUI.Button (new Rect (width/8*3,height-width/4,width/4,width/4), scoretexture)) {

				// Submits the run's score, then opens the leaderboard.
				GoogleGPGS.Instance().SubmitScore("YOUR_LEADERBOARD_ID", kacaltin+(sonz-ilkz)); 
				GoogleGPGS.Instance().ShowLeaderboard("YOUR_LEADERBOARD_ID"); 
			}

			if (GUI.Button (new Rect (0,height-width/4,width/4,width/4), menubutton)) {
				
				Application.LoadLevel("Menu");
				
			}


		}
		else
		{
			GUI.Label(new Rect(10,10,width/8,width/8),altintexture);

			GUI.Label(new Rect(15+width/8,10,width/3,width/8),kacaltin.ToString() );


			if(magnetvarmi==1)
				GUI.Label(new Rect(width/4*2,0,width/4,width/4),magnetTexture);

			if(biseyvarmi==1)
				GUI.Label(new Rect(width/4*3,0,width/4,width/4),hangiTexture);
		}

	}

	public void altinfonksiyon()
	{
		// Casting truncates the scale, so 4.9 counts as 4 coins.
		kacaltin = (int)magnetobject.transform.localScale.x;
	}

	/// <summary>
	/// The stored flag flips on each call, so the interstitial ad shows on every other game over.
	/// </summary>
	public void reklamgoster()
	{
		
		if(PreviewLabs.PlayerPrefs.GetInt("reklam")==0)
		{
		AdmobAd.Instance().ShowInterstitialAd();
			PreviewLabs.PlayerPrefs.SetInt("reklam",1);	
			PreviewLabs.PlayerPrefs.Flush();
		}
		else
		{
			PreviewLabs.PlayerPrefs.SetInt("reklam",0);	
			PreviewLabs.PlayerPrefs.Flush();
		}

	}




	/// <summary>
	/// The next state is the target of the current transition, so the flag clears as soon as the
	/// jump starts blending back into sprint.
	/// </summary>
	public void ziplamafonksiyon()

	{
		if(ziplamami==true)
		{
					
			if(anim.GetNextAnimatorStateInfo(0).nameHash == runHash)
				ziplamami = false;
		}
	}




}
