using UnityEngine;
using System.Collections;

/// <summary>
/// On food that grills: a fixed time after it starts, its sprite becomes spriteFinish, the
/// finished sprite that plating, the chef and the save compare with.
/// </summary>
public class ScThitnuong : MonoBehaviour {
    public Sprite spriteFinish;
    float timeGrill = 5f;

    void Start () {
        StartCoroutine(grill());
    }
    IEnumerator grill () {
        yield return new WaitForSeconds(timeGrill);
        GetComponent<SpriteRenderer>().sprite = spriteFinish;
    }
}
