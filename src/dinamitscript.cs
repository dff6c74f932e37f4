/*
 * Spins 5 degrees per frame about world y and vanishes on any trigger contact.
 */
using UnityEngine;

public class dinamitscript : MonoBehaviour {
    public void Start() {
    }

    public void Update() {
        transform.Rotate(0, 5, 0, Space.World);
    }

    public void OnTriggerEnter() {
        Destroy(gameObject);
    }
}
