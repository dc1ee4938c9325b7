using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The host's part: loads "intro" with the save file in the given folder, then runs typed commands
/// (click, drag, wait, show), with a second of frames after each so that what it starts goes on.
/// </summary>
public static class player {
	static void Main (string[] args) {
		bat_dau (args.Length > 0 ? args [0] : "save");
		string dong;
		while ((dong = Console.ReadLine ()) != null) {
			Console.Write (lenh (dong));
		}
	}

	public static void bat_dau (string thu_muc) {
		Directory.CreateDirectory (thu_muc);
		Application.persistentDataPath = thu_muc;
		build_scene.dang_ky ();
		SceneManager.LoadScene ("intro");
		Engine.Run (1);
	}

	public static string lenh (string dong) {
		string[] p = dong.Split (new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (p.Length == 0) {
			return "";
		}
		if (p [0] == "show") {
			return show ();
		}
		if (p [0] == "wait" && p.Length == 2) {
			float giay;
			if (!float.TryParse (p [1], NumberStyles.Float, CultureInfo.InvariantCulture, out giay)) {
				return "wait: not a number of seconds: " + p [1] + "\n";
			}
			Engine.Run (giay);
			return "";
		}
		if ((p [0] == "click" && p.Length == 2) || (p [0] == "drag" && p.Length > 2)) {
			List<GameObject> ds = new List<GameObject> ();
			for (int i = 1; i < p.Length; i++) {
				GameObject g = GameObject.Find (p [i]);
				if (!Engine.Clickable (g)) {
					return p [i] + ": " + (g == null ? "no active object there" : "not clickable now") + "\n";
				}
				ds.Add (g);
			}
			Engine.Press (ds [0]);
			Engine.Frame ();
			for (int i = 1; i < ds.Count; i++) {
				Engine.Move (ds [i]);
				Engine.Frame ();
			}
			Engine.Release ();
			Engine.Frame ();
			Engine.Run (1);
			return "";
		}
		return "commands: click PATH, drag PATH PATH ..., wait SECONDS, show\n";
	}

	/// <summary>
	/// The scene, the open panels, every active text, what can be clicked, the progress bars, the
	/// levels' played marks, the music and sound switches, what each music object plays (off when
	/// silent), whether sound is paused, and the board: each tile's picture, "." for an empty cell,
	/// "*" where its marker is lit, and the tutorial's hand.
	/// </summary>
	public static string show () {
		string s = "scene: " + Application.loadedLevelName + "\npanels:";
		if (GameObject.Find ("www") != null) {
			s += " www";
		}
		GameObject ui = GameObject.Find ("ui");
		if (ui != null) {
			foreach (Transform t in ui.transform) {
				if (t.gameObject.activeSelf) {
					s += " " + t.name;
				}
			}
		}
		s += "\n";
		foreach (Text t in UnityEngine.Object.FindObjectsOfType<Text> ()) {
			s += duong_dan (t.transform) + ": " + t.text + "\n";
		}
		s += "buttons:";
		foreach (Collider2D c in UnityEngine.Object.FindObjectsOfType<Collider2D> ()) {
			if (Engine.Clickable (c.gameObject) && c.GetComponent<MonoBehaviour> () != null && c.transform.parent != null && c.transform.parent.name != "mangcuc") {
				s += " " + duong_dan (c.transform);
			}
		}
		s += "\n";
		foreach (load_lv bar in UnityEngine.Object.FindObjectsOfType<load_lv> ()) {
			s += duong_dan (bar.transform) + ": " + bar.transform.localScale.x.ToString (CultureInfo.InvariantCulture) + "\n";
		}
		foreach (click_level l in UnityEngine.Object.FindObjectsOfType<click_level> ()) {
			Sprite hinh = l.GetComponent<SpriteRenderer> ().sprite;
			s += duong_dan (l.transform) + ": " + (hinh == null ? "." : hinh.name) + "\n";
		}
		foreach (btn_music m in UnityEngine.Object.FindObjectsOfType<btn_music> ()) {
			s += duong_dan (m.transform) + ": " + (m.on.activeSelf ? "on" : "off") + "\n";
		}
		foreach (btn_sound m in UnityEngine.Object.FindObjectsOfType<btn_sound> ()) {
			s += duong_dan (m.transform) + ": " + (m.on.activeSelf ? "on" : "off") + "\n";
		}
		foreach (load_nhacnen nhacnen in UnityEngine.Object.FindObjectsOfType<load_nhacnen> ()) {
			AudioSource nhac = nhacnen.GetComponent<AudioSource> ();
			s += "music: " + (nhac.isPlaying && nhac.volume > 0 && nhac.clip != null ? nhac.clip.name : "off") + "\n";
		}
		s += "sound: " + (AudioListener.pause ? "paused" : "on") + "\n";
		if (GameObject.Find ("miengvai/mangcuc") != null) {
			GameObject tay = GameObject.FindGameObjectWithTag ("tay");
			for (int i = 1; i <= mang_ovuong.sohang; i++) {
				for (int j = 1; j <= mang_ovuong.socot; j++) {
					GameObject o = mang_ovuong.list_ocuc [i, j];
					Sprite hinh = o.GetComponent<SpriteRenderer> ().sprite;
					string a = (hinh == null ? "." : hinh.name) + (o.transform.GetChild (0).gameObject.activeSelf ? "*" : "");
					if (tay != null && (tay.transform.position - o.transform.position).ToString () == Vector3.zero.ToString ()) {
						a += "<";
					}
					s += a.PadRight (5);
				}
				s += "\n";
			}
		}
		return s;
	}

	static string duong_dan (Transform t) {
		return t.parent == null ? t.name : duong_dan (t.parent) + "/" + t.name;
	}
}
