using UnityEngine;

/// <summary>
/// The station menu's scroll list. checkscrollrect is raised while a menu item is dragged
/// (DragMenu), so the list does not scroll under the drag.
/// </summary>
public class ListPositionCtrl : MonoBehaviour {
    public static bool checkscrollrect;
}
