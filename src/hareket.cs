/*
 * Runs the player of an endless runner. Each frame it moves forward at oyunhizi, spawns road and
 * random obstacles ahead, jumps on space or an upward swipe, uses the held item on a tap and
 * steers by tilt. Trigger contacts either grant a pickup or end the run. After that the camera
 * coasts to a halt and OnGUI becomes the result screen that saves coins and the high score. Coins
 * and the magnet are shared with other scripts through magnetobject's localScale: x holds the coin
 * count, and z is 1 while the magnet runs.
 */
using UnityEngine;
using System.Collections;
using System;

using PlayerPrefs = PreviewLabs.PlayerPrefs;

public class hareket : MonoBehaviour {
    public GameObject zombi;
    public Animator anim;
    public int jumpHash;
    public int fireHash;
    public int dieHash;
    public int runHash;
    public int sprintHash;
    int highscore;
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
    int bikere;
    int altinkaydedildimi;
    int oyunhiziartisi;
    int magnetvarmi;
    int biseyvarmi;
    Texture hangiTexture;
    double baslangic;
    double baslangicates;
    double bitis;

    bool canCallFunction = true;
    double yolnoktasi;
    /// <summary>
    /// Z of the next road segment. With yolnoktasi it steps by 40.5, so passing z 0 spawns a
    /// segment at 81 and moves the trigger point to 40.5.
    /// </summary>
    double sonrakiyol = 81;
    double engelnoktasi;
    /// <summary>
    /// Forward speed in units per second. It is also the game-over signal, since OnGUI shows the
    /// result screen once it is 0 or less.
    /// </summary>
    double oyunhizi = 8;
    /// <summary>
    /// The 66 slots match Random.Range(0, 66), whose upper bound is exclusive.
    /// </summary>
    public GameObject[] engeller = new GameObject[66];
    public GameObject duzyol;
    double zombiyposition;
    bool kazami;
    bool ziplamami;
    float ziplamasayi;
    public GameObject magnetobject;
    public Texture altintexture;
    public GUISkin guiSkin;
    /// <summary>
    /// Held item as Wait reads it: 0 none, 1 spawns balkabagi, 2 spawns fuze, 3 slow motion.
    /// </summary>
    int silah;
    public GameObject fuze;
    int kacaltin;
    int ilkz;
    int sonz;
    bool gerisayim = true;

    public void Start() {
        // Time.timeScale outlives a level reload, so it is reset here in case Wait's slow motion
        // was still at 0.2.
        Time.timeScale = 1;
        anim = zombi.GetComponent<Animator>();
        // runHash is a full state path compared against nameHash in ziplamafonksiyon; the other
        // hashes name animator triggers.
        runHash = Animator.StringToHash("Base Layer.sprint");
        jumpHash = Animator.StringToHash("jump");
        sprintHash = Animator.StringToHash("sprint");
        fireHash = Animator.StringToHash("R2L_swipe");
        dieHash = Animator.StringToHash("die");
        yolnoktasi = transform.position.z;
        zombiyposition = transform.position.y;
        // Speed first rises after 30 seconds and then every 30, until a crash cancels it.
        InvokeRepeating("oyunhizifonksiyon", 30, 30);
        ilkz = (int)transform.position.z;
        if (PlayerPrefs.HasKey("highscore")) highscore = PlayerPrefs.GetInt("highscore");
    }

    public void FixedUpdate() {
    }

