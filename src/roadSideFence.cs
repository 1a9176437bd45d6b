/*
 * While C is held, spawns a fence copy at this object every frame. It also spawns one where a
 * 50-unit forward ray hits a surface, turned to match that surface's normal.
 */
using UnityEngine;

public class roadSideFence : MonoBehaviour {

	public GameObject roadfenceobject;
	
	//ray cast for road fence

	void Update ()
	{
		if(Input.GetKey(KeyCode.C))
		{
			Debug.Log ("clone");
			Instantiate (roadfenceobject,transform.position,transform.rotation);
			RaycastHit hit;
			Ray ray = new Ray (transform.position,transform.forward);
			if (Physics.Raycast(ray,out hit,50f))
			{
				Instantiate(roadfenceobject,hit.point,Quaternion.FromToRotation(Vector3.up,hit.normal));
			}
		}
	
	}
	}
