using UnityEngine;
using System.Collections;

[System.Serializable]
public class hareket5 : MonoBehaviour
{
	public GameObject zombi; // temel
	public Animator anim;// animasyonlama
	public int jumpHash = 0;//ziplama
	public int fireHash = 0; //ates etme blabla
	public int dieHash = 0; //gameover
	public int runHash = 0;// kosma
	public int sprintHash = 0; // dusunce
	private int highscore = 0;//varsa skor
	public GameObject ziplamaObject; // ziplama ses obje
	public GameObject atessesi; // ates ses obje
	public GameObject carpismaObject; // carpma ses obje
	public GameObject kamera; // super kamera
	public GameObject balkabagi; // dinamit obje
	public GameObject zombieli; // dinamit firlatmak icin el
	public GameObject muzik; // muzik
	public Texture dinamitTexture; // dinamit bitince gorunecek resim
	public Texture fuzeTexture; // fuze bitince gorunecek resim
	public Texture magnetTexture; // magnet biltince gorunecek resim
	public Texture arkaplan; // arkaplan resim
	public Texture scoretexture; // gofrey icin resim
	public Texture playbutton; // play icin resim
	public Texture menubutton; // menu icin resim
	public Texture highscoretexture; // highcsore icin resim
	public Texture sandglasstexture; // kum saati resim
	private int bikere; //reklamin sikliginin de ki sayac
	private int altinkaydedildimi;//reklamin sikliginin de ki sayac
	private int oyunhiziartisi = 0; // oyun hizi her sn de 0.5 artir
	private int magnetvarmi = 0;// magnet var mi 1 ise varsayilan
	private int biseyvarmi = 0; // herhangi bir power up varsa 1 ise varsayilan
	private Texture hangiTexture; // hansi power-up varsa onun uzeri aciliyor
	private double baslangic = 0; // zipla hareketi
	private double baslangicates; // atesetme hareketi
	private double bitis;
	private bool canCallFunction = true;// atesederken bekletir
	private double yolnoktasi; // ilk yol
	private double sonrakiyol = 81; // ikinci yol bu yollar surekli uretilir
	private double engelnoktasi; // 66 tane engel vardir 2 arada bir uretiliyor
	private double oyunhizi = 8; // oyun basladiginda oyun hizi
	public GameObject[] engeller = new GameObject[66]; // engeller icin
	public GameObject duzyol; // yollar icin
	private double zombiyposition; // dusmesin diye
	private bool kazami = false; // esliyecek mi
	private bool ziplamami = false;// ziplayacak mi
	private float ziplamasayi; // ziplatma ozelligi for ileri yuruduğunde etraf degistigi icin
	public GameObject magnetobject; // magent icin
	public Texture altintexture;
	public GUISkin guiSkin;
	private int silah = 0; // Esyami atacak silah
	public GameObject fuze; // fuze esyaali objesi oma time power up
	private int kacaltin = 0; // Kac altin toplamis
	private int ilkz = 0; // baslagangic mesafesi
	private int sonz = 0; // bitirme noktamiz
	private bool gerisayim = true; // aç ile 1 2 3
	public hareket5 ()
	{
		canCallFunction = true;
		oyunhizi = 8;
		gerisayim = true;
		 
	}
	// Use this for initialization
	public virtual void Start ()
	{
		Time.timeScale = 1; // zamani eski haline getir
		anim = zombi.GetComponent<Animator> (); // animator set et
		runHash = Animator.StringToHash ("Base Layer.sprint"); // kosma anim
		jumpHash = Animator.StringToHash ("jump"); // ziplama anim
		sprintHash = Animator.StringToHash ("sprint"); // sprint anim
		fireHash = Animator.StringToHash ("R2L_swipe");// ates animasyon
		dieHash = Animator.StringToHash ("die"); // olme animasyon
		yolnoktasi = transform.position.z; // 1 yol ilk baslama noktasi
		zombiyposition = transform.position.y; // dusmeyelim diye optimum y noktasi
		InvokeRepeating ("oyunhizifonksiyon", 30, 30); // oyun hizi icin timer
		ilkz = (int)transform.position.z; // ilk z
		if (PreviewLabs.PlayerPrefs.HasKey ("highscore"))
			highscore = PreviewLabs.PlayerPrefs.GetInt ("highscore"); // varsa highscore yanli en iyi altin degeri
	}

