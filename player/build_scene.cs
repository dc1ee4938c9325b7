/*
 * Registers one builder for "intro" and one for each board size, and each builder creates the
 * named objects, parents them, attaches the scripts and fills their public fields. Both builders
 * call giao_dien first, which makes the "ui" root with four hidden panels and returns it. They
 * then look those panels up by name to wire their own buttons, and reset fields on the close and
 * return buttons that giao_dien made. The helpers each create one object and return it, so calls
 * nest. The level builder also makes a hidden "prefabs" tree whose objects the board clones.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects when the stand-in engine loads it, in place of Unity's scene files:
/// the objects the scripts look up by name or tag, are wired to, or walk as children, with the
/// scripts attached (see SCENES.md in shared/). Sprites and clips are blank, named placeholders.
/// </summary>
public static class build_scene {
	/// <summary>
	/// Board sizes as rows x columns. Each becomes a scene named "level" plus the size, and
	/// giao_dien uses the index to name the size buttons (two a page) and the high score pages, so
	/// this order ties pages to sizes.
	/// </summary>
	static readonly string[] kich_thuoc = { "5x5", "5x6", "6x6", "7x7" };

	/// <summary>
	/// Must run before any LoadScene, since loading looks the name up in SceneManager.builders.
	/// Register overwrites by name, so a second call only replaces each entry with the same
	/// builder.
	/// </summary>
	public static void dang_ky () {
		SceneManager.Register ("intro", intro);
		foreach (string k in kich_thuoc) {
			// All four sizes share one builder. mang_ovuong parses the size from
			// Application.loadedLevelName, so "level5x6" gives 5 rows and 6 columns.
			SceneManager.Register ("level" + k, level);
		}
	}

	/// <summary>
	/// A null parent makes a root object. Scene loads destroy roots not kept by DontDestroyOnLoad,
	/// and Awake starts from roots.
	/// </summary>
	static GameObject tao (string ten, Transform cha) {
		GameObject g = new GameObject (ten);
		g.transform.parent = cha;
		return g;
	}

	/// <summary>
	/// Returns its argument so creating and hiding fit in one expression. Scripts on a hidden
	/// object get no Awake or Start until it is shown.
	/// </summary>
	static GameObject tat (GameObject g) {
		g.SetActive (false);
		return g;
	}

	/// <summary>
	/// Every clickable object has a BoxCollider2D.
	/// </summary>
	static GameObject nut (string ten, Transform cha) {
		// Engine.Clickable needs an enabled collider of non-zero size. The BoxCollider2D starts at
		// 1 x 1.
		GameObject g = tao (ten, cha);
		g.AddComponent<SpriteRenderer> ();
		g.AddComponent<BoxCollider2D> ();
		return g;
	}

	/// <summary>
	/// Sets on to the given panel, which may be null. Builders set other fields, such as
	/// on_collider, seclect or thanhdk, on the returned script.
	/// </summary>
	static click_icon icon (string ten, Transform cha, GameObject on) {
		click_icon c = nut (ten, cha).AddComponent<click_icon> ();
		c.on = on;
		return c;
	}

	/// <summary>
	/// Each sound is a separate root object with its own AudioSource.
	/// </summary>
	static AudioSource am (string ten) {
		return tao (ten, null).AddComponent<AudioSource> ();
	}

	static Text chu (string ten, Transform cha) {
		return tao (ten, cha).AddComponent<Text> ();
	}

	/// <summary>
	/// Names are the prefix plus the index, so sprites ("vet", 3) gives vet0, vet1 and vet2.
	/// </summary>
	static Sprite[] sprites (string ten, int so) {
		Sprite[] ds = new Sprite[so];
		for (int i = 0; i < so; i++) {
			ds [i] = new Sprite (ten + i);
		}
		return ds;
	}

	static void intro (string ten) {
		GameObject nhacnen = am ("nhacnen").gameObject;
		load_nhacnen nhac = nhacnen.AddComponent<load_nhacnen> ();
		nhac.main_music = new AudioClip ("main_music");
		nhac.bg_music = new AudioClip ("bg_music");
		am ("nhacnut");
		tao ("_gm", null).AddComponent<GoogleAdmob> ();
		tao ("save", null).AddComponent<write_load> ();
		GameObject www = tao ("www", null);
		nut ("more", www.transform).AddComponent<more> ();
		nut ("close_ads", www.transform).AddComponent<close_ads> ();
		GameObject ui = giao_dien (null);
		Transform menu = tao ("menu", ui.transform).transform;
		// giao_dien must already have run: FindChild reaches the panels it built.
		icon ("play", menu, ui.transform.FindChild ("seclect").gameObject);
		icon ("help", menu, null);
		icon ("highscore", menu, ui.transform.FindChild ("HighScore").gameObject);
		icon ("option", menu, ui.transform.FindChild ("option").gameObject);
		// The credit panel exists only in the intro and starts hidden.
		GameObject credit = tat (tao ("credit", ui.transform));
		icon ("credit_title", menu, credit);
		nut ("facebook", menu).AddComponent<face_book> ();
		nut ("rate", menu).AddComponent<rategame> ();
		// These lines set the close and return buttons that giao_dien built so they lead back to
		// the menu. The level builder sets the same buttons to the toolbar instead.
		click_icon dong = icon ("close", credit.transform, null);
		dong.on_collider = menu.gameObject;
		dong.seclect = ui.transform.FindChild ("seclect").gameObject;
		ui.transform.FindChild ("seclect").FindChild ("return").GetComponent<click_icon> ().on = menu.gameObject;
		ui.transform.FindChild ("HighScore").FindChild ("close").GetComponent<click_icon> ().on_collider = menu.gameObject;
		ui.transform.FindChild ("option").FindChild ("close").GetComponent<click_icon> ().on_collider = menu.gameObject;
	}

	/// <summary>
	/// Steps in order: sounds, ui, the prefab tree, the board that clones it, texts, toolbar,
	/// option buttons, end panels, then the toolbar links on buttons made earlier.
	/// </summary>
	static void level (string ten) {
		foreach (string a in new string[] { "nhacnut", "start_point", "end_point", "wrong_point", "ground1", "ground2", "ground3" }) {
			am (a);
		}
		tao ("_gm", null).AddComponent<GoogleAdmob> ();
		// The toolbar root. Several click_icons below receive it as thanhdk.
		GameObject thanhdk = tao ("thanhdk", null);
		GameObject ui = giao_dien (thanhdk);
		Transform option = ui.transform.FindChild ("option");
		GameObject select_level = ui.transform.FindChild ("select_level").gameObject;
		GameObject seclect = ui.transform.FindChild ("seclect").gameObject;
		GameObject HighScore = ui.transform.FindChild ("HighScore").gameObject;

		// prefabs stands for Unity's prefab assets: never found, only cloned.
		Transform prefabs = tat (tao ("prefabs", null)).transform;
		GameObject cuc = nut ("cuc", prefabs);
		// vongtron must stay the tile's first child: show () reads GetChild (0) to print "*" for a
		// lit marker.
		tat (tao ("vongtron", cuc.transform));
		click_cuc cc = cuc.AddComponent<click_cuc> ();
		cc.huongdan_hangcot = tao ("huongdan_hangcot", prefabs);
		cc.huongdan_cheo = tao ("huongdan_cheo", prefabs);
		// Each hint object gets six children named chidan1 to chidan6.
		for (int i = 1; i <= 6; i++) {
			tao ("chidan" + i, cc.huongdan_hangcot.transform);
			tao ("chidan" + i, cc.huongdan_cheo.transform);
		}
		cc.keo = nut ("keo", prefabs);
		// Overlap needs centres closer than half the summed sizes. Against a 1 x 1 box that is
		// (0.1 + 1) / 2 = 0.55 on each axis, less than half the 1.2 tile step.
		cc.keo.GetComponent<BoxCollider2D> ().size = new Vector2 (0.1f, 0.1f);
		cc.keo.AddComponent<AudioSource> ();
		cc.keo.AddComponent<Animator> ();
		cc.keo.AddComponent<collider_keo> ();
		cc.prf_cuc = nut ("noi_cat", prefabs);
		// Gravity scale 0 keeps vat_ly from moving it. The Rigidbody2D makes it the side that
		// vat_ly checks for OnTriggerEnter2D.
		cc.prf_cuc.AddComponent<Rigidbody2D> ().gravityScale = 0;
		cc.prf_cuc.AddComponent<Animator> ();
		cc.prf_cuc.AddComponent<load_cuc> ();
		tao ("vet", cc.prf_cuc.transform).AddComponent<SpriteRenderer> ();
		tat (tao ("chi", cc.prf_cuc.transform));
		cc.chi_cat = new Sprite ("chi_cat");
		GameObject tay = tao ("tay", prefabs);
		// show () finds the hand by this tag, and help () clones this object.
		tay.tag = "tay";

		// show () looks for "miengvai/mangcuc" and leaves mangcuc's children out of its button
		// list.
		mang_ovuong mang = tao ("mangcuc", tao ("miengvai", null).transform).AddComponent<mang_ovuong> ();
		mang.cuc = cuc;
		mang.tay = tay;
		mang.hinh_cuc = new Sprite[18];
		for (int i = 0; i < 18; i++) {
			// Three styles of six pictures: the letter comes from i % 6 and the digit from i / 6,
			// so i = 13 gives "b2". With three vet sprites, mang_ovuong counts six pictures a
			// style.
			mang.hinh_cuc [i] = new Sprite ((char)('a' + i % 6) + (i / 6).ToString ());
		}
		mang.vet_cuc = sprites ("vet", 3);
		mang.bong = new Sprite ("bong");
		mang.chi = new Sprite ("chi");

		// Score, time, title and best are text roots carrying the scripts that fill them.
		chu ("score", null).gameObject.AddComponent<Load_Score> ();
		chu ("time", null).gameObject.AddComponent<Times> ();
		chu ("title", null).gameObject.AddComponent<text_level> ();
		chu ("best", null).gameObject.AddComponent<load_best_score> ();

		icon ("option_level", thanhdk.transform, option.gameObject);
		icon ("high_score", thanhdk.transform, HighScore).thanhdk = thanhdk;
		button_style style = nut ("style", thanhdk.transform).AddComponent<button_style> ();
		// Three sprites each, one a style, matching the three styles of hinh_cuc.
		style.cuc = sprites ("kieucuc", 3);
		style.bong = sprites ("bong", 3);
		tao ("kieucuc", style.transform).AddComponent<SpriteRenderer> ();
		tao ("bong", style.transform).AddComponent<SpriteRenderer> ();

		ui.AddComponent<load_collider_onoff> ();
		icon ("replay", option, null);
		icon ("select", option, null);
		icon ("selectlevel", option, select_level).thanhdk = thanhdk;
		// option's close was built in giao_dien, so it is reached by name.
		click_icon dong = option.FindChild ("close").GetComponent<click_icon> ();
		dong.on_collider = thanhdk;

		// complete and faile stay hidden until kiemtra_quaban shows one of them.
		GameObject complete = tat (tao ("complete", ui.transform));
		complete.AddComponent<load_complete> ().thanhdk = thanhdk;
		GameObject image = tao ("image", complete.transform);
		image.AddComponent<SpriteRenderer> ();
		image.AddComponent<complete> ().img_help_complete = new Sprite ("help_complete");
		chu ("level", complete.transform).gameObject.AddComponent<text1> ();
		// The label text is a child of the next_level button.
		chu ("label", icon ("next_level", complete.transform, select_level).transform).gameObject.AddComponent<load_text_nextlevel> ();
		icon ("replay", complete.transform, null);
		icon ("SelectLevel", complete.transform, select_level);
		GameObject faile = tat (tao ("faile", ui.transform));
		icon ("replay", faile.transform, null);
		icon ("select", faile.transform, null);
		mang.complete = complete;
		mang.faile = faile;

		// In a level, the size choice's return button and the close buttons of options and high
		// scores are all tied to the toolbar.
		seclect.transform.FindChild ("return").GetComponent<click_icon> ().on = thanhdk;
		foreach (click_icon c in new click_icon[] { dong, HighScore.transform.FindChild ("close").GetComponent<click_icon> () }) {
			c.thanhdk = thanhdk;
		}
	}

	/// <summary>
	/// The panels under "ui" that both scenes have: the size choice, the level list, the high
	/// scores and the options, with the backdrops.
	/// </summary>
	static GameObject giao_dien (GameObject thanhdk) {
		// The ui root carries load_splash. Its two splash objects are hidden roots, not children
		// of ui.
		load_splash splash = tao ("ui", null).AddComponent<load_splash> ();
		splash.splash = tat (tao ("splash", null));
		splash.splash.AddComponent<SpriteRenderer> ();
		splash.splash2 = tat (tao ("splash2", null));
		splash.splash2.AddComponent<SpriteRenderer> ();
		Transform ui = splash.transform;
		// All four panels start hidden. show () lists open panels in this order of creation.
		GameObject seclect = tat (tao ("seclect", ui));
		GameObject select_level = tat (tao ("select_level", ui));
		GameObject HighScore = tat (tao ("HighScore", ui));
		GameObject option = tat (tao ("option", ui));

		// The size choice: two pages of two sizes, each in two groups of 100 levels.
		for (int trang = 0; trang < 2; trang++) {
			// Pages "1" and "2" are tagged capdo, the tag next_back searches. k covers 2 * trang
			// and the next index, so page 1 holds 5x5 and 5x6 and page 2 holds 6x6 and 7x7, with
			// buttons named like "6x6_2".
			GameObject capdo = tao ((trang + 1).ToString (), seclect.transform);
			capdo.tag = "capdo";
			capdo.AddComponent<BoxCollider2D> ();
			for (int k = trang * 2; k < trang * 2 + 2; k++) {
				for (int nhom = 1; nhom <= 2; nhom++) {
					GameObject nhom_nut = nut (kich_thuoc [k] + "_" + nhom, capdo.transform);
					nhom_nut.AddComponent<select_capdo> ().on = select_level;
					GameObject bar = tao ("bar", nhom_nut.transform);
					bar.AddComponent<SpriteRenderer> ();
					// show () prints each bar's x scale as its progress.
					bar.AddComponent<load_lv> ();
				}
			}
		}
		// "return" gets a next_back here and a click_icon below, and both builders set fields on
		// that click_icon.
		foreach (string ten in new string[] { "next", "previous", "return" }) {
			next_back nb = nut (ten, seclect.transform).AddComponent<next_back> ();
			nb.tag_name = "capdo";
			nb.count_max = 2;
		}
		seclect.transform.FindChild ("return").gameObject.AddComponent<click_icon> ();

		// The level list: two groups of 100 levels, five pages of 20 each.
		load_level ll = select_level.AddComponent<load_level> ();
		ll.img_dachoiqua = new Sprite ("dachoiqua");
		ll.img_chuachoi = new Sprite ("chuachoi");
		GameObject canvas = tao ("Canvas", select_level.transform);
		canvas.AddComponent<BoxCollider2D> ();
		for (int nhom = 1; nhom <= 2; nhom++) {
			GameObject g = tao (nhom.ToString (), canvas.transform);
			g.tag = "level_name";
			for (int trang = 1; trang <= 5; trang++) {
				GameObject t = tao (trang.ToString (), g.transform);
				t.tag = "trang" + nhom;
				for (int i = 1; i <= 20; i++) {
					// Names run 1 to 200 without repeats: group 2, page 3, button 5 gives 100 + 40
					// + 5 = 145.
					GameObject lv = nut (((nhom - 1) * 100 + (trang - 1) * 20 + i).ToString (), t.transform);
					lv.tag = "level1";
					lv.AddComponent<click_level> ().option = option;
				}
			}
			GameObject next = nut ("next", g.transform);
			GameObject previous = nut ("previous", g.transform);
			foreach (GameObject p in new GameObject[] { next, previous }) {
				p.tag = "level";
				p.AddComponent<Animator> ();
			}
			// Each group's buttons get their own script type and tag ("trang1" or "trang2"),
			// matching the page tags set above. doi points each button to its partner.
			if (nhom == 1) {
				next_back1 n = next.AddComponent<next_back1> ();
				next_back1 b = previous.AddComponent<next_back1> ();
				n.tag_name = b.tag_name = "trang1";
				n.count_max = b.count_max = 5;
				n.doi = previous;
				b.doi = next;
			} else {
				next_back2 n = next.AddComponent<next_back2> ();
				next_back2 b = previous.AddComponent<next_back2> ();
				n.tag_name = b.tag_name = "trang2";
				n.count_max = b.count_max = 5;
				n.doi = previous;
				b.doi = next;
			}
			icon ("return_selcect_level", g.transform, seclect);
		}
		icon ("select_level", select_level.transform, seclect);
		icon ("option_select_level", select_level.transform, option);

		// The high scores: one page a size, ten ranks each.
		GameObject bang = tao ("bang", HighScore.transform);
		// One page a size, named 1 to 4, each holding a child named for the size with ranks 1 to
		// 10. Only the first page starts visible.
		for (int k = 0; k < 4; k++) {
			GameObject trang = tao ((k + 1).ToString (), bang.transform);
			GameObject co = tao (kich_thuoc [k], trang.transform);
			for (int i = 1; i <= 10; i++) {
				chu (i.ToString (), co.transform).gameObject.AddComponent<load_highscore> ();
			}
			if (k > 0) {
				tat (trang);
			}
		}
		GameObject next_hs = nut ("next", HighScore.transform);
		GameObject back_hs = nut ("back", HighScore.transform);
		foreach (GameObject g in new GameObject[] { next_hs, back_hs }) {
			click_nextback c = g.AddComponent<click_nextback> ();
			// count_max matches the four pages, and both buttons hold the same next and back
			// references.
			c.count_max = 4;
			c.next = next_hs;
			c.back = back_hs;
			g.AddComponent<hieuung_button> ();
		}
		click_icon dong_hs = icon ("close", HighScore.transform, null);
		dong_hs.seclect = seclect;
		dong_hs.select_level = select_level;

		// The options: music and sound switches, and the close button that serves both openers.
		option.AddComponent<load_option> ();
		GameObject music = nut ("music", option.transform);
		btn_music bm = music.AddComponent<btn_music> ();
		bm.on = tao ("on", music.transform);
		bm.off = tao ("off", music.transform);
		GameObject sound = nut ("sound", option.transform);
		btn_sound bs = sound.AddComponent<btn_sound> ();
		bs.on = tao ("on", sound.transform);
		bs.off = tao ("off", sound.transform);
		foreach (GameObject g in new GameObject[] { bm.on, bm.off, bs.on, bs.off }) {
			g.AddComponent<SpriteRenderer> ();
		}
		music.AddComponent<chaynhac_button> ();
		sound.AddComponent<chaynhac_button> ();
		click_icon dong = icon ("close", option.transform, null);
		dong.option = select_level;
		dong.seclect = seclect;
		dong.select_level = select_level;
		// Callers find the panels under this root by name.
		return ui.gameObject;
	}
}
