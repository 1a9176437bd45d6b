/*
 * Holds arrays of spawn points and prefabs; its start and respwan methods are empty.
 */
using UnityEngine;

public class spwan : MonoBehaviour {

	
	public Transform[] spwanlocation;
	public GameObject[] spwanprefab;
	public GameObject[] spwanprefabclone;

	void start () {
	}
	
	void respwan () {

}
}
