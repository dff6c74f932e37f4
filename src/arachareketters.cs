/*
 * Moves its object toward positive z at 3 units per second, in world space.
 */
using UnityEngine;

public class arachareketters : MonoBehaviour {
    public void Start() {
    }

    public void Update() {
        transform.Translate(0, 0, 3 * Time.deltaTime, Space.World);
    }
}
