using UnityEngine;

public class GrassController : MonoBehaviour {

	public GameObject[] trees;

	void Start () {
		for (int i = 0; i < trees.Length; i++) {
			trees[i].SetActive(false);
		}

		// "stagemode" must be a valid index into trees, and only that one entry stays active.
		trees [PlayerPrefs.GetInt("stagemode")].SetActive (true);
	}
}
