/*
 * Removes the object this script is attached to two seconds after it starts.
 */
using UnityEngine;
using System.Collections;

public class DisableCoin : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine (waitdes ());
	}
	IEnumerator waitdes () {
		yield return new WaitForSeconds (2f);
		if (gameObject != null) {
			Destroy (gameObject);
		}
	}
}
