/*
 * When the player enters this trigger, it asks the RoadController for the next segment, enables
 * the TrafficDestroy collider and begins deleting every object tagged Ready. Update repeats the
 * deletion each frame until none remain.
 */
using UnityEngine;

public class RoadDestroyScript : MonoBehaviour {
	public bool destroyroads;
	GameObject roadcontrol;
	public GameObject TrafficDestroy;
	// Use this for initialization
	void Start () {
		// The traffic-clearing collider stays off until the player reaches this trigger.
		BoxCollider _box = TrafficDestroy.GetComponent<BoxCollider>();
		_box.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(destroyroads)
		{
			if(GameObject.FindGameObjectWithTag("Ready")!= null)
			{
				GameObject[] readyroads = GameObject.FindGameObjectsWithTag("Ready");
				
				foreach (GameObject road in readyroads)
				{
					Destroy(road);
				}


			}
			else
			{
				destroyroads = false;
			}
		}
	}
	
	void OnTriggerEnter(Collider collider)
	{
		if(collider.tag == "Player")
		{
			
			destroyroads = true;
			roadcontrol = GameObject.FindGameObjectWithTag("RoadController");
			roadcontrol.GetComponent<RoadController>().createroad();
			BoxCollider _box = TrafficDestroy.GetComponent<BoxCollider>();
			_box.enabled = true;
		}
	}
}
