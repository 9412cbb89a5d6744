using UnityEngine;

/// <summary>
/// Scene-wide holder of the floor slots and the walking points of the restaurant. PosTable[i] is
/// the floor slot whose saved keys are "Key" + i; PosMoveTable and the PosBegin points are the
/// waypoints customers and waiters walk through.
/// </summary>
public class MangerPosTable : MonoBehaviour {
    public static MangerPosTable mang;
    public Transform[] PosTable;
    public Transform[] PosMoveTable;
    public Transform PosBegin, PosBegin1, PosBegin2, Posbegin3, PosBegin4, PosBegin5;

    void Awake () {
        mang = this;
    }
}
