/*
 * Drives a traffic car that changes lanes on a timer and counts near overtakes by the player. The
 * car's name encodes its lane and side. RLane and LLane act only on matching names: they set a
 * target z, light the indicator and rename the car. Three seconds later reset clears the lights
 * and schedules the next pair of moves, so the cycle repeats.
 */
using UnityEngine;

public class LaneScript : MonoBehaviour
{
	public bool move;
	public float value;
	public GameObject LLight;
	public GameObject RLight;

	public float L1left;
	public float L1right;
	public float L2left;
	public float L2right;

	public static LaneScript lanes;
	bool overtake;
		
		void Start ()
		{
				// lanes holds the most recently started instance, so with several cars only one is
				// reachable through it.
				lanes = this;
				overtake = true;
				move = false;
				Invoke ("RLane",2);		
				Invoke ("LLane",8);
		}
		
		void Update ()
		{
				if (move == true) {
						// Lerping by deltaTime covers a fraction of the remaining gap each frame,
						// so the car eases toward value instead of moving at a constant speed.
						transform.position = new Vector3 (transform.position.x, transform.position.y, Mathf.Lerp (transform.position.z, value, Time.deltaTime));
						
						if (value == 10 || value == 3) { 
								Transform wheel = GameObject.Find ("LF_Wheel").transform;
								wheel.localEulerAngles = new Vector3 (0, 30 , 0);
						}	
				}
		}

		void RLane ()
		{
				if (this.name == "L1Rcar") {
						LLight.SetActive (true);
						move = true;
						value = L1left;
						gameObject.name = "L1Lcar";
						Invoke ("reset",3);

				}
				else if (this.name == "L2Rcar") {
						LLight.SetActive (true);
						move = true;
						value = L2left;
						gameObject.name = "L2Lcar";
						Invoke ("reset",3);

				}
				
		}

		void LLane ()
		{
				if (this.name == "L1Lcar") {
						RLight.SetActive (true);
						move = true;
						value = L1right;
						gameObject.name = "L1Rcar";
						Invoke ("reset",3);
				}
				else if (this.name == "L2Lcar") {
						RLight.SetActive (true);
						move = true;
						value =  L2right;
						gameObject.name = "L2Rcar";
						Invoke ("reset",3);
				}
				
		}

		void reset ()
		{
				move = false;
				LLight.SetActive (false);
				RLight.SetActive (false);
				Invoke ("RLane",1);
				Invoke ("LLane",4);
		}
		
		
		/// <summary>
		/// The overtake flag counts a near overtake once per pass until the player leaves the trigger.
		/// </summary>
		void OnTriggerEnter (Collider col)
		{
				
				if (col.tag == "Player" && overtake == true) {
						overtake = false;
						PlayerPrefs.SetInt ("OverTake", PlayerPrefs.GetInt ("OverTake") + 1);
						Debug.Log ("near overtake");
				}
		}
		
		void OnTriggerExit (Collider col)
		{
				if (col.tag == "Player") {
						overtake = true;
				}
		}
}
