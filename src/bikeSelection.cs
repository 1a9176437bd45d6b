using UnityEngine;

/// <summary>
/// Finds objects by exact name; GameObject.Find returns only active objects.
/// </summary>
public class bikeSelection : MonoBehaviour {
	
	void sportbike ()
	{
		
		GameObject.Find("dirt").SetActive(false);
		GameObject.Find("Motorbike1").SetActive(true);
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
