/*
 * When the player enters this trigger, it tags the root object Ready so that RoadDestroyScript
 * deletes it.
 */
using UnityEngine;

public class TagChanger : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

	void OnTriggerEnter(Collider collider)
	{
		if(collider.tag == "Player")
		{
			gameObject.transform.root.tag = "Ready";

		}
		
	}
}