    public void Update() {
        // While alive the player moves itself; after a crash only the camera moves.
        if (!kazami) {
            ziplamafonksiyon();
            altinfonksiyon();
            if (!(transform.position.z <= yolnoktasi)) {
                Instantiate(duzyol, new Vector3(0, 0, (float)sonrakiyol), Quaternion.identity);
                yolnoktasi = yolnoktasi + 40.5f;
                sonrakiyol = sonrakiyol + 40.5f;
            }
            // Obstacles come every 10 units, each placed 20 units past the threshold just crossed:
            // passing 30 spawns one at 50.
            if (!(transform.position.z <= engelnoktasi)) {
                Instantiate(engeller[UnityEngine.Random.Range(0, 66)], new Vector3(0, 0, (float)(engelnoktasi + 20)), Quaternion.identity);
                engelnoktasi = engelnoktasi + 10;
            }
            if (Input.GetKeyDown(KeyCode.Space)) {
                anim.SetTrigger(jumpHash);
                ziplamaObject.audio.Play();
                ziplamami = true;
            }
            if (Input.touchCount != 0) {
                for (int i = 0; i < Input.touchCount; ++i) {
                    Touch touch = Input.touches[i];
                    if (touch.phase == TouchPhase.Began) {
                        baslangicates = touch.position.y;
                        baslangic = touch.position.y;
                    }
                    // An upward drag longer than a twentieth of the screen height jumps. On a 1920
                    // pixel screen that is 96 pixels. The start point is then put out of reach, so
                    // a swipe jumps once.
                    if (touch.phase == TouchPhase.Moved) if (!(touch.position.y - baslangic <= Screen.height / 20)) {
                        anim.SetTrigger(jumpHash);
                        ziplamaObject.audio.Play();
                        ziplamami = true;
                        baslangic = double.MaxValue;
                    }
                    // A tap is a touch that ends less than 10 pixels above or below where it
                    // began, and it needs a held item. canCallFunction stops a second Wait from
                    // starting before the first ends.
                    if (touch.phase == TouchPhase.Ended) if (!(touch.position.y - baslangicates >= 10)) if (!(touch.position.y - baslangicates <= -10) && silah != 0) {
                        if (silah == 1) {
                            anim.SetTrigger(fireHash);
                            atessesi.audio.Play();
                        }
                        if (canCallFunction) StartCoroutine_Auto(Wait(0.3f));
                    }
                }
            }
            // Only acceleration.z, taken from the device's x tilt, is used; it moves the player
            // sideways scaled by -5.
            Vector3 acceleration = Vector3.zero;
            acceleration.x = -Input.acceleration.y;
            acceleration.z = -Input.acceleration.x;
            acceleration.y = -Input.acceleration.z;
            // Steering keeps x within about -1.45 to 0.68: past an edge, only tilt pointing back
            // inward moves the player. Both ziplamami branches steer the same way.
            if (ziplamami) if (!(transform.position.x >= -1.45f)) {
                if (!(acceleration.z >= 0)) transform.Translate(acceleration.z * Time.deltaTime * -5, 0, 0 * Time.deltaTime, Space.World);
            } else if (!(transform.position.x <= 0.68f)) {
                if (!(acceleration.z <= 0)) transform.Translate(acceleration.z * Time.deltaTime * -5, 0, 0 * Time.deltaTime, Space.World);
            } else transform.Translate(acceleration.z * Time.deltaTime * -5, 0, 0 * Time.deltaTime, Space.World); else if (!(transform.position.x >= -1.45f)) {
                if (!(acceleration.z >= 0)) transform.Translate(acceleration.z * Time.deltaTime * -5, 0, 0 * Time.deltaTime, Space.World);
            } else if (!(transform.position.x <= 0.68f)) {
                if (!(acceleration.z <= 0)) transform.Translate(acceleration.z * Time.deltaTime * -5, 0, 0 * Time.deltaTime, Space.World);
            } else transform.Translate(acceleration.z * Time.deltaTime * -5, 0, 0 * Time.deltaTime, Space.World);
            transform.Translate(0, 0, (float)(oyunhizi * Time.deltaTime), Space.World);
        } else if (!(oyunhizi <= 0)) {
            oyunhizi -= 0.1f;
            kamera.transform.Translate(0, 0, (float)(oyunhizi * Time.deltaTime), Space.World);
        } else oyunhizi = 0;
    }

