/*
 * Moves the car backward at speed units per second, keeps the latest started instance in a static
 * field, and destroys it on touching a "Ready"-tagged object.
 */
using UnityEngine;

public class CarMovement : MonoBehaviour {

	public float speed;

	public static CarMovement carmovement;

	void Start () {
		carmovement = this;
	}
	

	void Update () {
		transform.Translate (Vector3.back * speed * Time.deltaTime);
	}

	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "Ready") {
			Destroy(gameObject);
		}
	}
}
