/*
 * Flags an overlap between a movable stove or table and "colliderbanbep" or "collidertuongnha"
 * colliders by tinting the parent sprite red and drawing it one sorting layer higher, then undoes
 * both on exit. Stoves (tags bep1 to bep5) read the drag flag from ClickBanBep, and tables read it
 * from MovingBanAn on ChuaScript.
 */
using UnityEngine;

public class ColliderChil : MonoBehaviour {
    public GameObject NenVang;
    public GameObject objecParent;
    public GameObject ChuaScript;
    /// <summary>
    /// Start captures this order, the bump adds one to it, and exit restores it.
    /// </summary>
    int numberlayer;
	// Use this for initialization
	void Start () {
        numberlayer = objecParent.GetComponent<SpriteRenderer>().sortingOrder; //lưu lại giá trị Layer lúc đầu
	
	}
    void OnTriggerStay2D(Collider2D cl)
    {
        if (cl.gameObject.tag == "colliderbanbep" || cl.gameObject.tag == "collidertuongnha")
        {
            //Nếu chạm vào 1 trong 2 chỗ trên thì set đỏ lên cho ta biết đc
            //Phần bếp
            if (objecParent.gameObject.tag == "bep1" || objecParent.gameObject.tag == "bep2" || objecParent.gameObject.tag == "bep3" || objecParent.gameObject.tag == "bep4" || objecParent.gameObject.tag == "bep5")
            {
                // Stoves turn red only while being dragged, but rise a layer on any overlap.
                if (gameObject.GetComponentInParent<ClickBanBep>().checkdragbanbep == true)
                {
                    objecParent.GetComponent<SpriteRenderer>().color = Color.red;
                }
                objecParent.GetComponent<SpriteRenderer>().sortingOrder = numberlayer + 1;
            }
            //Phần bàn
            else
            {
                // Tables change neither colour nor layer unless they are being dragged.
                if (ChuaScript.GetComponent<MovingBanAn>().checkdragbanan == true)
                {
                    objecParent.GetComponent<SpriteRenderer>().color = Color.red;
                    objecParent.GetComponent<SpriteRenderer>().sortingOrder = numberlayer + 1;
                }
            }          
        }
    }
    void OnTriggerExit2D(Collider2D cl)
    {
        if (cl.gameObject.tag == "colliderbanbep" || cl.gameObject.tag == "collidertuongnha")
        {
            // Exit resets unconditionally, even if nothing was tinted.
            objecParent.GetComponent<SpriteRenderer>().color = Color.white;
            objecParent.GetComponent<SpriteRenderer>().sortingOrder = numberlayer;
        }
    }
}
