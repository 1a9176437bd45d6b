using UnityEngine;

/// <summary>
/// Refreshes the label on this object with the saved coin total every frame.
/// </summary>
public class totalcoinsScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<UILabel>().text=string.Empty + PlayerPrefs.GetInt("TotalCoins");
	}
}
