/*
 * Whenever other code sets the static kt_load_splash, the next Update clears it and counts the
 * active direct children of this object. Children named "HighScore", "option", "faile" and
 * "complete" are not counted, so those panels never change the splash state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class load_splash : MonoBehaviour {
	public GameObject splash;
	public GameObject splash2;

	public static bool kt_load_splash ;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if (kt_load_splash ) {
			kt_load_splash = false;

			int dem = 0;	
			foreach (Transform child in transform) {
				if (child.gameObject.activeSelf &&  child.name != "HighScore" && child.name != "option"
					&& child.name!= "faile" && child.name!= "complete") {
					dem++;
				}
			}
			// With one counted child, splash is shown alone on sorting layer "2" and the colliders
			// of every object tagged "level" are enabled. With more than one, splash2 is also
			// shown on layer "4", order 2, and those colliders are disabled. With none, both
			// splash objects are hidden and the colliders are left unchanged.
			if (dem == 1) {
				splash.gameObject.SetActive (true);
				splash.gameObject.GetComponent<SpriteRenderer> ().sortingLayerName = "2";
				splash.gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 0;
				splash2.gameObject.SetActive (false);
				GameObject[] level = GameObject.FindGameObjectsWithTag ("level");

				foreach (GameObject obj in level) {
					obj.GetComponent<Collider2D> ().enabled = true;

				}
			} else if (dem > 1) {
				splash.gameObject.SetActive (true);
				splash2.gameObject.SetActive (true);
				splash2.gameObject.GetComponent<SpriteRenderer> ().sortingLayerName = "4";
				splash2.gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 2;

				GameObject[] level = GameObject.FindGameObjectsWithTag ("level");

				foreach (GameObject obj in level) {
					obj.GetComponent<Collider2D> ().enabled = false;

				}
			} else {
				splash.gameObject.SetActive (false);
				splash2.gameObject.SetActive (false);
			}

		}
	
	}
}
