using UnityEngine;

/// <summary>
/// Removes road pieces once they are more than 30 units behind the object named "zombi".
/// </summary>
public class yolsilme : MonoBehaviour {
	
	private GameObject zombi;
	
	// Use this for initialization
	void Start () {
		
		
		zombi = GameObject.Find("zombi");
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if((zombi.transform.position.z-transform.position.z)>30)
		{
			
			Destroy(gameObject);
			
			
		}
		
	}
}
