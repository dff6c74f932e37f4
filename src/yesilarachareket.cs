using UnityEngine;

public class yesilarachareket : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Moves along its own x axis, so its facing sets the direction.
		transform.Translate(-3*Time.deltaTime,0,0,Space.Self);
	}
}
