using UnityEngine;

/// <summary>
/// Spins in place and plays the pickup sound held by the GameController-tagged object, then removes
/// itself.
/// </summary>
public class magnetscript : MonoBehaviour {
	
	
	private GameObject magnetsesi;
	// Use this for initialization
	void Start () {
	
		magnetsesi = GameObject.FindGameObjectWithTag("GameController");
	}
	
	// Update is called once per frame
	void Update () {
		
		transform.Rotate(0,5,0,Space.World);
	}
	
	/// <summary>
	/// Any collider entering the trigger counts as a pickup.
	/// </summary>
	void OnTriggerEnter()
	{
		magnetsesi.audio.Play();


		Destroy(gameObject);
		
	}
}
