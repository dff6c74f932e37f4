using UnityEngine;
using System.Collections;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

/// <summary>
/// Player controller for the runner: spawns road and obstacles ahead of itself, reads swipe and
/// tilt input, handles pickups and crashes, and draws the HUD and the game-over screen. Once kazami
/// is set, input and spawning stop and the run only coasts down.
/// </summary>
public class hareket2 : MonoBehaviour {
    
    public GameObject zombi;//referans

    public Animator anim;//referans alÄ±nan animator
    public int jumpHash = 0;
    public int fireHash = 0;
    public int dieHash = 0;
    public int runHash = 0;
    public int sprintHash = 0;    
    int highscore;

    public GameObject ziplamaObject;
    public GameObject atessesi;//mermi sesleri iÃ§in
    public GameObject carpismaObject;//baÅŸka bir objeye Ã§arpÄ±nca oynanacak sesi anlatÄ±yor
    public GameObject kamera;
    public GameObject balkabagi;//balkabaÄŸÄ±nÄ±n tam gerekli yerde oluÅŸmasÄ± iÃ§in
    public GameObject zombieli;
    public GameObject muzik;//oyun hÄ±zÄ± artÄ±ÄŸÄ±nda mÃ¼ziÄŸin pitchi deÄŸiÅŸsin diye
    public Texture dinamitTexture;
    public Texture fuzeTexture;
    public Texture magnetTexture;
    public Texture arkaplan;
    public Texture scoretexture;
    public Texture playbutton;
    public Texture menubutton;
    public Texture highscoretexture;
    public Texture sandglasstexture;

    int bikere = 0;
    int altinkaydedildimi = 0;
    int oyunhiziartisi = 0;
    int magnetvarmi = 0;
    int biseyvarmi = 0;
    Texture hangiTexture;

    double baslangic;
    double baslangicates;
    double bitis;
    bool canCallFunction=true;


    double yolnoktasi;
    double sonrakiyol=81;
    double engelnoktasi;
    double oyunhizi = 8;
  
    
    public GameObject[] engeller=new GameObject[66];
    public GameObject duzyol;

    double zombiyposition;
    bool kazami = false;
    bool ziplamami = false;
    float ziplamasayi = 0;

    public GameObject magnetobject;//bu + magnet geldiÄŸi zaman topladÄ±ÄŸÄ± altÄ±nlar onun Ã¼stÃ¼ne gelecek
    public Texture altintexture;


    public GUISkin guiSkin;
    int silah = 0;
    public GameObject fuze;

    int kacaltin;
    int ilkz, sonz;
    bool gerisayim = true;

    public void Start()
    {
        Time.timeScale = 1;
        anim = zombi.GetComponent<Animator>();//Animatorunu aldÄ±m zombidan
        runHash = Animator.StringToHash("Base Layer.sprint");//initialising the animator hash references
        jumpHash = Animator.StringToHash("jump");
        sprintHash = Animator.StringToHash("sprint");
        fireHash = Animator.StringToHash("R2L_swipe");
        dieHash = Animator.StringToHash("die");
        // yolnoktasi and ilkz both store the start z. yolnoktasi drives road spawning, and ilkz is
        // the zero point for the metres in the score.
        yolnoktasi = this.transform.position.z;//ilk z ekseni
        zombiyposition = this.transform.position.y;//zombinin oyun baÅŸladÄ±ÄŸÄ±ndaki y eksenindeki pozisyonu
        InvokeRepeating("oyunhizifonksiyon", 30, 30);//30 sn de bir oyunu 0.5 saniye artÄ±r
        ilkz =(int) this.transform.position.z;
        if(PlayerPrefs.HasKey("highscore"))
            highscore = PlayerPrefs.GetInt("highscore");
    }

    public void FixedUpdate()
    {
    }

    

