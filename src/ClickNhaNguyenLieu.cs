using UnityEngine;

/// <summary>
/// Tap handling for the ingredient house: a tap opens the ingredient store, and during the
/// tutorial it moves step 2 (tap the house) on to step 3 (buy meat).
/// </summary>
public class ClickNhaNguyenLieu : MonoBehaviour {
    bool checkdown;

    void OnMouseDown () {
        checkdown = true;
    }
    void OnMouseUp () {
        if (checkdown == false) {
            return;
        }
        checkdown = false;
        ControllButton.crl.PanelNguyenLieu.SetActive(true);
        if (HuongDanGame.SaveHD == 0 && HuongDanGame.CountHD == 2) {
            HuongDanGame.CountHD = 3;
        }
    }
}