    /// <summary>
    /// Chooses by the other object's exact name. Pickups set state, a barier ends the run only when
    /// not jumping, and any name not listed as harmless ends it too.
    /// </summary>
    public void OnTriggerEnter(Collider col) {
        if (col.gameObject.name == "magnet") {
            // The magnet runs for 10 seconds from the last one taken: the pending call is
            // cancelled first, and magnetfonksiyon cancels its own repeat.
            CancelInvoke("magnetfonksiyon");
            InvokeRepeating("magnetfonksiyon", 10, 10);
            Vector3 olcek = magnetobject.transform.localScale;
            olcek.z = 1;
            magnetobject.transform.localScale = olcek;
            magnetvarmi = 1;
        } else if (col.gameObject.name == "dinamit") {
            silah = 1;
            hangiTexture = dinamitTexture;
            biseyvarmi = 1;
        } else if (col.gameObject.name == "fuze") {
            silah = 2;
            hangiTexture = fuzeTexture;
            biseyvarmi = 1;
        } else if (col.gameObject.name == "time") {
            silah = 3;
            hangiTexture = sandglasstexture;
            biseyvarmi = 1;
        } else if (col.gameObject.name == "barier") {
            if (!ziplamami) {
                // sonz fixes the distance part of the score at the crash point, and cancelling the
                // speed timer keeps oyunhizi from rising during the coast-down.
                sonz = (int)transform.position.z;
                kazami = true;
                anim.SetTrigger(dieHash);
                carpismaObject.audio.Play();
                CancelInvoke("oyunhizifonksiyon");
            }
        } else if (col.gameObject.name != "yesiltas" && col.gameObject.name != "altin" && col.gameObject.name != "balkabagi(Clone)") {
            sonz = (int)transform.position.z;
            kazami = true;
            anim.SetTrigger(dieHash);
            carpismaObject.audio.Play();
            CancelInvoke("oyunhizifonksiyon");
        }
    }

    /// <summary>
    /// Runs the held item's effect once per tap. canCallFunction stays false until the end, so taps
    /// during the delay or the slow motion start nothing.
    /// </summary>
    public IEnumerator Wait(float time) {
        canCallFunction = false;
        Debug.Log("time started");
        yield return new WaitForSeconds(time);
        biseyvarmi = 0;
        // The weapon appears only after the 0.3 second delay, so the throw animation plays first.
        // silah is cleared before the slow motion, so a pickup taken meanwhile is kept.
        int kullanilan = silah;
        silah = 0;
        // fuze appears 20 units ahead at a fixed height and falls from there. For slow motion,
        // WaitForSeconds counts scaled time, so 1 second at scale 0.2 lasts about 5 real seconds.
        if (kullanilan == 1) Instantiate(balkabagi, new Vector3(zombieli.transform.position.x, zombieli.transform.position.y + 0.1f, zombieli.transform.position.z), Quaternion.identity); else if (kullanilan == 2) Instantiate(fuze, new Vector3(-0.3818618f, 13.76641f, transform.position.z + 20), Quaternion.identity); else if (kullanilan == 3) {
            Time.timeScale = 0.2f;
            // Pitch is lowered by 0.6 and raised by the same amount afterward, so speed-up pitch
            // changes made meanwhile are kept.
            muzik.audio.pitch = muzik.audio.pitch - 0.6f;
            yield return new WaitForSeconds(1);
            Time.timeScale = 1;
            muzik.audio.pitch = muzik.audio.pitch + 0.6f;
        }
        Debug.Log("time ended");
        canCallFunction = true;
    }
    /// <summary>
    /// Ends the magnet: setting z back to 0 stops coins homing in altinscript, and the HUD icon
    /// hides.
    /// </summary>
    public void magnetfonksiyon() {
        Vector3 olcek = magnetobject.transform.localScale;
        olcek.z = 0;
        magnetobject.transform.localScale = olcek;
        magnetvarmi = 0;
        CancelInvoke("magnetfonksiyon");
    }
    /// <summary>
    /// Raises speed by 0.5 at most 5 times, so from 8 it tops out at 10.5, with the music pitch up
    /// 0.05 in total.
    /// </summary>
    public void oyunhizifonksiyon() {
        if (oyunhiziartisi < 5) {
            oyunhizi = oyunhizi + 0.5f;
            muzik.audio.pitch = muzik.audio.pitch + 0.01f;
            oyunhiziartisi++;
        }
    }

