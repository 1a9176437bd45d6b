// Stand-in for the bike-physics kit's controller. The kit's physics sets these each frame; here
// the host sets them. No physics is written.
using UnityEngine;

public class BikeControl : MonoBehaviour
{
	public int currentGear;
	public float speed;
	public float motorRPM;
	public float powerShift;
	public static float accel;
}
