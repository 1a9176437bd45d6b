/*
 * Exposes a modeNext handler whose body is empty.
 */
using UnityEngine;

public class ModeScript : MonoBehaviour {

	public void modeNext()
	{
		
	}
}
