/*
 * Destroys any object tagged trafficcar that enters this trigger.
 */
using UnityEngine;

public class TrafficDestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	
	void OnTriggerEnter(Collider col)
    {
        if(col.tag == "trafficcar")
        {
            Destroy(col.gameObject);
        }
    }
}
