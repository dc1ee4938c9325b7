/*
 * A copy of next_back1 as its own class, so its static count pages a second set of tagged objects
 * without touching next_back1's count.
 */
using UnityEngine;

public class next_back2 : MonoBehaviour {
	public GameObject[] capdo; 
	public string tag_name;
	/// <summary>
	/// Each next_back2 Start resets it to 1, so the pages reopen at "1" whenever an instance
	/// starts.
	/// </summary>
	public static int count;
	public int count_max;
	public bool kt;
	public GameObject doi;
	// Use this for initialization
	void Start () {
		capdo = GameObject.FindGameObjectsWithTag (tag_name);	
		count = 1;
		// Shows only the object named "1"; an object whose name is not a number from 1 to
		// count_max never shows.
		foreach (var a in capdo) { 
			if (a.name == count.ToString()) {
				a.gameObject.SetActive (true);
			} else {
				a.gameObject.SetActive (false);
			}
		}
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
		// kt is cleared first, so the restyle and page switch run once per click, on the frame
		// after it.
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
	void chamche(){
	}
	void OnMouseDown(){
		this.gameObject.GetComponent<Animator>().Play("hieuung");
		// The partner and this button both refresh, so next and previous stay in step whichever is
		// clicked.
		doi.gameObject.GetComponent<next_back2>().kt=true;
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
		// Example: count_max 6, count 6, next gives 7, cut back to 6, and the next button stays
		// dimmed.
		if (count >= count_max) {
			count = count_max;
		}
		if (count <= 1) {
			count = 1;
		}
		load_level.kt=true;
	}



}
