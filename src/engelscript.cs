/*
 * Destroys its object once the player is more than 20 units past it in z.
 */
using UnityEngine;

public class engelscript : MonoBehaviour {
    GameObject zombi;

    public void Start() {
        zombi = GameObject.FindGameObjectWithTag("Player");
    }

    public void LateUpdate() {
        if (!(zombi.transform.position.z - transform.position.z <= 20)) Destroy(gameObject);
    }
}
