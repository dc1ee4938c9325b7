/*
 * Same paging as next_back, with its own static count and a click that also plays the Animator
 * state "hieuung" and sets load_level.kt. Each button names its partner in doi; a click raises kt
 * on itself and on doi so both restyle on their next Update.
 */
using UnityEngine;

public class next_back1 : MonoBehaviour {
	public GameObject[] capdo; 
	public string tag_name;
	/// <summary>
	/// Separate from next_back.count and next_back2.count; every next_back1 Start resets it to 1.
	/// </summary>
	public static int count;
	public int count_max;
	public bool kt;
	public GameObject doi;
	// Use this for initialization
	void Start () {
		capdo = GameObject.FindGameObjectsWithTag (tag_name);
		count = 1;
		foreach (var a in capdo) { 
			if (a.name == count.ToString()) {
				a.gameObject.SetActive (true);
			} else {
				a.gameObject.SetActive (false);
			}
		}
		// At start count is 1, so previous is always dimmed and disabled, and next only when
		// count_max is 1 or less.
		if (count <= 1) {
			if (this.name == "previous") {
				iTween.FadeTo (this.gameObject, 0.5f, 0f); 
				this.gameObject.GetComponent<Collider2D> ().enabled = false;
			}
		} else {
			if (this.name == "previous") {
				iTween.FadeTo (this.gameObject, 1, 0f);
				this.gameObject.GetComponent<Collider2D> ().enabled = true;
			}
		} 
		if (count >= count_max) {
			if (this.name == "next") {
				iTween.FadeTo (this.gameObject, 0.5f, 0f);
				this.gameObject.GetComponent<Collider2D> ().enabled = false;
			}
			
		} else {
			if (this.name == "next") {
				iTween.FadeTo (this.gameObject, 1, 0f);
				this.gameObject.GetComponent<Collider2D> ().enabled = true; 
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (kt) {
			kt = false;
			if (count <= 1) {
				if (this.name == "previous") {
					iTween.FadeTo (this.gameObject, 0.5f, 0f); 
					this.gameObject.GetComponent<Collider2D> ().enabled = false;
				}
			} else {
				if (this.name == "previous") {
					iTween.FadeTo (this.gameObject, 1, 0f);
					this.gameObject.GetComponent<Collider2D> ().enabled = true;
				}
			} 
			if (count >= count_max) {
				if (this.name == "next") {
					iTween.FadeTo (this.gameObject, 0.5f, 0f);
					this.gameObject.GetComponent<Collider2D> ().enabled = false;
				}
				
			} else {
				if (this.name == "next") {
					iTween.FadeTo (this.gameObject, 1, 0f);
					this.gameObject.GetComponent<Collider2D> ().enabled = true; 
				}
			}
			foreach (var a in capdo) { 
				if (a.name == count.ToString()) {
					a.gameObject.SetActive (true);
				} else {
					a.gameObject.SetActive (false);
				}
			}
		}
	}
	void chamtre(){
	}
	void OnMouseDown(){
		this.gameObject.GetComponent<Animator>().Play("hieuung");
		// doi must hold a next_back1, or GetComponent returns null and this throws before count
		// changes.
		doi.gameObject.GetComponent<next_back1>().kt=true;
		kt=true;
		if (this.name == "next") {
			count = count + 1;
		}
		if (this.name == "previous") {
			count = count - 1;
		}
		if (this.name == "return") {
			count = 1;
		}
		// Bounds count to 1..count_max; with count_max 4, previous from 1 gives 0 and is raised
		// back to 1.
		if (count >= count_max) {
			count = count_max;
		}
		if (count <= 1) {
			count = 1;
		}
		// Set only after count is clamped, so count is already final when this flag goes up.
		load_level.kt=true;
	}
}
