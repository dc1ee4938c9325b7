/*
 * Handles a level button: a click plays the shared sound, splits the button's name into the static
 * level_name and level, sets load_level.kt, and after a short animation swaps its grandparent for
 * on.
 */
using UnityEngine;
using System.Collections;

public class select_capdo : MonoBehaviour {
	public GameObject on;
	public GameObject on_collider;
	public static string level_name;
	public static string level;
	// Use this for initialization
	void Start () {
	}
	void On_Collider(){
		if (on_collider != null) {
			foreach (Transform child in on_collider.transform) { 
				child.GetComponent<Collider2D> ().enabled = true; 
			}
		}
	}
	void off_Collider(){
		foreach (Transform child in base.transform.parent.transform) { 
			child.GetComponent<Collider2D>().enabled=false;
			
		}
	}
	IEnumerator chemtre(){
		iTween.ScaleFrom(this.gameObject,new Vector3(0.5f,0.5f,0),0.2f); 
		yield return new WaitForSeconds(0.4f);
		base.transform.parent.parent.gameObject.SetActive(false); 
		on.gameObject.SetActive(true);
	}
	void OnMouseDown(){
		GameObject a=GameObject.Find("nhacnut");
		a.gameObject.GetComponent<AudioSource>().Play();
		StartCoroutine (chemtre ()); 
		// A name such as "a_2" gives level_name "a" and level "2"; a name without '_' throws here.
		string[] ac = this.name.Split ('_');
		level_name = ac [0]; 
		level = ac [1];
		load_level.kt=true;
	}

}
