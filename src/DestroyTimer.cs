using UnityEngine;

public class DestroyTimer : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Removes this object two seconds after it starts.
		Invoke ("destroyself", 2);
	}
	
	void destroyself(){
		Destroy (gameObject);
	}
}
