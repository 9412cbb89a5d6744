using UnityEngine;
using System.Collections;

/// <summary>
/// Behaviour depends on the GameObject name: "Audi" loops, and "Lexus" drives to posend and then
/// restarts from posbeginend.
/// </summary>
public class MovingCar : MonoBehaviour {
	public Transform posbegin;
	public Transform posfinish;
	public Transform posend;
	public Transform posbeginend;
	private int i;
	private float speed;
	// True while the Lexus waits at posend, so one stop() runs per arrival.
	private bool stopping;
	// Use this for initialization
	void Start () {
		// Speed is 2 world units per second and does not depend on frame rate.
		speed = 2;
	}
	
	/// <summary>
	/// After 5 s the car jumps to posbeginend, and Update drives it toward posend again.
	/// </summary>
	IEnumerator stop(){
		yield return new WaitForSeconds(5);
		transform.position = posbeginend.position;
		stopping = false;
	}
	// Update is called once per frame
	void Update () {
		if(name == "Audi"){
			if(transform.position != posfinish.position){
				transform.position = Vector3.MoveTowards(transform.position,posfinish.position,speed * Time.deltaTime   );
			}else if(transform.position == posfinish.position){
				// On arriving, the Audi snaps back to posbegin and repeats the run.
				transform.position = posbegin.position;
			}
		}
		if(name == "Lexus"){
			if(transform.position != posend.position){
				transform.position = Vector3.MoveTowards(transform.position,posend.position,speed * Time.deltaTime   );
			}
			else if(transform.position == posend.position && !stopping){
				stopping = true;
				StartCoroutine(stop());
			}
		}
	}
}
