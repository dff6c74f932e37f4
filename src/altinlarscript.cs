/*
 * Hides its object at start half the time: rolls 5 to 9 of 0 to 9.
 */
using UnityEngine;

public class altinlarscript : MonoBehaviour {
    public void Start() {
        if (Random.Range(0, 10) > 4) gameObject.active = false;
    }

    public void Update() {
    }
}
