/*
 * Handles taps on menu and in-game buttons. OnMouseDown plays the "nhacnut" click sound and starts
 * chemtre, which pops the button, waits 0.25 s, then branches on the object's own name to show the
 * panel in `on`, hide the button's parent panel, load a scene, or turn other buttons' input off
 * and back on. Input behind an open panel is handled in pairs: off_Collider disables the siblings
 * when a panel opens, and "close" or "select_level" restore them through On_Collider and the
 * objects tagged "level" and "capdo". The statics kt_help and click_level.level carry help mode
 * and the level number across scene loads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class click_icon : MonoBehaviour {
	public 	GameObject on;
	public 	GameObject on_collider;
	public 	bool kt_click_select;
	public 	GameObject thanhdk;
	public 	GameObject seclect;
	public 	GameObject select_level;
	public 	GameObject option;
	/// <summary>
	/// Set true by "help" and false by a level button click; "next_level" reads it to end the help
	/// run.
	/// </summary>
	public 	static bool kt_help;
	private static Dictionary<string, int> av;

	/// <summary>
	/// Restores input on the children of on_collider and does nothing if it is unset. Buttons named
	/// next, return or previous get their BoxCollider2D size back to 2.12 by 0.75 instead of being
	/// enabled, matching how off_Collider shuts them by zeroing the size. Every other child needs a
	/// Collider2D, or the assignment throws.
	/// </summary>
	void On_Collider()
	{
		if (on_collider != null) {
			foreach (Transform child in on_collider.transform) {  
				if (child.name == "next" || child.name == "return" || child.name == "previous") {
					child.GetComponent<BoxCollider2D> ().size = new Vector2 (2.12f, .75f);
				} else {
					child.GetComponent<Collider2D>().enabled = true;
				}
			}
		}
	}

	/// <summary>
	/// Walks this.transform.parent, so it disables every sibling including this button; the three
	/// navigation names are shrunk to zero size instead.
	/// </summary>
	void off_Collider()
	{
		foreach (Transform child in this.transform.parent) {

			if (child.name == "next" || child.name == "return" || child.name == "previous") {
				child.GetComponent<BoxCollider2D>().size = new Vector2(0f,0f);
			}
			else
			{
			child.GetComponent<Collider2D>().enabled = false;
			}
		}
	}
	IEnumerator chemtre()
	{
		iTween.ScaleFrom (this.gameObject, new Vector3 (0.5f, 0.5f, 0),0.2f);
		GameObject[] level;
		// Taken before the wait so "close" and "option_select_level" share one list;
		// FindGameObjectsWithTag returns only active objects.
		level	= GameObject.FindGameObjectsWithTag ("level");
		// Gives the 0.2 s scale pop time to finish before panels change.
		yield return new WaitForSeconds (.25f);
		switch (this.name) {
		case "credit_title":
			{

				off_Collider();
				on.gameObject.SetActive(true);

				break;
			}
		case "return":
			{

				gameObject.transform.parent.gameObject.SetActive (false);
				on.gameObject.SetActive (true);
				foreach (Transform child in on.transform) {  
					child.gameObject.GetComponent<Collider2D>().enabled = true;
				}
				break;
			}
		case "return_selcect_level":
			{
				// The button must sit exactly three levels below the panel it hides.
				gameObject.transform.parent.parent.parent.gameObject.SetActive (false);
				on.gameObject.SetActive (true);
				break;
			}
		case "help":
			{
				select_capdo.level = "1";
				kt_help = true;
				GameObject nhacnen = GameObject.Find ("nhacnen");
				DontDestroyOnLoad (nhacnen);
				// Application.LoadLevel switches scenes at the end of the frame, so the level set
				// on the next line still applies before the new scene starts.
				Application.LoadLevel ("level5x5");
				click_level.level = 1;
					break;
			}
		case "highscore":
			{

				off_Collider();
				on.gameObject.SetActive (true);
				break;
			}
		case "high_score":
			{
				// Outside intro, thanhdk must be assigned because its activeSelf is read even when
				// it is inactive.
				if (Application.loadedLevelName != "intro") {

					if (thanhdk.gameObject.activeSelf == true) {
						foreach (Transform child in thanhdk.transform) {  
							child.gameObject.GetComponent<Collider2D>().enabled = false;
						}
					}
					off_Collider();
				} else {
					this.transform.parent.gameObject.SetActive (false);
					if (seclect.gameObject.activeSelf == true) {
						foreach (Transform child in seclect.transform) {  
							if (child.name == "next" || child.name == "return" || child.name == "previous") {
								child.GetComponent<BoxCollider2D> ().size = new Vector2 (0f, 0f);
							} else {
								child.gameObject.GetComponent<Collider2D>().enabled = false;
							}
						}
						GameObject[] capdo;
						capdo = GameObject.FindGameObjectsWithTag ("capdo");

						foreach (var i in capdo) {
							foreach (Transform child in i.transform) {  
								child.gameObject.GetComponent<Collider2D>().enabled = false;
							}
						}
					}
				}

				on.gameObject.SetActive (true);
				break;
			}
		case "SelectLevel":
			{
				this.transform.parent.gameObject.SetActive (false);
				on.gameObject.SetActive (true);
				break;
			}
		case "next_level":
			{
				// The help run ends after its first level and returns to intro without the music.
				// Otherwise levels stop at 200; for example, level 57 becomes 58 and the current
				// scene reloads.
				if (Application.loadedLevelName == "level5x5" && kt_help == true && click_level.level == 1) {
					Destroy (GameObject.Find ("nhacnen"));
					Application.LoadLevel ("intro");
				} else {
					if (click_level.level >= 200) {
						this.transform.parent.gameObject.SetActive (false);
						on.gameObject.SetActive (true);

						foreach (Transform child in on.transform) {  
							child.gameObject.GetComponent<Collider2D>().enabled = true;
						}
					} else {
						click_level.level += 1;
						Application.LoadLevel (Application.loadedLevelName);
					}
				}
				break;
			}
		case "option_level":
			{

				off_Collider();
				on.gameObject.SetActive (true);
				break;
			}
		case "selectlevel":
			{

				on.gameObject.SetActive (true);
				this.transform.parent.gameObject.SetActive (false);
				thanhdk.gameObject.SetActive (false);
				break;
			}
		case "replay":
			{
				Application.LoadLevel (Application.loadedLevelName);
				break;
			}
		case "play":
			{

				// Keeps the background music alive across the next scene load.
				this.gameObject.GetComponent<Collider2D>().enabled = false;
				this.transform.parent.gameObject.SetActive (false);
				on.gameObject.SetActive (true);
				GameObject nhacnen = GameObject.Find ("nhacnen");



				DontDestroyOnLoad (nhacnen);

				break;
			}
		case "option":
			{

				off_Collider();
				on.gameObject.SetActive (true);

				GameObject[] capdo;
				capdo = GameObject.FindGameObjectsWithTag ("capdo");

				foreach (var i in capdo) {
					foreach (Transform child in i.transform) {  
						child.gameObject.GetComponent<Collider2D>().enabled = false;
					}

				}
				break;
			}
		// Undoes what the opening buttons switched off: seclect and select_level children come
		// back only under the scene and parent-name checks below, while the capdo children are
		// re-enabled unconditionally further down.
		case "close":
			{
				if (on != null) {
					on.gameObject.SetActive (true);
				}

				if (option != null) {
					foreach (Transform child in option.transform) {  
						child.gameObject.GetComponent<Collider2D>().enabled = true;
					}
				}
				if (Application.loadedLevelName != "intro") {

					if (this.transform.parent.name == "HighScore") {
						if (seclect.gameObject.activeSelf == true) {
							foreach (Transform child in seclect.transform) {  
								child.gameObject.GetComponent<Collider2D>().enabled = true;
							}
							GameObject[] capdo;
							capdo = GameObject.FindGameObjectsWithTag ("capdo");

							foreach (var i in capdo) {
								foreach (Transform child in i.transform) {  
									child.gameObject.GetComponent<Collider2D>().enabled = true;
								}
							}
						}

						if (select_level.activeSelf == true) {
							
							foreach (Transform child in select_level.transform) {  
								child.gameObject.GetComponent<Collider2D>().enabled = true;
							}
						}
					}
				}
				if (Application.loadedLevelName == "intro" && seclect.gameObject.activeSelf == true) {
					foreach (Transform child in seclect.transform) {  
						if (child.name == "next" || child.name == "return" || child.name == "previous") {
							child.GetComponent<BoxCollider2D> ().size = new Vector2 (2.12f, .75f);
						} else {
							child.GetComponent<Collider2D>().enabled = true;
						}
					}
					GameObject[] capdo;
					capdo = GameObject.FindGameObjectsWithTag ("capdo");

					foreach (var i in capdo) {
						foreach (Transform child in i.transform) {  
							child.gameObject.GetComponent<Collider2D>().enabled = true;
						}
					}
				}

				if (thanhdk != null && thanhdk.gameObject.activeSelf == true) {
					foreach (Transform child in thanhdk.transform) {  
						child.gameObject.GetComponent<Collider2D>().enabled = true;
					}
				}
				GameObject[] cac_capdo;
				cac_capdo = GameObject.FindGameObjectsWithTag ("capdo");

				foreach (var i in cac_capdo) {
					foreach (Transform child in i.transform) {  
						child.gameObject.GetComponent<Collider2D>().enabled = true;
					}

				}
				// Uses the snapshot taken before the wait, so objects tagged "level" that were
				// inactive at click time stay untouched.
				foreach (var i in level) {
					if (i.name == "next" || i.name == "return" || i.name == "previous") {
						i.GetComponent<BoxCollider2D>().size = new Vector2(2.12f,0.75f);
					}
					else
					{
						i.GetComponent<Collider2D>().enabled = true;
					}
				}
				// On_Collider works through its own reference, so hiding this panel first does not
				// affect it.
				this.transform.parent.gameObject.SetActive (false);
				On_Collider ();
				break;
			}
		case "select":
			{
				GameObject nn = GameObject.Find ("nhacnen");
				Destroy (nn);
				this.transform.parent.gameObject.SetActive (false);
				On_Collider ();
				Application.LoadLevel ("intro");

				break;
			}
		case "select_level":
			{
			
				// Requires a "Canvas" child holding children "1" and "2" under the parent;
				// FindChild returns null otherwise and the call throws.
				this.transform.parent.transform.FindChild("Canvas").transform.FindChild("1").gameObject.SetActive(false);
				this.transform.parent.transform.FindChild("Canvas").transform.FindChild("2").gameObject.SetActive(false);
				this.transform.parent.gameObject.SetActive (false);
				on.gameObject.SetActive (true);
				On_Collider ();
				break;
			}
		case "option_select_level":
			{
				on.gameObject.SetActive (true);
				off_Collider ();
				// The reverse of the same loop in "close".
				foreach (var i in level) {
					if (i.name == "next" || i.name == "return" || i.name == "previous") {
						i.GetComponent<BoxCollider2D>().size = new Vector2(0f,0f);
					}
					else
					{
						i.GetComponent<Collider2D>().enabled = false;
					}
				}
				break;
			}
		}
		// Runs after every branch, including the ones that loaded a scene or matched no case.
		load_splash.kt_load_splash = true;
	}

	void OnMouseDown(){
		StartCoroutine (chemtre());
		GameObject nhac = GameObject.Find ("nhacnut");
		// The sound plays at once while the coroutine is still waiting; it throws if no object
		// named "nhacnut" exists.
		nhac.gameObject.GetComponent<AudioSource> ().Play();
	}
}
