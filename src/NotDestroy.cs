/*
 * Walks customer sprites back and forth between scene waypoints, picking the route each frame from
 * the GameObject's name, and objects with any other name do nothing. Each step uses
 * Vector3.MoveTowards at 0.5 units per second and sets the y rotation to 0 or 200 degrees to
 * switch which way the sprite faces. Three customers pace a single leg between two posleft points,
 * with checkmoving telling which end they are heading for. The rest walk two-stage legs through a
 * shared middle waypoint in posup or posright and track the stage in check. One of them also
 * pauses at both ends through the wait coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NotDestroy : MonoBehaviour {
	public static NotDestroy ins;
	/// <summary>
	/// The routes use posleft indices 0 to 5, posup 0 to 3 and posright 0 to 2; an array set up
	/// shorter than the index a customer reads throws once that customer moves.
	/// </summary>
	public Transform[] posleft;
	public Transform[] posright;
	public Transform[] posup;
	/// <summary>
	/// False while heading to the first end of the route and true while heading back to the other
	/// end; each arrival flips it.
	/// </summary>
	private bool checkmoving = false;
	/// <summary>
	/// For two-stage paths, check is the stage within a leg: 0 means heading to the shared middle
	/// waypoint, 1 means heading to the leg's end, 2 means pausing at the end ("khach 4-cogai").
	/// </summary>
	private int check = 0;
	static Dictionary<string, int> du;
	
	// Update is called once per frame
	void Update () {
		switch(name){
		case "khach 10-bagia":

			if(checkmoving == false){
				transform.localRotation = Quaternion.Euler(0, 0, 0);
				// MoveTowards returns the target exactly once it is within one frame's step (0.5 ×
				// deltaTime), and Unity's Vector3 equality tolerates tiny float error, so this
				// arrival test is met rather than overshot.
				transform.position = Vector3.MoveTowards(transform.position, posleft[0].position, 0.5f * Time.deltaTime);
				if(transform.position == posleft[0].position){
					checkmoving = true;
				}
			}
			// This is a separate if, not an else, so on the frame the first end is reached the
			// customer already starts back toward posleft[3] in the same Update.
			if(checkmoving == true)
			{
				transform.localRotation = Quaternion.Euler(0, 200f, 0);
				transform.position = Vector3.MoveTowards(transform.position, posleft[3].position, 0.5f * Time.deltaTime);
				if(transform.position == posleft[3].position){
					checkmoving = false;
				}

			}

			
			break;
		// This is the same pacing as above, between posleft[1] and posleft[4].
		case "khach 6-onggia":

			if(checkmoving == false){
				transform.localRotation = Quaternion.Euler(0, 0, 0);
				transform.position = Vector3.MoveTowards(transform.position, posleft[1].position, 0.5f * Time.deltaTime);
				if(transform.position == posleft[1].position){
					checkmoving = true;
				}
			}
			if(checkmoving == true)
			{
				transform.localRotation = Quaternion.Euler(0, 200f, 0);
				transform.position = Vector3.MoveTowards(transform.position, posleft[4].position, 0.5f * Time.deltaTime);
				if(transform.position == posleft[4].position){
					checkmoving = false;
				}
				
			}
			break;
		// This is the same pacing again, between posleft[2] and posleft[5].
		case "khach 5-cogai":
			
			if(checkmoving == false){
				transform.localRotation = Quaternion.Euler(0, 0, 0);
				transform.position = Vector3.MoveTowards(transform.position, posleft[2].position, 0.5f * Time.deltaTime);
				if(transform.position == posleft[2].position){
					checkmoving = true;
				}
			}
			if(checkmoving == true)
			{
				transform.localRotation = Quaternion.Euler(0, 200f, 0);
				transform.position = Vector3.MoveTowards(transform.position, posleft[5].position, 0.5f * Time.deltaTime);
				if(transform.position == posleft[5].position){
					checkmoving = false;
				}
			}
			break;
		// The route runs through posup[2] to posup[3], then back through posup[2] to posup[1];
		// every new leg starts by returning to the middle waypoint.
		case "khach 8-thanhnien":
			if(checkmoving == false){
				if(check == 0){
					transform.localRotation = Quaternion.Euler(0, 200f, 0);
					transform.position = Vector3.MoveTowards(transform.position, posup[2].position, 0.5f * Time.deltaTime);
					if(transform.position == posup[2].position){
						check = 1;
					}
				}
				// The separate ifs let stage 1 begin in the same frame that stage 0 ends, and
				// resetting check to 0 after the final arrival sends the next leg through the
				// middle again.
				if(check == 1)
				{
					transform.localRotation = Quaternion.Euler(0, 0, 0);
					transform.position = Vector3.MoveTowards(transform.position, posup[3].position, 0.5f * Time.deltaTime);
					if(transform.position == posup[3].position){
						checkmoving = true;
						check = 0;
					}
				}
			}
			if(checkmoving == true){
				if(check == 0){
					transform.localRotation = Quaternion.Euler(0, 200f, 0);
					transform.position = Vector3.MoveTowards(transform.position, posup[2].position, 0.5f * Time.deltaTime);
					if(transform.position == posup[2].position){
						check = 1;
					}
				}
				if(check == 1)
				{
					transform.localRotation = Quaternion.Euler(0, 0, 0);
					transform.position = Vector3.MoveTowards(transform.position, posup[1].position, 0.5f * Time.deltaTime);
					if(transform.position == posup[1].position){
						checkmoving = false;
						check = 0;
					}
				}
			}
			break;
		// This follows the same two-stage pattern, with the legs ending at posup[3] and posup[0].
		case "khach 9-bagia":
			if(checkmoving == false){
				if(check == 0){
					transform.localRotation = Quaternion.Euler(0, 200f, 0);
					transform.position = Vector3.MoveTowards(transform.position, posup[2].position, 0.5f * Time.deltaTime);
					if(transform.position == posup[2].position){
						check = 1;
					}
				}
				if(check == 1)
				{
					transform.localRotation = Quaternion.Euler(0, 0, 0);
					transform.position = Vector3.MoveTowards(transform.position, posup[3].position, 0.5f * Time.deltaTime);
					if(transform.position == posup[3].position){
						checkmoving = true;
						check = 0;
					}
				}
			}
			if(checkmoving == true){
				if(check == 0){
					transform.localRotation = Quaternion.Euler(0, 200f, 0);
					transform.position = Vector3.MoveTowards(transform.position, posup[2].position, 0.5f * Time.deltaTime);
					if(transform.position == posup[2].position){
						check = 1;
					}
				}
				if(check == 1)
				{
					transform.localRotation = Quaternion.Euler(0, 0, 0);
					transform.position = Vector3.MoveTowards(transform.position, posup[0].position, 0.5f * Time.deltaTime);
					if(transform.position == posup[0].position){
						checkmoving = false;
						check = 0;
					}
				}
			}
			break;
		// This is a two-stage route on posright: through posright[1] to posright[2], then through
		// posright[1] back to posright[0].
		case "khach 1-thanhnienaodo":
			if(checkmoving == false){
				if(check == 0){
					transform.localRotation = Quaternion.Euler(0, 200f, 0);
					transform.position = Vector3.MoveTowards(transform.position, posright[1].position, 0.5f * Time.deltaTime);
					if(transform.position == posright[1].position){
						check = 1;
					}
				}
				if(check == 1)
				{
					transform.localRotation = Quaternion.Euler(0, 0, 0);
					transform.position = Vector3.MoveTowards(transform.position, posright[2].position, 0.5f * Time.deltaTime);
					if(transform.position == posright[2].position){
						checkmoving = true;
						check = 0;
					}
				}
			}
			if(checkmoving == true){
				if(check == 0){
					transform.localRotation = Quaternion.Euler(0, 200f, 0);
					transform.position = Vector3.MoveTowards(transform.position, posright[1].position, 0.5f * Time.deltaTime);
					if(transform.position == posright[1].position){
						check = 1;
					}
				}
				if(check == 1)
				{
					transform.localRotation = Quaternion.Euler(0, 0, 0);
					transform.position = Vector3.MoveTowards(transform.position, posright[0].position, 0.5f * Time.deltaTime);
					if(transform.position == posright[0].position){
						checkmoving = false;
						check = 0;
					}
				}
			}
			break;
		// This is the same posright route as above, with a 2 s stop at each end.
		case "khach 4-cogai":
			if(checkmoving == false){
				if(check == 0){
					transform.localRotation = Quaternion.Euler(0, 200f, 0);
					transform.position = Vector3.MoveTowards(transform.position, posright[1].position, 0.5f * Time.deltaTime);
					if(transform.position == posright[1].position){
						check = 1;
					}
				}
				if(check == 1)
				{
					transform.localRotation = Quaternion.Euler(0, 0, 0);
					transform.position = Vector3.MoveTowards(transform.position, posright[2].position, 0.5f * Time.deltaTime);
					if(transform.position == posright[2].position){
						// This customer pauses at each end. check 2 holds her still and starts one
						// wait, which turns her round (checkmoving flips) with check 0 after 2 s.
						check = 2;
						StartCoroutine(wait());
					}
				}
			}
			// A check of 2 matches neither stage, so while wait runs this block also leaves her in
			// place.
			if(checkmoving == true){
				if(check == 0){
					transform.localRotation = Quaternion.Euler(0, 200f, 0);
					transform.position = Vector3.MoveTowards(transform.position, posright[1].position, 0.5f * Time.deltaTime);
					if(transform.position == posright[1].position){
						check = 1;
					}
				}
				if(check == 1)
				{
					transform.localRotation = Quaternion.Euler(0, 0, 0);
					transform.position = Vector3.MoveTowards(transform.position, posright[0].position, 0.5f * Time.deltaTime);
					if(transform.position == posright[0].position){
						check = 2;
						StartCoroutine(wait());
					}
				}
			}
			break;
		}
	}
	/// <summary>
	/// Both arrivals of "khach 4-cogai" go through here: after 2 s she turns round, out at
	/// posright[2] and back in at posright[0].
	/// </summary>
	IEnumerator wait(){
		// check stays 2 until this finishes, and no stage starts wait while check is 2, so a
		// second wait cannot start during the pause.
		yield return new WaitForSeconds(2);
		checkmoving = !checkmoving;
		check = 0;
	}
	
}
