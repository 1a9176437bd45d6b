using UnityEngine;

/// <summary>
/// Finds the shown bike by exact name; GameObject.Find returns only active objects, so the
/// hidden sport bike is wired in the scene.
/// </summary>
public class bikeSelection : MonoBehaviour {
	public GameObject Motorbike1;
	
	void sportbike ()
	{
		
		GameObject.Find("dirt").SetActive(false);
		Motorbike1.SetActive(true);
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
