using UnityEngine;

/// <summary>
/// Spins the wheel by CarMovement's speed, in degrees a second.
/// </summary>
public class wheelscript : MonoBehaviour {
	public static wheelscript wheeli;
	public float minAng;
	public float ste ;
	public float maxAng = 90;
	void Start () 
	{

		wheeli=this;
	}
	
	// Update is called once per frame
	void Update () 
	{
		gameObject.transform.Rotate(Vector3.left * CarMovement.carmovement.speed * Time.deltaTime);
	}
}
