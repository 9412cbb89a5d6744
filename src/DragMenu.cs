/*
 * Lets a menu button be dragged to create a world-space object that follows the pointer and is
 * removed when the drag ends. OnBeginDrag chooses a prefab from the button's name and the sprite
 * its menu item currently shows, creates it under the pointer, and caches its transform. OnDrag
 * moves that cached transform on each drag event, and OnEndDrag or OnDisable destroys the object.
 * The static ListPositionCtrl.checkscrollrect flag is set true for the length of the drag and
 * cleared at its end.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DragMenu : MonoBehaviour,IBeginDragHandler,IEventSystemHandler,IDragHandler,IEndDragHandler{
	Transform tran;
	Vector3 screenPoint;
	Vector3 offset;
	GameObject ins;

	public void OnBeginDrag (PointerEventData eventData){
		ListPositionCtrl.checkscrollrect = true;
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		// The pointer is converted to world space at the button's own screen depth, so the new
		// object appears under the cursor.
		offset = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));
		if (gameObject.name == "Button_thit") {
			
			// Each check compares the item image's current sprite with an entry of the sprite
			// table, and only a matching sprite creates an object, e.g. sprite 3 gives prefab 3 at
			// scale 0.3.
			if (ManagerObjectAll.manager.btnMenuItem0.GetComponent<UnityEngine.UI.Image> ().sprite == ManagerObjectAll.manager.sprNguyenLieu[1]) {
				ins = Instantiate (ManagerObjectAll.manager.InsNguyenLieu [1], offset, Quaternion.identity);
				ins.transform.localScale = new Vector3 (0.4f, 0.4f, 0);
			}
			if (ManagerObjectAll.manager.btnMenuItem0.GetComponent<UnityEngine.UI.Image> ().sprite == ManagerObjectAll.manager.sprNguyenLieu[3]) {
				ins = Instantiate (ManagerObjectAll.manager.InsNguyenLieu [3], offset, Quaternion.identity);
				ins.transform.localScale = new Vector3 (0.3f, 0.3f, 0);


			}
			if (ManagerObjectAll.manager.btnMenuItem0.GetComponent<UnityEngine.UI.Image> ().sprite == ManagerObjectAll.manager.sprNguyenLieu[5]) {
				ins = Instantiate (ManagerObjectAll.manager.InsNguyenLieu [5], offset, Quaternion.identity);
				ins.transform.localScale = new Vector3 (0.3f, 0.3f, 0);

			}
		}
		else if (gameObject.name == "Button_0") {

			// Under this button the two tables use different indices: sprite 0 gives prefab 1 and
			// sprite 2 gives prefab 5.
			if (ManagerObjectAll.manager.btnMenuItemMax50.GetComponent<UnityEngine.UI.Image> ().sprite == ManagerObjectAll.manager.sprNguyenLieuMax5[0]) {
			ins = Instantiate (ManagerObjectAll.manager.InsNguyenLieuMax5 [1], offset, Quaternion.identity);
				ins.transform.localScale = new Vector3 (0.35f, 0.35f, 0);
					
		}
			if (ManagerObjectAll.manager.btnMenuItemMax50.GetComponent<UnityEngine.UI.Image> ().sprite == ManagerObjectAll.manager.sprNguyenLieuMax5[2]) {
				ins = Instantiate (ManagerObjectAll.manager.InsNguyenLieuMax5 [5], offset, Quaternion.identity);
				ins.transform.localScale = new Vector3 (0.35f, 0.35f, 0);

			}
		}
		else if (gameObject.name == "Button_1") {

			// Here sprite 1 gives prefab 3 and sprite 3 gives prefab 7.
			if (ManagerObjectAll.manager.btnMenuItemMax51.GetComponent<UnityEngine.UI.Image> ().sprite == ManagerObjectAll.manager.sprNguyenLieuMax5[1]) {
				ins = Instantiate (ManagerObjectAll.manager.InsNguyenLieuMax5 [3], offset, Quaternion.identity);
				ins.transform.localScale = new Vector3 (0.35f, 0.35f, 0);

			}
			if (ManagerObjectAll.manager.btnMenuItemMax51.GetComponent<UnityEngine.UI.Image> ().sprite == ManagerObjectAll.manager.sprNguyenLieuMax5[3]) {
				ins = Instantiate (ManagerObjectAll.manager.InsNguyenLieuMax5 [7], offset, Quaternion.identity);
				ins.transform.localScale = new Vector3 (0.35f, 0.35f, 0);

			}
		}
		else if (gameObject.name == "Button_dia") {

			ins = Instantiate (ManagerObjectAll.manager.dia, offset, Quaternion.identity);
			ins.transform.localScale = new Vector3 (0.35f, 0.35f, 0);





		}
		// OnDrag moves whatever tran holds, and tran is set from ins after the branches above.
		tran = ins.transform;
	}
	/// <summary>
	/// Destroying here as well removes the dragged object if the button is disabled before the drag
	/// ends.
	/// </summary>
	void OnDisable(){
		Destroy (ins);
	}
	public void OnDrag(PointerEventData eventData){
		// The cast to Vector2 drops z, so the dragged object sits at z 0.
		tran.position = (Vector2)Camera.main.ScreenToWorldPoint (eventData.position) ;
	}
	public void OnEndDrag(PointerEventData eventData){

		ListPositionCtrl.checkscrollrect = false;
		Destroy (ins);
	}

}
