/*
 * On the level-select screen, shows each level button as played or not played, and shows only the
 * group title that matches the current selection. Awake collects the tagged buttons and titles and
 * sets the static kt. The first Update after that, or after other code sets kt again, does this
 * work once and then clears kt.
 */
using UnityEngine;
using UnityEngine.UI;
public class load_level : MonoBehaviour {
	public GameObject[] level_name;
	public GameObject[] level_nb;
	public Sprite img_dachoiqua;
	public Sprite img_chuachoi;
	public static bool kt;
	void Awake(){
		
		kt = true;
		level_name = GameObject.FindGameObjectsWithTag ("level_name");
		level_nb = GameObject.FindGameObjectsWithTag ("level1");

		
	}
	// Use this for initialization
	void Start () {



	}
	
	// Update is called once per frame
	void Update () {
		if (kt) {
			kt = false;

			// The name of each object tagged "level1" is its 1-based level number. For example,
			// the button named "12" in the "6x6" set reads write_load.scene_6x6[11], where "1"
			// selects img_dachoiqua and any other value selects img_chuachoi. A
			// select_capdo.level_name outside these four leaves the sprite unchanged.
			foreach (GameObject obj in level_nb) {
				if (select_capdo.level_name == "5x5") {
					if (write_load.scene_5x5 [int.Parse (obj.name) - 1] == "1") {
						obj.gameObject.GetComponent<SpriteRenderer> ().sprite = img_dachoiqua;
					} else {
						obj.gameObject.GetComponent<SpriteRenderer> ().sprite = img_chuachoi;
					}
				} else if (select_capdo.level_name == "5x6") {
					if (write_load.scene_5x6 [int.Parse (obj.name) - 1] == "1") {
						obj.gameObject.GetComponent<SpriteRenderer> ().sprite = img_dachoiqua;
					} else {
						obj.gameObject.GetComponent<SpriteRenderer> ().sprite = img_chuachoi;
					}
				} else if (select_capdo.level_name == "6x6") {
					if (write_load.scene_6x6 [int.Parse (obj.name) - 1] == "1") {
						obj.gameObject.GetComponent<SpriteRenderer> ().sprite = img_dachoiqua;
					} else {
						obj.gameObject.GetComponent<SpriteRenderer> ().sprite = img_chuachoi;
					}
				} else if (select_capdo.level_name == "7x7") {
					if (write_load.scene_7x7 [int.Parse (obj.name) - 1] == "1") {
						obj.gameObject.GetComponent<SpriteRenderer> ().sprite = img_dachoiqua;
					} else {
						obj.gameObject.GetComponent<SpriteRenderer> ().sprite = img_chuachoi;
					}

				}

			}

			// Each title tagged "level_name" is active only when its name equals
			// select_capdo.level; every other title is deactivated.
			foreach (GameObject obj in level_name) {
				if (obj.name == select_capdo.level) {
					obj.gameObject.SetActive (true);
				} else {
					obj.gameObject.SetActive (false);
				}



			}
		}
		

	}

}
