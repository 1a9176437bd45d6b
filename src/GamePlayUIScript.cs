/*
 * Holds a public timer value; its per-frame Update does nothing.
 */
using UnityEngine;

public class GamePlayUIScript : MonoBehaviour {

	public float timer;
	void Update(){
	}
}
