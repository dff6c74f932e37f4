/*
 * Spins 5 degrees per frame. On trigger contact it plays the yesiltas-tagged sound, adds 50 to the
 * x scale of the Finish-tagged object and destroys itself.
 */
using UnityEngine;

public class yesiltasscript : MonoBehaviour {
	
	
	private GameObject yesiltassesi;
	private GameObject magnetobject;
	
	// Use this for initialization
	void Start () {
		
		yesiltassesi = GameObject.FindGameObjectWithTag("yesiltas");
		
		magnetobject = GameObject.FindGameObjectWithTag("Finish");
	}
	
	// Update is called once per frame
	void Update () {
		
		transform.Rotate(0,5,0,Space.World);
	}
	
	void OnTriggerEnter()
	{
		yesiltassesi.audio.Play();
		
		Vector3 temp = magnetobject.transform.localScale;
		temp.x = temp.x+50;
		magnetobject.transform.localScale = temp;
		
		Destroy(gameObject);
		
		
	}
}
