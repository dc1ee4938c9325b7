using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The board on "mangcuc". It lays the level's tiles as children named "a_&lt;hang&gt;_&lt;cot&gt;",
/// with their shadows and threads under other parents, checks after each cut whether the level is
/// done or stuck, and shows the tutorial hints. The arrays are indexed from 1, like their callers.
/// </summary>
public class mang_ovuong : MonoBehaviour {
	public static int sohang, socot;
	public static GameObject[,] list_ocuc;
	public static GameObject[,] list_bong;
	public static GameObject[,] list_chi;
	public static int Button_Style = 2;
	/// <summary>
	/// Tile names of the tutorial board, the start then the end of each cut in turn.
	/// </summary>
	public static string[] huongdan = new string[0];
	public static int buoc;
	public GameObject cuc;
	public GameObject tay;
	/// <summary>
	/// The pictures style by style: picture p of style s is at s * (pictures a style) + p.
	/// </summary>
	public Sprite[] hinh_cuc;
	/// <summary>
	/// One cut mark a style.
	/// </summary>
	public Sprite[] vet_cuc;
	public Sprite bong;
	public Sprite chi;
	public GameObject complete;
	public GameObject faile;
	// The same step in x and y, so the eight lines meet the cells at 45 degree steps.
	const float khoangcach = 1.2f;

	void Start () {
		// The scene's name gives the size: level5x6 has 5 rows and 6 columns.
		string[] kichthuoc = Application.loadedLevelName.Substring (5).Split ('x');
		sohang = int.Parse (kichthuoc [0]);
		socot = int.Parse (kichthuoc [1]);
		// The level's score and clock start again; load_complete stopped the clock.
		collider_keo.score = 0;
		Load_Score.diem = 0;
		Times.timess = 0;
		Times.kt_time = false;
		chay_level ();
		if (Application.loadedLevelName == "level5x5" && click_level.level == 1 && click_icon.kt_help == true) {
			buoc = 0;
			help (huongdan [buoc]);
		}
	}

	/// <summary>
	/// Builds the board of click_level.level in style Button_Style. After a style change
	/// (button_style.kt_button_style) the board as it stands takes the new style instead.
	/// </summary>
	public void chay_level () {
		int so_hinh = hinh_cuc.Length / vet_cuc.Length;
		if (button_style.kt_button_style) {
			button_style.kt_button_style = false;
			foreach (GameObject o in list_ocuc) {
				if (o != null && o.GetComponent<SpriteRenderer> ().sprite != null) {
					int hinh = System.Array.IndexOf (hinh_cuc, o.GetComponent<SpriteRenderer> ().sprite) % so_hinh;
					o.GetComponent<SpriteRenderer> ().sprite = hinh_cuc [Button_Style * so_hinh + hinh];
				}
			}
			return;
		}
		int[,] mang = tao_level (sohang, socot, click_level.level, so_hinh);
		list_ocuc = new GameObject[sohang + 1, socot + 1];
		list_bong = new GameObject[sohang + 1, socot + 1];
		list_chi = new GameObject[sohang + 1, socot + 1];
		Transform cha_bong = new GameObject ("bong").transform;
		cha_bong.parent = transform.parent;
		Transform cha_chi = new GameObject ("chi").transform;
		cha_chi.parent = transform.parent;
		for (int i = 1; i <= sohang; i++) {
			for (int j = 1; j <= socot; j++) {
				// Row hang grows downward; the board is centred on the origin.
				Vector3 toado = new Vector3 ((j - (socot + 1) / 2f) * khoangcach, ((sohang + 1) / 2f - i) * khoangcach, 0);
				string ten = "a_" + i + "_" + j;
				bool co_hinh = mang [i, j] > 0;
				list_ocuc [i, j] = (GameObject)Instantiate (cuc, toado, Quaternion.identity);
				list_ocuc [i, j].name = ten;
				list_ocuc [i, j].transform.parent = transform;
				list_ocuc [i, j].GetComponent<SpriteRenderer> ().sprite = co_hinh ? hinh_cuc [Button_Style * so_hinh + mang [i, j] - 1] : null;
				list_bong [i, j] = tao (ten, toado, cha_bong, co_hinh ? bong : null);
				list_chi [i, j] = tao (ten, toado, cha_chi, co_hinh ? chi : null);
			}
		}
	}

	/// <summary>
	/// Shadows and threads carry their tile's name, so click_cuc matches them to it.
	/// </summary>
	GameObject tao (string ten, Vector3 toado, Transform cha, Sprite sprite) {
		GameObject o = new GameObject (ten);
		o.transform.position = toado;
		o.transform.parent = cha;
		o.AddComponent<SpriteRenderer> ().sprite = sprite;
		return o;
	}