    public void Update()
    {//zombi inputunun ve mermi inputunun sonsuza kadar iÅŸlemesi
         if (!kazami)
        {                                
            ziplamafonksiyon();
            altinfonksiyon();
           //engeller ve yollar buradan Ã§aÄŸÄ±rÄ±lÄ±yor
            if (this.transform.position.z > yolnoktasi)
            {
                Instantiate(duzyol, new Vector3(0, 0, (float)sonrakiyol), Quaternion.identity);
                yolnoktasi = yolnoktasi + 40.5f;
                sonrakiyol = sonrakiyol + 40.5f;
            }
            // engelnoktasi starts at 0, so obstacles spawn 20 units ahead, one every 10 units of
            // progress. Random.Range with ints leaves out 66, so every slot of engeller, indexes 0
            // to 65, must be filled.
            if (this.transform.position.z> engelnoktasi)
            {
                Instantiate(engeller[Random.Range(0,66)], new Vector3(0, 0, (float)(engelnoktasi+20)), Quaternion.identity);
                engelnoktasi = engelnoktasi + 10;
            }

            
            // Space bar is the jump key when testing off-device.
            if (Input.GetKeyDown(KeyCode.Space))//web playerdaki kan bu sayede denegleniyor
            {
                anim.SetTrigger(jumpHash);
                ziplamaObject.audio.Play();//zÄ±plama sesi
                ziplamami = true;
                if(canCallFunction)
                    StartCoroutine(Wait(0.3f));
            }
            int i = 0;

            if (Input.touchCount > 0)
                while (i < Input.touchCount)
                {
                    Touch t = Input.GetTouch(i);//mobil input buraya kadar

                    if (t.phase == TouchPhase.Began)//Dokunma baÅŸladÄ±ÄŸÄ±nda
                    {
                        baslangicates = t.position.y;//mermi iÃ§in pos alma
                        // Both start points are kept so an upward swipe counts as a jump, while a
                        // tap that moves less than 10 pixels counts as a fire.
                        baslangic = t.position.y;//zÄ±plarken dokununca otomatik mermi Ã§Ä±kmasÄ±n diye
                    }
                    if (t.phase == TouchPhase.Moved)
                    {
                        // An upward drag longer than a twentieth of the screen height counts as a
                        // jump. The start point is then put out of reach, so a swipe jumps once.
                        if (t.position.y - baslangic > (Screen.height/20))//eÄŸer yukarÄ± sÃ¼rÃ¼klenmiÅŸse
                        {
                            anim.SetTrigger(jumpHash);//zÄ±pla
                            ziplamaObject.audio.Play();
                            ziplamami = true;
                            baslangic = double.MaxValue;
                        }

                    }

                    if (t.phase == TouchPhase.Ended)
                        if (t.position.y - baslangicates < 10)
                            if (t.position.y - baslangicates > -10)
                                if(silah!=0)
                            {
                                if (silah == 1)
                                {
                                    anim.SetTrigger(fireHash);//mermi Ã§Ä±kar
                                    atessesi.audio.Play();//mermi sesi
                                }
                                if(canCallFunction)
                                    StartCoroutine(Wait(0.3f));
                            }


                    i++;
                }
            // Device axes are remapped for landscape. Only the z value, the device's tilt along x,
            // steers.
            Vector3 acceleration = Vector3.zero;
            acceleration.x  = -Input.acceleration.y;
            acceleration.z = -Input.acceleration.x;
            acceleration.y = -Input.acceleration.z;
            if(ziplamami)
            {
                // Past the lane edges at x -1.45 and 0.68, only tilt back toward the road moves
                // the character. Both branches do the same steering, jumping or not.
                if(this.transform.position.x < -1.45f)
                {
                    if(acceleration.z<0)
                        this.transform.Translate(acceleration.z * Time.deltaTime * -6, 0, 0 * Time.deltaTime, Space.World);
                }
                else if(this.transform.position.x > 0.68f)
                {
                    if(acceleration.z>0)
                        this.transform.Translate(acceleration.z * Time.deltaTime * -6, 0, 0 * Time.deltaTime, Space.World);
                }
                else this.transform.Translate(acceleration.z * Time.deltaTime * -6, 0, 0 * Time.deltaTime, Space.World);
            }
            else
            {
                if(this.transform.position.x < -1.45f)
                {
                    if(acceleration.z<0)
                        this.transform.Translate(acceleration.z * Time.deltaTime * -6, 0, 0 * Time.deltaTime, Space.World);
                }
                else if(this.transform.position.x > 0.68f)
                {
                    if(acceleration.z>0)
                        this.transform.Translate(acceleration.z * Time.deltaTime * -6, 0, 0 * Time.deltaTime, Space.World);
                }
                else this.transform.Translate(acceleration.z * Time.deltaTime * -6, 0, 0 * Time.deltaTime, Space.World);
            }
            this.transform.Translate(0, 0, (float)(oyunhizi * Time.deltaTime), Space.World);//sÃ¼rekli ileri gitme


        }
        else
        {//if kaybettiyse y ile oyun hÄ±zÄ± yavaÅŸlayÄ±p duruyor
            // After a crash only the camera coasts forward, losing 0.1 speed per frame until it
            // stops.
            if( oyunhizi > 0)
            {
                oyunhizi=oyunhizi -0.1f;
                kamera.transform.Translate(0, 0, (float)(oyunhizi * Time.deltaTime), Space.World);
            }
            else oyunhizi = 0;
        }
       
    }

