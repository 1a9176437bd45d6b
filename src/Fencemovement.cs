/*
 * Copies BikeControl.accel into speed every frame; nothing here moves the object.
 */
using UnityEngine;

public class Fencemovement : MonoBehaviour {

	public float speed;
	void Update () {
		speed = BikeControl.accel;
	}
}
