using UnityEngine;

/// <summary>
/// Keeps the light 39 units ahead of the camera on z; x and y stay fixed.
/// </summary>
public class pointlightscript : MonoBehaviour {
	
	public GameObject kamera;
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		Vector3 temp = transform.position;
		temp.z = kamera.transform.position.z+39;
		transform.position = temp;
		
		
	}
}