    public void OnTriggerEnter(Collider col) {//collision

        if (col.gameObject.name == "magnet")//magnete dokunma
        {
            // The magnet runs out 10 seconds after the last one taken. magnetfonksiyon cancels its
            // own repeat, so this acts as a one-shot timer. The z scale of magnetobject set here
            // acts as the on/off switch.
            CancelInvoke("magnetfonksiyon");
            InvokeRepeating("magnetfonksiyon", 10, 10);
            Vector3 scale = magnetobject.transform.localScale;
            scale.z = 1;
            magnetobject.transform.localScale = scale;
            magnetvarmi = 1;
        }
        else if (col.gameObject.name == "dinamit")
        {
            silah = 1;
            hangiTexture = dinamitTexture;
            biseyvarmi = 1;
        }
        else if (col.gameObject.name == "fuze")
        {
            silah = 2;
            hangiTexture = fuzeTexture;
            biseyvarmi = 1;
        }
        else if (col.gameObject.name == "time")
        {
            hangiTexture = sandglasstexture;
            biseyvarmi = 1;
            silah = 3;

        }
        else if (col.gameObject.name == "barier")
        {
            // A barrier only ends the run while the character is mid-jump flag off; jumping clears
            // it.
            if(!ziplamami)
            {
                sonz = (int)this.transform.position.z;
                kazami = true;
                anim.SetTrigger(dieHash);
                carpismaObject.audio.Play();
                CancelInvoke("oyunhizifonksiyon");
            }
        }
        else if (col.gameObject.name != "yesiltas" && col.gameObject.name != "altin" && col.gameObject.name != "balkabagi(Clone)")
        {
            sonz = (int)this.transform.position.z;
            kazami = true;//kaybetme
            anim.SetTrigger(dieHash);
            carpismaObject.audio.Play();//diÄŸer objelere Ã§arpÄ±nca log noise
            CancelInvoke("oyunhizifonksiyon");//oyunu hÄ±zlandÄ±rma
        }
    }

    /// <summary>
    /// Cooldown shared by jumps and weapon use: canCallFunction stays false while this runs, so a
    /// second tap does not start another coroutine. The weapon effect fires after the delay, and
    /// silah is reset to 0 then, so each pickup is used only once and one taken during the slow
    /// motion is kept.
    /// </summary>
    public IEnumerator Wait(float time)//Bundan sonrasÄ± silahlar iÃ§in cooltime (GCD)
    {
        canCallFunction = false;
        Debug.Log("time started");
        yield return new WaitForSeconds(time);
        biseyvarmi = 0;
        int kullanilan = silah;
        silah = 0;
        if (kullanilan == 1)//dinamit
            Instantiate(balkabagi, new Vector3(zombieli.transform.position.x, zombieli.transform.position.y+0.1f, zombieli.transform.position.z), Quaternion.identity);
        else if (kullanilan == 2)//fuze
        {
            Instantiate(fuze, new Vector3(-0.3818618f, 13.76641f, this.transform.position.z+20), Quaternion.identity);
        }
        else if(kullanilan==3)//slowdown
        {
            // Slow motion lasts one scaled second, so about five real seconds at timeScale 0.2.
            // The pitch is lowered and then raised by the same 0.6, so the speed-ups added
            // meanwhile in oyunhizifonksiyon are kept.
            Time.timeScale = 0.2f;
            muzik.audio.pitch -= 0.6f;
            yield return new WaitForSeconds(1);
            Time.timeScale = 1;
            muzik.audio.pitch += 0.6f;
        }
        Debug.Log("time ended");
        canCallFunction = true;
    }
    public void magnetfonksiyon()
    {
        Vector3 scale = magnetobject.transform.localScale;
        scale.z = 0;
        magnetobject.transform.localScale = scale;
        magnetvarmi = 0;
        CancelInvoke("magnetfonksiyon");
    }
    /// <summary>
    /// Called every 30 seconds from Start. After five calls the speed stays at 8 + 5 × 0.5 = 10.5
    /// and the music pitch ends 0.05 higher.
    /// </summary>
    public void oyunhizifonksiyon()
    {
        if (oyunhiziartisi < 5)
        {
            oyunhizi = oyunhizi+0.5f;//oyun hÄ±zÄ±nÄ± arttÄ±r
            muzik.audio.pitch = muzik.audio.pitch + 0.01f;//mÃ¼zik hÄ±zÄ±nÄ± arttÄ±r
            oyunhiziartisi = oyunhiziartisi + 1;
        }
    }

 