    public void OnGUI() {
        GUI.skin = guiSkin;
        int width = Screen.width;
        int height = Screen.height;
        // oyunhizi at 0 or below marks the end of the coast-down, so this branch is the result
        // screen.
        if (!(oyunhizi > 0)) {
            GUI.Box(new Rect(0, 0, width, height), string.Empty);
            // altinkaydedildimi makes the coin total save and the ad run once, not every GUI call.
            if (altinkaydedildimi == 0) {
                if (PlayerPrefs.HasKey("kacaltin")) {
                    // This run's coins are added to the stored lifetime total.
                    PlayerPrefs.SetInt("kacaltin", PlayerPrefs.GetInt("kacaltin") + kacaltin);
                    PlayerPrefs.Flush();
                } else {
                    PlayerPrefs.SetInt("kacaltin", kacaltin);
                    PlayerPrefs.Flush();
                }
                reklamgoster();
                altinkaydedildimi = 1;
            }
            GUI.Label(new Rect(10, 10, width / 8, width / 8), altintexture);
            // Score is coins plus metres run: 12 coins, starting at z 0 and crashing at 250, shows
            // "12 + 250m = 262".
            GUI.Label(new Rect(15 + width / 8, 10, width / 8 * 7, width / 8), kacaltin.ToString() + " + " + (sonz - ilkz).ToString() + "m = " + (kacaltin + sonz - ilkz).ToString());
            // highscore keeps the value loaded in Start, so the badge stays on every frame of a
            // record run, while bikere writes the record only once.
            if (kacaltin + sonz - ilkz > highscore) {
                GUI.Label(new Rect(Screen.width / 3 * 2, width / 8 + 20, width / 3, width / 3), highscoretexture);
                if (bikere == 0) {
                    PlayerPrefs.SetInt("highscore", kacaltin + sonz - ilkz);
                    PlayerPrefs.Flush();
                    bikere = 1;
                }
            }
            if (GUI.Button(new Rect(Screen.width / 4 * 3, Screen.height - width / 4, width / 4, width / 4), playbutton)) Application.LoadLevel(Application.loadedLevelName);
            // A blank button across the middle third of the screen opens the store page.
            if (GUI.Button(new Rect(0, Screen.height / 3, width, Screen.height / 3), string.Empty)) Application.OpenURL("market://details?id=YOUR_APP_ID");
            if (GUI.Button(new Rect(width / 8 * 3, Screen.height - width / 4, width / 4, width / 4), scoretexture)) {
                GoogleGPGS.Instance().SubmitScore("YOUR_LEADERBOARD_ID", kacaltin + sonz - ilkz);
                GoogleGPGS.Instance().ShowLeaderboard("YOUR_LEADERBOARD_ID");
            }
            if (GUI.Button(new Rect(0, Screen.height - width / 4, width / 4, width / 4), menubutton)) Application.LoadLevel("Menu");
        } else {
            // During play the HUD shows the coin count, plus icons for an active magnet and a held
            // item.
            GUI.Label(new Rect(10, 10, width / 8, width / 8), altintexture);
            GUI.Label(new Rect(15 + width / 8, 10, width / 3, width / 8), kacaltin.ToString());
            if (magnetvarmi == 1) GUI.Label(new Rect(Screen.width / 4 * 2, 0, Screen.width / 4, Screen.width / 4), magnetTexture);
            if (biseyvarmi == 1) GUI.Label(new Rect(Screen.width / 4 * 3, 0, Screen.width / 4, Screen.width / 4), hangiTexture);
        }
    }

    public void altinfonksiyon() {
        // The coin count is read back every frame from the x scale that altinscript raises by 1
        // and cuvalscript by 100.
        kacaltin = (int)magnetobject.transform.localScale.x;
    }

    public void reklamgoster() {
        // Shows an interstitial on every other result screen by flipping the stored reklam value
        // between 0 and 1.
        if (PlayerPrefs.GetInt("reklam") == 0) {
            AdmobAd.Instance().ShowInterstitialAd();
            PlayerPrefs.SetInt("reklam", 1);
            PlayerPrefs.Flush();
        } else {
            PlayerPrefs.SetInt("reklam", 0);
            PlayerPrefs.Flush();
        }
    }

    public void ziplamafonksiyon() {
        // The jump ends when the animator's next state is sprint; until then ziplamami lets barier
        // contacts pass.
        if (ziplamami) if (anim.GetNextAnimatorStateInfo(0).nameHash == runHash) ziplamami = false;
    }
}
