/*
 * Thrown item that flies forward at 15 units per second. Once it is more than 5 units ahead of the
 * player, it spawns patlama at its z, deactivates every object tagged Respawn and destroys itself;
 * bikere keeps this to one time. Touching anything not named zombi also destroys it.
 */
using UnityEngine;

public class balkabagiscript : MonoBehaviour {
    GameObject[] patlayacaklar = new GameObject[4];
    GameObject zombi;
    int bikere;
    public GameObject patlama;

    public void Start() {
        zombi = GameObject.FindGameObjectWithTag("Player");
    }

    public void Update() {
        transform.Translate(0, 0 * Time.deltaTime, 15 * Time.deltaTime, Space.World);
        if (!(transform.position.z - zombi.transform.position.z <= 5) && bikere == 0) {
            Instantiate(patlama, new Vector3(-0.3376292f, 0, transform.position.z), Quaternion.identity);
            patlayacaklar = GameObject.FindGameObjectsWithTag("Respawn");
            foreach (GameObject patlayacak in patlayacaklar) patlayacak.active = false;
            Destroy(gameObject);
            bikere = 1;
        }
    }

    public void OnTriggerEnter(Collider col) {
        if (col.gameObject.name != "zombi") Destroy(gameObject);
    }
}
