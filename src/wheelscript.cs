using UnityEngine;

/// <summary>
/// Spins the wheel each frame by CarMovement's speed, without scaling by deltaTime.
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
		gameObject.transform.Rotate(Vector3.left * CarMovement.carmovement.speed);
	}
}
