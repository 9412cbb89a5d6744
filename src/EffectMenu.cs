using UnityEngine;

/// <summary>
/// Spins about z at 25 degrees per second, independent of frame rate.
/// </summary>
public class EffectMenu : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		gameObject.transform.Rotate (0, 0, 25 * Time.deltaTime);
	}
}
