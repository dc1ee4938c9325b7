/*
 * Sets Times.kt_time once at start. Then, every frame, it shows thanhdk with all its children's
 * colliders turned off, and hides each sibling under this object's parent whose name differs from
 * this object's own name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class load_complete : MonoBehaviour {
	public GameObject thanhdk;
	

	// Use this for initialization
	void Start () {
		Times.kt_time = true;
	}
	
	// Update is called once per frame
	void Update () {
		thanhdk.gameObject.SetActive (true);
		foreach (Transform child in thanhdk.transform) {
			child.gameObject.GetComponent<Collider2D> ().enabled = false;
		}
		foreach (Transform child in transform.parent.transform) {
			if (child.name != name) {
				child.gameObject.SetActive (false);
			}


		}
	
	}

}
