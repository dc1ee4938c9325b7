using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Engine state is static: the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the start does, in a fresh save folder, and plays it through the start's
/// commands. A script's exception, written to the console as Unity does, fails the test.
/// </summary>
public class tro_choi : IDisposable {
	public string thu_muc = Path.Combine (Path.GetTempPath (), "cuc_" + Guid.NewGuid ().ToString ("N"));
	public StringWriter ra = new StringWriter ();
	public StringWriter loi = new StringWriter ();

	public tro_choi () {
		Console.SetOut (ra);
		Console.SetError (loi);
		foreach (string[] a in new string[][] { write_load.scene_5x5, write_load.scene_5x6, write_load.scene_6x6, write_load.scene_7x7,
			write_load.high_scores_scene_5x5, write_load.high_scores_scene_5x6, write_load.high_scores_scene_6x6, write_load.high_scores_scene_7x7 }) {
			Array.Clear (a, 0, a.Length);
		}
		btn_music.musicPause = true;
		btn_sound.musicPause = false;
		mang_ovuong.Button_Style = 2;
		bat_dau ();
	}

	/// <summary>
	/// A new start of the game with the same save folder; the arrays keep what they hold, as the
	/// file is read over them.
	/// </summary>
	public void bat_dau () {
		Engine.Reset ();
		player.bat_dau (thu_muc);
	}

	public void lenh (params string[] ds) {
		foreach (string d in ds) {
			Assert.Equal ("", player.lenh (d));
		}
	}

	public GameObject tim (string path) {
		return GameObject.Find (path);
	}

	public string chu (string path) {
		return tim (path).GetComponent<Text> ().text;
	}

	public SpriteRenderer o (string ten) {
		return tim ("miengvai/mangcuc/" + ten).GetComponent<SpriteRenderer> ();
	}

	/// <summary>
	/// From the intro's menu: the size, its group, the level's page, the level.
	/// </summary>
	public void vao_level (string kich_thuoc, int level) {
		int nhom = (level - 1) / 100 + 1;
		lenh ("click ui/menu/play");
		if (kich_thuoc == "6x6" || kich_thuoc == "7x7") {
			lenh ("click ui/seclect/next");
		}
		lenh ("click " + (kich_thuoc == "6x6" || kich_thuoc == "7x7" ? "ui/seclect/2/" : "ui/seclect/1/") + kich_thuoc + "_" + nhom);
		int trang = (level - 1) % 100 / 20 + 1;
		for (int i = 1; i < trang; i++) {
			lenh ("click ui/select_level/Canvas/" + nhom + "/next");
		}
		lenh ("click ui/select_level/Canvas/" + nhom + "/" + trang + "/" + level);
		Assert.Equal ("level" + kich_thuoc, Application.loadedLevelName);
	}

	public void cat (string dau, string cuoi) {
		lenh ("click miengvai/mangcuc/" + dau, "click miengvai/mangcuc/" + cuoi);
	}

	/// <summary>
	/// Cuts the board's runs in its own order.
	/// </summary>
	public void choi_het () {
		string[] h = mang_ovuong.huongdan;
		for (int i = 0; i < h.Length; i += 2) {
			cat (h [i], h [i + 1]);
		}
	}

	/// <summary>
	/// Empties every cell, then lays the given pictures: name, picture index, name, index...
	/// </summary>
	public void xep (params object[] ds) {
		foreach (GameObject g in mang_ovuong.list_ocuc) {
			if (g != null) {
				g.GetComponent<SpriteRenderer> ().sprite = null;
			}
		}
		mang_ovuong mang = tim ("miengvai/mangcuc").GetComponent<mang_ovuong> ();
		for (int i = 0; i < ds.Length; i += 2) {
			o ((string)ds [i]).sprite = mang.hinh_cuc [(int)ds [i + 1]];
		}
	}

	public virtual void Dispose () {
		Directory.Delete (thu_muc, true);
		Assert.Equal ("", loi.ToString ());
	}
}
