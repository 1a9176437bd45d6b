using UnityEngine;

/// <summary>
/// Orbits this object around the target's position about the world up axis at 20 degrees per
/// second, independent of frame rate.
/// </summary>
public class Lookatrotate : MonoBehaviour {
	public GameObject target;
	
	// Update is called once per frame
	void Update () {
		transform.RotateAround(target.transform.position, Vector3.up, 20*Time.deltaTime);
		
	}
}
