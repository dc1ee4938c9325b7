/*
 * Every frame, blocks or allows clicks on the board cells. If any direct child of this object is
 * active, it disables the Collider2D of every cell in mang_ovuong.list_ocuc; otherwise it enables
 * them all. The grid is walked 1-based, rows 1 to sohang and columns 1 to socot. When
 * click_level.level is 1, this happens only outside the "level5x5" scene, so in that scene the
 * cell colliders keep whatever state other code gave them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class load_collider_onoff : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (click_level.level != 1) {
			bool checkactive1 = false;
			foreach (Transform child in transform) {
				if (child.gameObject.activeSelf) {
					checkactive1 = true;
				}
			}
			if (checkactive1) {
				for (int i = 1; i <= mang_ovuong.sohang; i++) {
					for (int j = 1; j <= mang_ovuong.socot; j++) {
						mang_ovuong.list_ocuc [i, j].gameObject.GetComponent<Collider2D> ().enabled = false;
					}
				}

			} else {
				for (int i = 1; i <= mang_ovuong.sohang; i++) {
					for (int j = 1; j <= mang_ovuong.socot; j++) {
						mang_ovuong.list_ocuc [i, j].gameObject.GetComponent<Collider2D> ().enabled = true;
					}
				}
			}
		} else {
			if (Application.loadedLevelName != "level5x5") {
				bool checkactive1 = false;
				foreach (Transform child in transform) {
					if (child.gameObject.activeSelf) {
						checkactive1 = true;
					}
				}
				if (checkactive1) {
					for (int i = 1; i <= mang_ovuong.sohang; i++) {
						for (int j = 1; j <= mang_ovuong.socot; j++) {
							mang_ovuong.list_ocuc [i, j].gameObject.GetComponent<Collider2D> ().enabled = false;
						}
					}

				} else {
					for (int i = 1; i <= mang_ovuong.sohang; i++) {
						for (int j = 1; j <= mang_ovuong.socot; j++) {
							mang_ovuong.list_ocuc [i, j].gameObject.GetComponent<Collider2D> ().enabled = true;
						}
					}
				}
			}
		}
		// On the frame the left mouse button is released, with click_icon.kt_help set, outside
		// "level5x5" and for a level other than 1, the same child check runs again. It gives the
		// same result as the branch above in that frame.
		if (Input.GetMouseButtonUp (0) && Application.loadedLevelName != "level5x5" && click_level.level != 1 && click_icon.kt_help) {
			bool checkactive1 = false;
			foreach (Transform child in gameObject.transform) {
				if (child.gameObject.activeSelf) {
					checkactive1 = true;

				}
			}
			if (checkactive1) {
				for (int i = 1; i <= mang_ovuong.sohang; i++) {
					for (int j = 1; j <= mang_ovuong.socot; j++) {
						mang_ovuong.list_ocuc [i, j].gameObject.GetComponent<Collider2D> ().enabled = false;
					}
				}
			} else {
				for (int i = 1; i <= mang_ovuong.sohang; i++) {
					for (int j = 1; j <= mang_ovuong.socot; j++) {
						mang_ovuong.list_ocuc [i, j].gameObject.GetComponent<Collider2D> ().enabled = true;
					}
				}

			}
		}
	}
}