	public void FixedUpdate ()
	{
			
		
	}
	// Update is called once per frame
	public virtual void Update ()
	{
		
		if (!kazami) {//kazami degilse
			ziplamafonksiyon ();// ziplama fonksiyonu
			altinfonksiyon ();// altin toplayip kac altin kactigi
			// Each time the character passes yolnoktasi, a road piece spawns at sonrakiyol and both
			// marks move 40.5 ahead, so the road stays one piece ahead of the runner.
			if (transform.position.z > yolnoktasi) {// z si belirli bir noktada gecerse
				Instantiate (duzyol, new Vector3 (0, 0, (float)sonrakiyol), Quaternion.identity); // yol yarat
				yolnoktasi += 40.5f;//sonrakine hazirla
				sonrakiyol += 40.5f;//sonrkaine hazirla
			}
			// engelnoktasi begins at 0, so the first obstacle spawns 20 ahead of the origin, and
			// after that one spawns every 10 units of travel.
			if (transform.position.z > engelnoktasi) {//burasi engeller icin
				// Random.Range with int bounds leaves out the upper bound, so the index runs from
				// 0 to 65 and matches the 66 slots of engeller; a shorter array would throw.
				Instantiate (engeller [Random.Range (0, 66)], new Vector3 (0, 0, (float)(engelnoktasi + 20)), Quaternion.identity); // engel yarat
				engelnoktasi += 10;//sonrakine hazirla
			}
			if (Input.GetKeyDown (KeyCode.Space)) { // eger boslyua basilirsa
				anim.SetTrigger (jumpHash); // ziplamasi icin trig ver
				ziplamaObject.audio.Play (); // ziplama sesi
				ziplamami = true;
				if (canCallFunction) {
					StartCoroutine (Wait (0.3f)); // ziplama fonksiyonu
				}
				
			}
			if (Input.touchCount > 0) { //dokunma fonksiyonu
				int i = 0;
				for (; i < Input.touchCount; i++) {//dokundugun noktada hareket set
					Touch touch = Input.touches [i]; // dokunulan oyerden bilgi al
					if (touch.phase == TouchPhase.Began) { // ilklk baslangic
						baslangicates = touch.position.y; // atesi acmak icin
						baslangic = touch.position.y; // zipla icin 
					}
					if (touch.phase == TouchPhase.Moved) { // hareketi yaptiktan sonra
						// Counts as a swipe up once the finger has risen more than a twentieth of
						// the screen height since the touch began, for example 96 px on a 1920 px
						// screen. The start point is then put out of reach, so a swipe jumps once.
						if ((touch.position.y - baslangic) > Screen.height / 20) { // baslangic yukari dogru
							anim.SetTrigger (jumpHash); // animasyonu tetikle
							ziplamaObject.audio.Play (); // ziplamasesi
							ziplamami = true;//ziplama ynu
							baslangic = double.MaxValue;
						}
					}
					if (touch.phase == TouchPhase.Ended) { // hareket bittiginde
						// A touch that ends within 10 px vertically of its start is a tap, and a
						// tap uses the pickup that is held.
						if ((touch.position.y - baslangicates) < 10)
							if ((touch.position.y - baslangicates) > -10)
								if (silah != 0) {
									if (silah == 1) { // silah seidli mi
										anim.SetTrigger (fireHash); // animasyonu tetikle
										atessesi.audio.Play ();// ates sesi
									}
									
									// canCallFunction is false while Wait runs, so taps or jumps
									// during that time do not start a second use.
									if (canCallFunction) { // wait fonksiyonu ile ates etmek
										StartCoroutine (Wait (0.3f)); // sonra atesi bırakıyor
									}
								}
					}
				}
				
			}
			Vector3 acceleration = Vector3.zero;
			acceleration.x = -Input.acceleration.y;
			acceleration.z = -Input.acceleration.x;
			acceleration.y = -Input.acceleration.z;
			
			if (ziplamami == false) {//ziplamiyken hareket ederken
				// Steering is clamped between x -1.45 and 0.68: beyond an edge, only tilt back
				// toward the road is applied.
				if (transform.position.x < -1.45f) { // hareketi kontrol etmek icin
					if (acceleration.z < 0) {
						transform.Translate (acceleration.z * Time.deltaTime * -9, 0, ziplamasayi * Time.deltaTime, Space.World);
					}
				}
				else if (transform.position.x > 0.68f) {
					if (acceleration.z > 0) {
						transform.Translate (acceleration.z * Time.deltaTime * -9, 0, ziplamasayi * Time.deltaTime, Space.World);
					}
				}

				else
					transform.Translate (acceleration.z * Time.deltaTime * -9, 0, ziplamasayi * Time.deltaTime, Space.World);        
			}
			else {
				// While in the air at an edge, forward drift from ziplamasayi is left out.
				if (transform.position.x < -1.45f) {
					if (acceleration.z < 0) {//ziplarken
						transform.Translate (acceleration.z * Time.deltaTime * -9, 0, 0 * Time.deltaTime, Space.World);
					}
				}
				else if (transform.position.x > 0.68f) {
					if (acceleration.z > 0) {
						transform.Translate (acceleration.z * Time.deltaTime * -9, 0, 0 * Time.deltaTime, Space.World);
					}
				}
				else
					transform.Translate (acceleration.z * Time.deltaTime * -9, 0, ziplamasayi * Time.deltaTime, Space.World);       
			}
			 
			// Forward speed is set by oyunhizi in units per second, and the speed timer raises it
			// from 8.
			transform.Translate (0, 0, (float)(oyunhizi * Time.deltaTime), Space.World);//zombi hereketi
			
		}
		else {
			// After death the camera coasts while oyunhizi drops by 0.1 each frame, so how long it
			// takes to stop depends on the frame rate.
			if (oyunhizi > 0) {//oyun bitince
				oyunhizi -= 0.1f;//oyun hizi 0 a gitsin diye
				kamera.transform.Translate (0, 0, (float)(oyunhizi * Time.deltaTime), Space.World);//kamera hizi
			}
			else
				oyunhizi = 0;

		}
			
			
	
	}
		
