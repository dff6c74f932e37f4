/*
 * Spinning pickup worth 100 coins: contact plays the yesiltas-tagged sound, adds 100 to the magnet
 * object's x scale, which the player reads as the coin count, and destroys itself.
 */
using UnityEngine;

public class cuvalscript : MonoBehaviour {
    GameObject yesiltassesi;
    GameObject magnetobject;

    public void Start() {
        yesiltassesi = GameObject.FindGameObjectWithTag("yesiltas");
        magnetobject = GameObject.FindGameObjectWithTag("Finish");
    }

    public void Update() {
        transform.Rotate(0, 5, 0, Space.World);
    }

    public void OnTriggerEnter() {
        yesiltassesi.audio.Play();
        Vector3 olcek = magnetobject.transform.localScale;
        olcek.x = olcek.x + 100;
        magnetobject.transform.localScale = olcek;
        Destroy(gameObject);
    }
}
