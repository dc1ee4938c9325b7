/*
 * Sets a progress bar's horizontal scale once at start, from saved level completion. The parent's
 * name picks a board size and a half: "_1" counts entries 0 to 99 and "_2" counts entries 100 to
 * 199 of that size's write_load scene array. A parent with any other name leaves the scale
 * unchanged.
 */
using UnityEngine;

public class load_lv : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (transform.parent.name == "5x5_1") {
			int count = 0;
			for (int i=0; i<100; i++) {
				if (write_load.scene_5x5 [i] == "1") {
					count++;
				}
			}
			// The number of entries equal to "1" is divided by 100f, so the x scale runs from 0 to
			// 1; for example, 37 completed levels gives 0.37. The f suffix makes this float
			// division, because integer division would give 0 for any count below 100. The z scale
			// is set to 0 and y to 1.
			float f = count / 100f;
			transform.localScale = new Vector3 (f, 1, 0);
		}
		if (transform.parent.name == "5x5_2") {
			int count = 0;
			for (int i=100; i<200; i++) {
				if (write_load.scene_5x5 [i] == "1") {
					count++;
				}
			}
			float f = count / 100f;
			transform.localScale = new Vector3 (f, 1, 0);
		}
		if (transform.parent.name == "5x6_1") {
			int count = 0;
			for (int i=0; i<100; i++) {
				if (write_load.scene_5x6 [i] == "1") {
					count++;
				}
			}
			float f = count / 100f;
			transform.localScale = new Vector3 (f, 1, 0);
		}
		if (transform.parent.name == "5x6_2") {
			int count = 0;
			for (int i=100; i<200; i++) {
				if (write_load.scene_5x6 [i] == "1") {
					count++;
				}
			}
			float f = count / 100f;
			transform.localScale = new Vector3 (f, 1, 0);
		}
		if (transform.parent.name == "6x6_1") {
			int count = 0;
			for (int i=0; i<100; i++) {
				if (write_load.scene_6x6 [i] == "1") {
					count++;
				}
			}
			float f = count / 100f;
			transform.localScale = new Vector3 (f, 1, 0);
		}
		if (transform.parent.name == "6x6_2") {
			int count = 0;
			for (int i=100; i<200; i++) {
				if (write_load.scene_6x6 [i] == "1") {
					count++;
				}
			}
			float f = count / 100f;
			transform.localScale = new Vector3 (f, 1, 0);
		}
		if (transform.parent.name == "7x7_1") {
			int count = 0;
			for (int i=0; i<100; i++) {
				if (write_load.scene_7x7 [i] == "1") {
					count++;
				}
			}
			float f = count / 100f;
			transform.localScale = new Vector3 (f, 1, 0);
		}
		if (transform.parent.name == "7x7_2") {
			int count = 0;
			for (int i=100; i<200; i++) {
				if (write_load.scene_7x7 [i] == "1") {
					count++;
				}
			}
			float f = count / 100f;
			transform.localScale = new Vector3 (f, 1, 0);
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
