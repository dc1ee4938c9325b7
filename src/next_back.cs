/*
 * Pages through tagged objects named "1" to count_max using next, previous and return buttons that
 * each carry this component. Start finds the pages by tag_name, resets count to 1 and shows page
 * "1". A click changes count and sets kt on the sibling next and previous buttons, whose next
 * Update restyles both and shows the page whose name equals count.
 */
using UnityEngine;

public class next_back : MonoBehaviour {
	public GameObject[] capdo; 
	public string tag_name;
	/// <summary>
	/// Shared by every next_back instance and reset to 1 by each Start; a page shows only when its
	/// name equals this number.
	/// </summary>
	public static int count;
	public int count_max;
	public bool kt;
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
		// The button at a limit is faded to half alpha at once and its collider disabled, so it
		// takes no clicks; return is never dimmed.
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
	void OnMouseDown(){
		// Both siblings must exist under the same parent, or FindChild returns null and this line
		// throws; they refresh on the next Update, after count has changed below.
		transform.parent.transform.FindChild("next").gameObject.GetComponent<next_back>().kt=true;
		transform.parent.transform.FindChild("previous").gameObject.GetComponent<next_back>().kt=true;
		GameObject a=GameObject.Find("nhacnut");
		a.gameObject.GetComponent<AudioSource>().Play();
		iTween.ScaleFrom(this.gameObject,new Vector3(0.5f,0.5f,0),0.2f); 
		if (this.name == "next") {
			count = count + 1;
		}
		if (this.name == "previous") {
			count = count - 1;
		} 
		if (this.name == "return") {
			count = 1;
		}
		// Clamps to 1..count_max; with count_max 3, next at 3 gives 4, then 3, and previous at 1
		// gives 0, then 1.
		if (count >= count_max) {
			count = count_max;
		}
		if (count <= 1) {
			count = 1;
		}
	}
}