	public virtual void OnTriggerEnter (Collider col)
	{//o kas tasi mi yadafalakabas
		if (col.gameObject.name == "magnet") {
			// The magnet ends when magnetfonksiyon runs 10 s later and cancels its own repeat;
			// picking up another magnet before then starts the 10 s again.
			CancelInvoke ("magnetfonksiyon");
			InvokeRepeating ("magnetfonksiyon", 10, 10);//magnetin ne kadar zaman da gitigi 10 sn
			Vector3 olcek = magnetobject.transform.localScale;
			olcek.z = 1;
			magnetobject.transform.localScale = olcek;
			magnetvarmi = 1;
		}
		else
			if (col.gameObject.name == "dinamit") {
			silah = 1;
			hangiTexture = this.dinamitTexture;
			biseyvarmi = 1;
		}
		else
			if (col.gameObject.name == "fuze") {
			silah = 2;
			hangiTexture = this.fuzeTexture;
			biseyvarmi = 1;
		}
		else
			if (col.gameObject.name == "time") {
			
			silah = 3;
			hangiTexture = this.sandglasstexture;
			biseyvarmi = 1;
		}
		else
			if (col.gameObject.name == "barier") {
			// A barrier only kills the character when not jumping; jumping is how the player
			// clears it.
			if (ziplamami == false) {
				sonz = (int)transform.position.z;
				kazami = true;
				anim.SetTrigger (dieHash);
				carpismaObject.audio.Play ();
				CancelInvoke ("oyunhizifonksiyon");
			}
			
		}
			else
			if ((col.gameObject.name != "yesiltas") && (col.gameObject.name != "altin")   && (col.gameObject.name != "balkabagi(Clone)")) {//engele carpiyor mu diye bakiyor
			sonz = (int)transform.position.z;
			kazami = true;
			anim.SetTrigger (dieHash);
			carpismaObject.audio.Play ();
			CancelInvoke ("oyunhizifonksiyon");
		}
		
	}
	/// <summary>
	/// Runs the held pickup after a 0.3 s delay. Jumping with Space also calls this, so a pickup
	/// still held gets fired then too.
	/// </summary>
	public IEnumerator Wait (float time)
	{//atesetme zamani set ediliyor
		canCallFunction = false;
		Debug.Log ("time started");
		yield return new WaitForSeconds (time);
		biseyvarmi = 0; // power down
		int kullanilan = silah;
		silah = 0; // NONE, before the slow motion, so a pickup taken meanwhile is kept
		if (kullanilan == 1) {
			Instantiate (balkabagi, new Vector3 (zombieli.transform.position.x, zombieli.transform.position.y + 0.1f, zombieli.transform.position.z), Quaternion.identity);
		}
		else
			if (kullanilan == 2) {
			Instantiate (fuze, new Vector3 (-0.3818618f, 13.76641f, transform.position.z + 20), Quaternion.identity);
		}
		else
			if (kullanilan == 3) {
			// Slow motion lasts 1 s of scaled time, which is about 5 s of real time at a scale of
			// 0.2; the pitch change is undone by the same amount afterwards.
			Time.timeScale = 0.2f; // oyun zamani azalt
			muzik.audio.pitch = muzik.audio.pitch - 0.6f; // muzigin ses tonu
			yield return new WaitForSeconds (1); // 1 sn sonra normale dondur
			Time.timeScale = 1; // oyun zamani normale gider
			muzik.audio.pitch = muzik.audio.pitch + 0.6f; // muzigin ses tonu
			
		}
		Debug.Log ("time ended");
		canCallFunction = true;
	}
	public virtual void magnetfonksiyon ()
	{
		Vector3 olcek = magnetobject.transform.localScale;
		olcek.z = 0;
		magnetobject.transform.localScale = olcek;
		magnetvarmi = 0;
		CancelInvoke ("magnetfonksiyon");
	}
	public virtual void oyunhizifonksiyon ()
	{//oyun hiz artisi bir defada 5 arttirilir
		// Caps the speed-up at five steps, so the speed goes no higher than 8 + 5 × 0.5 = 10.5.
		if (oyunhiziartisi < 5) {
			oyunhizi += 0.5f;
			muzik.audio.pitch = muzik.audio.pitch + 0.01f;
			oyunhiziartisi++;
		}
		
	
	}
	public virtual void OnGUI ()
	{
		
		GUI.skin = guiSkin;
		
		// The end screen only appears once the slowdown in Update has brought oyunhizi to zero or
		// below, so it does not appear the moment the character collides.
		if (oyunhizi <= 0) {//oyun bittiginde son kez yenileniyor
			int width = Screen.width; // en
			int height = Screen.height; // boy
			GUI.Box (new Rect (0, 0, width, height), string.Empty);
			// altinkaydedildimi stops the coin total being added to storage and the ad logic
			// running again, since OnGUI is called many times per frame once the run is over.
			if (altinkaydedildimi == 0) {//reklam icin
				if (PreviewLabs.PlayerPrefs.HasKey ("kacaltin")) {
					PreviewLabs.PlayerPrefs.SetInt ("kacaltin", PreviewLabs.PlayerPrefs.GetInt ("kacaltin") + kacaltin);
					PreviewLabs.PlayerPrefs.Flush ();
				}
				else {
					PreviewLabs.PlayerPrefs.SetInt ("kacaltin", kacaltin);
					PreviewLabs.PlayerPrefs.Flush ();
				}
				reklamgoster ();
				altinkaydedildimi = 1;//sayac
			}
			
			GUI.Label (new Rect (10, 10, width / 8, width / 8), altintexture);
			// Score is coins plus whole metres run: sonz and ilkz are the z positions truncated to
			// int at death and at Start, so 12 coins over 340 m shows "12 + 340m = 352".
			GUI.Label (new Rect (15 + width / 8, 10, width / 8 * 7, width / 8), kacaltin.ToString () + " + " + (sonz - ilkz).ToString () + "m = " + (kacaltin + sonz - ilkz).ToString ());
			if ((kacaltin + sonz - ilkz) > highscore) {
				GUI.Label (new Rect (width / 3 * 2, width / 8 + 20, width / 3, width / 3), highscoretexture);
				// bikere makes the new best score get written once per run; the badge is still
				// drawn on every frame while the score beats the stored best.
				if (bikere == 0) {//highscore
					PreviewLabs.PlayerPrefs.SetInt ("highscore", kacaltin + sonz - ilkz);
					PreviewLabs.PlayerPrefs.Flush ();
					bikere = 1;
				}
			}
			
			if (GUI.Button (new Rect (width / 4 * 3, height - width / 4, width / 4, width / 4), playbutton)) {//yeniden oyuna basladigimizda oyun sahnesine geri growing
				Application.LoadLevel (Application.loadedLevelName);
			}
			if (GUI.Button (new Rect (0, height / 3, width, height / 3), string.Empty)) {//reklam icin
				Application.OpenURL ("market://details?id=com.run.run");
			}
			
			if (GUI.Button (new Rect (width / 8 * 3, height - width / 4, width / 4, width / 4), scoretexture)) {
				GoogleGPGS.Instance ().SubmitScore ("YOUR_LEADERBOARD_ID", kacaltin + sonz - ilkz);
				GoogleGPGS.Instance ().ShowLeaderboard ("YOUR_LEADERBOARD_ID");
			}
			if (GUI.Button (new Rect (0, height - width / 4, width / 4, width / 4), menubutton)) {//menuye don
				Application.LoadLevel ("Menu");
			}
		}
		else {
			GUI.Label (new Rect (10, 10, Screen.width / 8, Screen.width / 8), altintexture);
			GUI.Label (new Rect (15 + Screen.width / 8, 10, Screen.width / 3, Screen.width / 8), kacaltin.ToString ());

			if (magnetvarmi == 1)
				GUI.Label (new Rect (Screen.width / 4 * 2, 0, Screen.width / 4, Screen.width / 4), magnetTexture);
			if (biseyvarmi == 1)
				GUI.Label (new Rect (Screen.width / 4 * 3, 0, Screen.width / 4, Screen.width / 4), hangiTexture);
		}
			
		
	}
	public virtual void altinfonksiyon ()
	{
		// The coin count is read from the x scale of magnetobject, so whatever collects coins has
		// to grow that scale by one per coin; a fractional scale is truncated here.
		kacaltin = (int)magnetobject.transform.localScale.x;
	}
	public virtual void reklamgoster ()
	{//reklam fonksiyon
		
		// This flips the stored flag each game over, so an interstitial is shown only when the
		// flag reads 0, which is every other game over; a missing key reads as 0, so the first
		// game over shows one.
		if (PreviewLabs.PlayerPrefs.GetInt ("reklam") == 0) {
			AdmobAd.Instance ().ShowInterstitialAd ();
			PreviewLabs.PlayerPrefs.SetInt ("reklam", 1);
			PreviewLabs.PlayerPrefs.Flush ();
		}
		else {
			PreviewLabs.PlayerPrefs.SetInt ("reklam", 0);
			PreviewLabs.PlayerPrefs.Flush ();
			
		}
	}
	public virtual void ziplamafonksiyon ()
	{
		if (ziplamami) {
			// The jump is treated as over once the next animator state on layer 0 is the sprint
			// state.
			if (anim.GetNextAnimatorStateInfo (0).nameHash == runHash) {
				ziplamami = false;
			}
		}
		
	
	}
}
