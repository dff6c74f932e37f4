/*
 * Drives the menu scene. Each frame the camera eases toward the spot in kamerayerleri picked by
 * kamerayeri. The first touch is raycast against named colliders to switch characters, buy them
 * with stored gold, rate, play the shown character's hurt animation or start a level. Start resets
 * the ad flag, marks the first launch, loads gold and unlocked characters and logs in to the
 * leaderboard. Starting a run moves the camera to spot 6, shows a banner and loads a level 6 s
 * later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class menuhareket : MonoBehaviour {
	
	public GUISkin menuSkin;
	
	public Camera kamera;
	
	
	public Texture scoretexture;
	
	
	public Texture altintexture;
	
	int kacaltin;
	
	
	
	private double kameranerde=0;
	
	private int dokunuldumu = 0;
	
	
	private Animator anim1;
	private Animator anim2;
	private Animator anim3;
	private Animator anim4;
	private Animator anim5;
	
	
	
	public GameObject dollar2;
	public GameObject dollar3;
	public GameObject dollar4;
	public GameObject dollar5;
	public GameObject run2;
	public GameObject run3;
	public GameObject run4;
	public GameObject run5;
	
	/// <summary>
	/// Camera spot when run was pressed; Wait uses it as the level name.
	/// </summary>
	private int hangibolum;
	
	public GameObject hurtobject;
	
	/// <summary>
	/// Spot 0 is the opening view, 1 to 5 match hangizombi's characters, and 6 is used while a
	/// level loads.
	/// </summary>
	public GameObject[] kamerayerleri = new GameObject[7]; 
	
	public int hurtHash;
	
	public GameObject zombi1;
	public GameObject zombi2;
	public GameObject zombi3;
	public GameObject zombi4;
	public GameObject zombi5;
	/// <summary>
	/// Shown character, kept between 1 and 5.
	/// </summary>
	private int hangizombi=1;
	
	
	private int kamerayeri = 0;
	

	
	/// <summary>
	/// True only when no ilkgiris key existed, i.e. on the first launch.
	/// </summary>
	private bool ilkgirismi;
	

	// Use this for initialization
	void Start () {

		// Setting the flag to 1 means the next end screen skips its ad.
		PreviewLabs.PlayerPrefs.SetInt("reklam", 1);
		PreviewLabs.PlayerPrefs.Flush();

		Time.timeScale = 1;
		anim1 = zombi1.GetComponent<Animator>();
		anim2 = zombi2.GetComponent<Animator>();
		anim3 = zombi3.GetComponent<Animator>();
		anim4 = zombi4.GetComponent<Animator>();
		anim5 = zombi5.GetComponent<Animator>();
		hurtHash = Animator.StringToHash("hurt");
		
		if (!PreviewLabs.PlayerPrefs.HasKey("ilkgiris"))
		{
			
			ilkgirismi=true;
			
			PreviewLabs.PlayerPrefs.SetInt("ilkgiris", 1);
			PreviewLabs.PlayerPrefs.Flush();
		}
		
		
		
		
		
		if (PreviewLabs.PlayerPrefs.HasKey("kacaltin"))
		{
			
			kacaltin=PreviewLabs.PlayerPrefs.GetInt("kacaltin");
		}
		// An owned character hides its price object and shows its run object.
		if (PreviewLabs.PlayerPrefs.HasKey("oyuncu2"))
		{
			
			
			dollar2.active=false;
			run2.active=true;
			
		}
		if (PreviewLabs.PlayerPrefs.HasKey("oyuncu3"))
		{
			
			
			dollar3.active=false;
			run3.active=true;
			
		}
		if (PreviewLabs.PlayerPrefs.HasKey("oyuncu4"))
		{
			
			
			dollar4.active=false;
			run4.active=true;
			
		}
		if (PreviewLabs.PlayerPrefs.HasKey("oyuncu5"))
		{
			
			
			dollar5.active=false;
			run5.active=true;
			
		}
		

		GoogleGPGS.Instance().Login();
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// Moves a Time.deltaTime * 2 share of the remaining distance each frame, e.g. 1/30 at 60
		// fps, so the camera eases in.
		kamera.transform.position = Vector3.Lerp(kamera.transform.position, kamerayerleri[kamerayeri].transform.position, Time.deltaTime * 2);
		
		if(Input.touchCount>0)
		{
			// dokunuldumu makes a held touch act once; it clears only when every finger is lifted.
			// While a level loads, the camera is bound for spot 6 and touches do nothing.
			if(dokunuldumu==0 && kamerayeri!=6)
			{
				
				RaycastHit hit = new RaycastHit();
				
				
				Vector3 screenPoint;
				
				
				// Only the first touch is tested.
				screenPoint=new Vector3(Input.GetTouch(0).position.x,Input.GetTouch(0).position.y,0);
				
				Ray ray  = kamera.ScreenPointToRay (screenPoint);
				
				if(Physics.Raycast(ray,out hit,3000))
				{
					
					if(hit.collider.gameObject.name=="sagok")
					{
						// Switching character moves the camera spot with it, keeping kamerayeri
						// equal to hangizombi.
						if(hangizombi<5)
						{
							
							hangizombi = hangizombi+1;
							
							kameranerde=kameranerde+5;
							
							
							kamerayeri = kamerayeri+1;
						}
					}
					else if(hit.collider.gameObject.name=="solok")
					{
						if(hangizombi>1)
						{
							hangizombi = hangizombi-1;
							
							kameranerde=kameranerde-5;
							
							
							kamerayeri = kamerayeri-1;
						}
						else
						{
							// Going left from the first character returns to the opening view.
							kamerayeri=0;
						}
						
					}
					else if(hit.collider.gameObject.name=="play")
					{
						
						kamerayeri=1;
						
					}
					
					else if(hit.collider.gameObject.name=="dollar")
					{
						
						// Prices by spot: 2000, 4000, 8000, 9000. Gold is checked first, and the
						// stored and local totals drop together.
						if(kamerayeri==2)
						{
							
							
							if(kacaltin>=2000)
							{
								
								
								PreviewLabs.PlayerPrefs.SetInt("oyuncu2", 1);
								PreviewLabs.PlayerPrefs.SetInt("kacaltin", kacaltin-2000);
								PreviewLabs.PlayerPrefs.Flush();
								kacaltin=kacaltin-2000;
								dollar2.active=false;
								run2.active=true;
								
							}
						}
						else if(kamerayeri==3)
						{
							
							
							
							if(kacaltin>=4000)
							{
								
								
								
								PreviewLabs.PlayerPrefs.SetInt("oyuncu3", 1);
								PreviewLabs.PlayerPrefs.SetInt("kacaltin", kacaltin-4000);
								PreviewLabs.PlayerPrefs.Flush();
								kacaltin=kacaltin-4000;
								dollar3.active=false;
								run3.active=true;
							}
							
							
						}
						else if(kamerayeri==4)
						{
							
							
							
							if(kacaltin>=8000)
							{
								
								
								
								
								PreviewLabs.PlayerPrefs.SetInt("oyuncu4", 1);
								PreviewLabs.PlayerPrefs.SetInt("kacaltin", kacaltin-8000);
								PreviewLabs.PlayerPrefs.Flush();
								kacaltin=kacaltin-8000;
								dollar4.active=false;
								run4.active=true;
							}
							
							
							
						}
						else if(kamerayeri==5)
						{
							
							
							
							
							if(kacaltin>=9000)
							{
								
								
								
								
								PreviewLabs.PlayerPrefs.SetInt("oyuncu5", 1);
								PreviewLabs.PlayerPrefs.SetInt("kacaltin", kacaltin-9000);
								PreviewLabs.PlayerPrefs.Flush();
								kacaltin=kacaltin-9000;
								dollar5.active=false;
								run5.active=true;
							}
							
							
						}
						
					}
					else if(hit.collider.gameObject.name=="rate")
					{
						
						Application.OpenURL("market://details?id=com.example.game");

					}
					
					else if(hit.collider.gameObject.name=="runclick")
					{
						// Spot 6 also blocks further touches until the level loads.
						hangibolum=kamerayeri;
						kamerayeri=6;
						
						
						AdmobAd.Instance().ShowBannerAd();
						
						StartCoroutine(Wait(6));
						
						
						
						
					}
					
					else if(hit.collider.gameObject.name=="zombikupu")
					{
						hurtobject.audio.Play();
						
						// Only the shown character's animator gets the hurt trigger.
						if(hangizombi==1)
						{
							anim1.SetTrigger(hurtHash);
						}
						else if(hangizombi==2)
						{
							anim2.SetTrigger(hurtHash);
						}
						else if(hangizombi==3)
						{
							anim3.SetTrigger(hurtHash);
						}
						else if(hangizombi==4)
						{
							anim4.SetTrigger(hurtHash);
						}
						else if(hangizombi==5)
						{
							anim5.SetTrigger(hurtHash);
						}
						
						
						
					}
					
					
					// Set only when the ray hits something, so a touch on empty space keeps being
					// tested each frame.
					dokunuldumu=1;
				}
			}
		}
		else dokunuldumu=0;
		
	}
	
	
	
	void OnGUI()
	{
		
		
		GUI.skin = menuSkin;
		
		int w = Screen.width;
		int h = Screen.height;
		
		GUI.Label(new Rect(10,10,w/8,w/8),altintexture);
		GUI.Label(new Rect(15+w/8,10,w/3,w/8),kacaltin.ToString());

		
		if(GUI.Button(new Rect(w/4*3,0,w/4,w/4),scoretexture))
		{
			
			// Submits the stored high score.
			GoogleGPGS.Instance().SubmitScore( "YOUR_LEADERBOARD_ID", PreviewLabs.PlayerPrefs.GetInt("highscore"));  
			GoogleGPGS.Instance().ShowLeaderboard ("YOUR_LEADERBOARD_ID");
			
		}
		
	}
	
	
	public IEnumerator Wait(float time){
		
		
		yield return new WaitForSeconds(time);
		
		// ilkgirismi stays true for this menu session, so any run started from it loads level "6";
		// otherwise the spot number is the level name, e.g. spot 3 loads "3".
		if(ilkgirismi)
		{
			
			Application.LoadLevel("6");
		}
		else
		{
			Application.LoadLevel(hangibolum.ToString());
			
			
		}			
		
	}
}
