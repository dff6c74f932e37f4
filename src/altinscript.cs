/*
 * Coin pickup: it spins each frame, and on contact it plays the coin sound, adds 1 to the magnet
 * object's x scale, where the run's coin count lives, and destroys itself.
 */
using UnityEngine;

public class altinscript : MonoBehaviour {
    GameObject altinsesi;
    bool degdimi;
    public GameObject magnetobject;
    GameObject zombi;

    public void Start() {
        zombi = GameObject.FindGameObjectWithTag("Player");
        altinsesi = GameObject.Find("altinsesi");
        magnetobject = GameObject.FindGameObjectWithTag("Finish");
    }

    public void Update() {
        // With the magnet on (z scale 1), a coin less than 2 units ahead of the player turns
        // toward them and flies at 11 units per second.
        if (magnetobject.transform.localScale.z == 1) if (!(transform.position.z - zombi.transform.position.z >= 2)) {
            transform.LookAt(zombi.transform.position);
            transform.Translate(0, 0, 11 * Time.deltaTime, Space.Self);
        } else transform.Rotate(0, 5, 0, Space.World); else transform.Rotate(0, 5, 0, Space.World);
    }

    public void OnTriggerEnter() {
        altinsesi.audio.Play();
        degdimi = true;
        Vector3 olcek = magnetobject.transform.localScale;
        olcek.x = olcek.x + 1;
        magnetobject.transform.localScale = olcek;
        Destroy(gameObject);
    }
}
