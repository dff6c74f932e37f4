/*
 * Missile that starts flipped 180 degrees about x and falls at 15 units per second. Below height 1
 * it spawns patlama at its z, deactivates every Respawn-tagged object and destroys itself, with
 * bikere keeping this to one time.
 */
using UnityEngine;

public class fuzescript : MonoBehaviour {
    GameObject[] patlayacaklar = new GameObject[4];
    GameObject zombi;
    int bikere;
    public GameObject patlama;

    public void Start() {
        zombi = GameObject.FindGameObjectWithTag("Player");
        transform.Rotate(180, 0, 0);
    }

    public void Update() {
        transform.Translate(0, -15 * Time.deltaTime, 0, Space.World);
        if (!(transform.position.y >= 1) && bikere == 0) {
            Instantiate(patlama, new Vector3(-0.3376292f, 0, transform.position.z), Quaternion.identity);
            patlayacaklar = GameObject.FindGameObjectsWithTag("Respawn");
            foreach (GameObject patlayacak in patlayacaklar) patlayacak.active = false;
            Destroy(gameObject);
            bikere = 1;
        }
    }
}