	/// <summary>
	/// The same board for a size and level every time, and always clearable: it is built
	/// backwards. On an empty board, a straight run of two or more empty cells on one of the eight
	/// lines is laid again and again, each with one picture; cutting the runs in the reverse order
	/// clears the board, and that order, start then end of each run, is huongdan. Some cells stay
	/// empty. A cell holds 0 when empty, else its picture from 1.
	/// </summary>
	internal static int[,] tao_level (int sohang, int socot, int level, int so_hinh) {
		System.Random rd = new System.Random (sohang * 100000 + socot * 1000 + level);
		int[,] mang = new int[sohang + 1, socot + 1];
		int[] dh = { 0, -1, -1, -1, 0, 1, 1, 1 };
		int[] dc = { 1, 1, 0, -1, -1, -1, 0, 1 };
		List<string> thutu = new List<string> ();
		int trong = sohang * socot;
		for (int lan = 0; lan < 500 && trong > sohang * socot / 5; lan++) {
			int h = rd.Next (1, sohang + 1);
			int c = rd.Next (1, socot + 1);
			int k = rd.Next (8);
			int dai = 0;
			while (h + dai * dh [k] >= 1 && h + dai * dh [k] <= sohang && c + dai * dc [k] >= 1 && c + dai * dc [k] <= socot
				&& mang [h + dai * dh [k], c + dai * dc [k]] == 0) {
				dai++;
			}
			if (dai < 2) {
				continue;
			}
			dai = rd.Next (2, System.Math.Min (dai, 4) + 1);
			int hinh = rd.Next (so_hinh) + 1;
			for (int n = 0; n < dai; n++) {
				mang [h + n * dh [k], c + n * dc [k]] = hinh;
			}
			trong -= dai;
			thutu.Insert (0, "a_" + (h + (dai - 1) * dh [k]) + "_" + (c + (dai - 1) * dc [k]));
			thutu.Insert (0, "a_" + h + "_" + c);
		}
		huongdan = thutu.ToArray ();
		return mang;
	}

	/// <summary>
	/// collider_keo calls it after each cut, once the cut tiles are empty. No button left: the
	/// level is marked played, its score goes into the size's ten best, the file is saved and the
	/// complete panel is shown. Buttons left but no cut possible: the faile panel is shown.
	/// </summary>
	public void kiemtra_quaban () {
		bool con_cuc = false;
		for (int i = 1; i <= sohang; i++) {
			for (int j = 1; j <= socot; j++) {
				if (list_ocuc [i, j].GetComponent<SpriteRenderer> ().sprite != null) {
					con_cuc = true;
					if (cat_duoc (i, j)) {
						return;
					}
				}
			}
		}
		if (con_cuc) {
			faile.SetActive (true);
			return;
		}
		string[] da_choi = write_load.scene_5x5;
		string[] diem_cao = write_load.high_scores_scene_5x5;
		if (Application.loadedLevelName == "level5x6") {
			da_choi = write_load.scene_5x6;
			diem_cao = write_load.high_scores_scene_5x6;
		} else if (Application.loadedLevelName == "level6x6") {
			da_choi = write_load.scene_6x6;
			diem_cao = write_load.high_scores_scene_6x6;
		} else if (Application.loadedLevelName == "level7x7") {
			da_choi = write_load.scene_7x7;
			diem_cao = write_load.high_scores_scene_7x7;
		}
		da_choi [click_level.level - 1] = "1";
		List<int> diem = new List<int> { collider_keo.score };
		foreach (string s in diem_cao) {
			if (!string.IsNullOrEmpty (s)) {
				diem.Add (int.Parse (s));
			}
		}
		// Best first; load_best_score shows slot 0.
		diem.Sort ();
		diem.Reverse ();
		for (int i = 0; i < diem_cao.Length; i++) {
			diem_cao [i] = i < diem.Count ? diem [i].ToString () : string.Empty;
		}
		write_load.write_file ();
		complete.SetActive (true);
	}

	/// <summary>
	/// The rule of click_cuc's xet_hang_* searches: another button of the same picture on one of
	/// the eight lines, with only empty cells or that picture between.
	/// </summary>
	bool cat_duoc (int hang, int cot) {
		Sprite hinh = list_ocuc [hang, cot].GetComponent<SpriteRenderer> ().sprite;
		for (int dh = -1; dh <= 1; dh++) {
			for (int dc = -1; dc <= 1; dc++) {
				int h = hang + dh, c = cot + dc;
				while ((dh != 0 || dc != 0) && h >= 1 && h <= sohang && c >= 1 && c <= socot) {
					Sprite o = list_ocuc [h, c].GetComponent<SpriteRenderer> ().sprite;
					if (o == hinh) {
						return true;
					}
					if (o != null) {
						break;
					}
					h += dh;
					c += dc;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Puts the hand (tag "tay", which click_cuc destroys on the next press) over the tile and
	/// moves the tutorial on a step.
	/// </summary>
	public void help (string ten) {
		Instantiate (tay, transform.FindChild (ten).position, Quaternion.identity);
		buoc++;
	}
}
