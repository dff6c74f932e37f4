/*
 * Keeps its object 35 units ahead of the camera in z, leaving x and y unchanged.
 */
using UnityEngine;

public class cityscript : MonoBehaviour {
    public GameObject kamera;

    public void Start() {
    }

    public void Update() {
        Vector3 konum = transform.position;
        konum.z = kamera.transform.position.z + 35;
        transform.position = konum;
    }
}
