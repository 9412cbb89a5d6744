/*
 * Pans the orthographic camera by dragging with mouse button 0 and toggles zoom between sizes 2
 * and 4 on a double tap. Each frame the camera is clamped to a box chosen by the zoom level.
 * Setting the check flags turns drag or zoom off, and both also pause while panels on other
 * singletons are shown.
 */
using UnityEngine;

public class MovingCamera : MonoBehaviour 
{
    //This script is attached on the Main Camera in your Scene
    public static MovingCamera movecm;
	/// <summary>
	/// This box applies only when orthographicSize is exactly 4; any other size uses the Pos1 box.
	/// </summary>
	public float MaxPosX;
	public float MaxPosY;
	public float MinPosX;
	public float MinPosY;

    #region LocalVariables
    private Vector3 dragOrigin;
    private Vector3 current_position = Vector3.zero;
    private Vector3 camera_position = Vector3.zero;
    private Vector3 hit_position = Vector3.zero;
	public bool checkDragCamera;
	public bool checkZoomCamera;
	//Kiểm tra touch
	private float _doubleTapTimeD;

	public float MaxPos1X;
	public float MaxPos1Y;
	public float MinPos1X;
	public float MinPos1Y;
    #endregion

    void Awake()
    {
        // Each Awake overwrites the static field, so the last instance to wake is the one exposed.
        movecm = this;
    }

    void Update()
    {
		if(GetComponent<Camera>().orthographicSize == 4)
		{
		transform.position = new Vector3(Mathf.Clamp(transform.position.x,MinPosX,MaxPosX),Mathf.Clamp(transform.position.y,MinPosY,MaxPosY),transform.position.z);
		}else{
			transform.position = new Vector3(Mathf.Clamp(transform.position.x,MinPos1X,MaxPos1X),Mathf.Clamp(transform.position.y,MinPos1Y,MaxPos1Y),transform.position.z);
		}
		if(checkDragCamera == false)
		{
			// The press stores both the screen point and the camera position, so each drag frame
			// measures from a fixed start instead of summing per-frame deltas.
			if (Input.GetMouseButtonDown(0))
			{
				hit_position = Input.mousePosition;
				camera_position = transform.position;
			}
			if (Input.GetMouseButton(0))
			{
				current_position = Input.mousePosition;
				LeftMouseDrag(); //drag camera 
			}
		}
		//Kiểm tra chạm 2 lần để Zoom Camera
		bool checkTap = false;
		if(checkZoomCamera == false && ControllButton.crl.PanelNguyenLieu.activeSelf == false)
		{
			if(Input.GetMouseButtonDown(0))
			{
				// Presses at 10.00 s and 10.15 s count as a double tap and toggle the size;
				// presses at 10.00 s and 10.30 s do not.
				if(Time.time< _doubleTapTimeD + 0.2f)
				{
					checkTap = true;
				}
				_doubleTapTimeD = Time.time;
			}
			if(checkTap)
			{
				if(GetComponent<Camera>().orthographicSize == 2)
				{
					GetComponent<Camera>().orthographicSize = 4;
				}else{
					GetComponent<Camera>().orthographicSize = 2;
				}
			}
		}


    }

    #region MultyTouch
    void LeftMouseDrag()
    {
		if(checkDragCamera == false && ManagerObjectAll.manager.MenuThitNuong.activeSelf == false )
		{
			// Both points are converted by the same camera, so their difference is the pointer's
			// travel in world units; negating it makes the scene follow the pointer.
			Vector3 offset = Camera.main.ScreenToWorldPoint(current_position) -
				Camera.main.ScreenToWorldPoint(hit_position);
			//Right direction 
			offset = offset * -1;
			//Setting up the new Pos of camera 
			Vector3 position = camera_position + offset;
			//Setting up limit of camera movement 
			if(GetComponent<Camera>().orthographicSize == 4)
			{
				position = new Vector3(Mathf.Clamp(position.x,MinPosX,MaxPosX),Mathf.Clamp(position.y,MinPosY,MaxPosY),position.z);
			}else{
				position = new Vector3(Mathf.Clamp(position.x,MinPos1X,MaxPos1X),Mathf.Clamp(position.y,MinPos1Y,MaxPos1Y),position.z);
			}
			//Move the camera 
			transform.position = position;
		}
    }

    #endregion
}