    public void OnGUI()
    {
        GUI.skin = guiSkin;
        int screen_width = Screen.width;
        int screen_height = Screen.height;
        // The game-over screen appears only after the crash slowdown in Update has brought
        // oyunhizi to zero or below, not at the moment of the crash.
        if (oyunhizi <= 0 )
        {
            GUI.Box(new Rect(0, 0, screen_width, screen_height),string.Empty);
            // OnGUI runs several times per frame, so altinkaydedildimi makes the coin total save
            // and the ad call happen once per run.
            if (altinkaydedildimi == 0)
            {
                if (PlayerPrefs.HasKey("kacaltin"))
                {
                    PlayerPrefs.SetInt("kacaltin", PlayerPrefs.GetInt("kacaltin") + kacaltin);
                    PlayerPrefs.Flush();
                }
                else
                {
                    PlayerPrefs.SetInt("kacaltin", kacaltin);
                    PlayerPrefs.Flush();
                }
                reklamgoster();
                altinkaydedildimi = 1;
            }
            GUI.Label(new Rect(10, 10, screen_width/8, screen_width/8), altintexture);
            GUI.Label(new Rect(screen_width / 8+15, 10, screen_width/8*7, screen_width/8), kacaltin + " + " + (sonz - ilkz) + "m = " + (kacaltin + sonz - ilkz));

            if ((kacaltin + sonz - ilkz) > highscore)
            {
                GUI.Label(new Rect((screen_width / 3) * 2, screen_width / 8 + 20, screen_width / 3, screen_width / 3), highscoretexture);
                // bikere keeps the new high score from being written on every OnGUI pass. The
                // value saved is coins plus metres, for example 40 coins and a run from z 3 to z
                // 503 give 40 + 500 = 540.
                if (bikere == 0)
                {
                    PlayerPrefs.SetInt("highscore", (kacaltin) + (sonz - ilkz));
                    PlayerPrefs.Flush();
                    bikere = 1;
                }
            }
            if (GUI.Button(new Rect((screen_width / 4) * 3, (screen_height - screen_width / 4), screen_width / 4, screen_width / 4), playbutton))
                Application.LoadLevel(Application.loadedLevelName);
            if (GUI.Button(new Rect(0, screen_height/3, screen_width, screen_height / 3), string.Empty))
                Application.OpenURL("market://details?id=com.run.run");
            if (GUI.Button(new Rect((screen_width / 8) * 3, (screen_height - screen_width / 4), screen_width / 4, screen_width / 4), scoretexture))
            {
                GoogleGPGS.Instance().SubmitScore("YOUR_LEADERBOARD_ID", kacaltin + sonz - ilkz);
                GoogleGPGS.Instance().ShowLeaderboard("YOUR_LEADERBOARD_ID");
            }
            if (GUI.Button(new Rect(0, screen_height - screen_width / 4, screen_width / 4, screen_width / 4), menubutton))
                 Application.LoadLevel("Menu");
        }

        else
        {


            GUI.Label(new Rect(10, 10, screen_width / 8, screen_width / 8), altintexture);
            GUI.Label(new Rect(screen_width / 8+15, 10, screen_width/3, screen_width / 8), kacaltin.ToString());
            if (magnetvarmi == 1)//texture ve sound yok
                GUI.Label(new Rect(screen_width / 4 * 2, 0, screen_width / 4, screen_width/4), magnetTexture);
            if (biseyvarmi == 1)
                GUI.Label(new Rect(screen_width / 4 * 3, 0, screen_width / 4, screen_width/4), hangiTexture);
        }
    }

    public void altinfonksiyon()
    {
        // Coin count is read back from the x scale of magnetobject, so whatever adds coins must
        // grow that scale by one per coin. The cast truncates, so a scale of 12.9 shows 12 coins.
        kacaltin = (int)magnetobject.transform.localScale.x;
    }

    public void reklamgoster()
    {
        // An unset "reklam" key reads as 0, so the interstitial shows on the first game over and
        // then on every second one after it.
        if(PlayerPrefs.GetInt("reklam")==0)
        {
            AdmobAd.Instance().ShowInterstitialAd();
            PlayerPrefs.SetInt("reklam", 1);
            PlayerPrefs.Flush();
        }
        else
        {
            PlayerPrefs.SetInt("reklam", 0);
            PlayerPrefs.Flush();
        }
    }

    /// <summary>
    /// ziplamami is cleared when the animator moves on to the sprint state in the base layer, which
    /// means the jump has landed.
    /// </summary>
    public void ziplamafonksiyon()//Havada bir grounda temas edildiÄŸi animator gÃ¶nderdiÄŸi zaman zÄ±plamayÄ± false yapÄ±yor
    {
        if (ziplamami == true)
        {
            if (anim.GetNextAnimatorStateInfo(0).nameHash == runHash)
            {
                ziplamami = false;
            }
        }
    }
}
