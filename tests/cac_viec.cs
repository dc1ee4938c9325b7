/*
 * Plays the game end to end through the inherited tro_choi helpers. Each test that needs a
 * particular save first seeds write_load's arrays, writes them and restarts with bat_dau. It then
 * drives the scene with text commands such as "click path" and "wait seconds", and checks the
 * objects, texts and save file that result. Paths name objects from the scene root down, and
 * panels that are closed or hidden are checked as null. Saved values are read back at start, so
 * seeding only shows in the scene when it comes before bat_dau.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of the game, played through the start as a player would.
/// </summary>
public class cac_viec : tro_choi {
	[Fact]
	public void start_saves_plays_the_menu_music_and_closes_the_promo () {
		Assert.True (File.Exists (Path.Combine (thu_muc, "save_info.xml")));
		AudioSource nhac = tim ("nhacnen").GetComponent<AudioSource> ();
		Assert.True (nhac.isPlaying);
		Assert.Equal ("main_music", nhac.clip.name);
		Assert.NotNull (tim ("www"));
		lenh ("click www/close_ads");
		Assert.Null (tim ("www"));
		// The value is written to the file and then cleared in memory, so finding it again after
		// the restart shows it came back from the save file.
		write_load.scene_6x6 [4] = "1";
		write_load.write_file ();
		write_load.scene_6x6 [4] = null;
		bat_dau ();
		Assert.Equal ("1", write_load.scene_6x6 [4]);
	}

	[Fact]
	public void board_size_pages_and_each_bar_shows_the_share_played () {
		// Thirty-seven played 5x5 entries give the first 5x5 bar a scale of 0.37 and leave the
		// second at 0, so each bar stands for a hundred saved entries.
		for (int i = 0; i < 37; i++) {
			write_load.scene_5x5 [i] = "1";
		}
		// Indices 100 to 199 are the second hundred, so they fill the second 7x7 bar to exactly 1.
		for (int i = 100; i < 200; i++) {
			write_load.scene_7x7 [i] = "1";
		}
		write_load.write_file ();
		bat_dau ();
		lenh ("click ui/menu/play");
		Assert.Null (tim ("ui/menu"));
		Assert.Null (tim ("ui/seclect/2"));
		Assert.Equal (0.37, tim ("ui/seclect/1/5x5_1/bar").transform.localScale.x, 3);
		Assert.Equal (0, tim ("ui/seclect/1/5x5_2/bar").transform.localScale.x, 3);
		lenh ("click ui/seclect/next");
		Assert.Null (tim ("ui/seclect/1"));
		Assert.Equal (1, tim ("ui/seclect/2/7x7_2/bar").transform.localScale.x, 3);
		// The last page has no page after it, so next stops taking clicks there.
		Assert.False (Engine.Clickable (tim ("ui/seclect/next")));
		lenh ("click ui/seclect/previous");
		Assert.NotNull (tim ("ui/seclect/1/5x6_2"));
		lenh ("click ui/seclect/return");
		Assert.Null (tim ("ui/seclect"));
		Assert.True (Engine.Clickable (tim ("ui/menu/play")));
	}

	[Fact]
	public void level_list_marks_played_levels_pages_and_loads_the_tapped_level_with_an_ad () {
		// Index 100 holds level 101, as the played sprite on tile 101 and the unplayed one on tile
		// 102 show.
		write_load.scene_5x6 [100] = "1";
		write_load.write_file ();
		bat_dau ();
		lenh ("click ui/menu/play", "click ui/seclect/1/5x6_2");
		Assert.Null (tim ("ui/select_level/Canvas/1"));
		Assert.Equal ("dachoiqua", tim ("ui/select_level/Canvas/2/1/101").GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal ("chuachoi", tim ("ui/select_level/Canvas/2/1/102").GetComponent<SpriteRenderer> ().sprite.name);
		lenh ("click ui/select_level/Canvas/2/next");
		Assert.Null (tim ("ui/select_level/Canvas/2/1"));
		// Tapping a level loads the scene for its size, sets click_level.level to the tapped
		// number and mang_ovuong.socot to 6, and the output records an ad.
		lenh ("click ui/select_level/Canvas/2/2/125");
		Assert.Equal ("level5x6", Application.loadedLevelName);
		Assert.Equal (125, click_level.level);
		Assert.Equal (6, mang_ovuong.socot);
		Assert.Contains ("interstitial ad shown", ra.ToString ());
	}

	[Fact]
	public void a_cut_empties_the_run_and_the_scissors_drop_each_piece () {
		vao_level ("5x5", 3);
		// The first two names in huongdan are taken as the start and end of one cut.
		string dau = mang_ovuong.huongdan [0], cuoi = mang_ovuong.huongdan [1];
		lenh ("click miengvai/mangcuc/" + dau);
		// After the first click the game offers four row-or-column hints and four diagonal hints,
		// and the end tile is among the tiles it enables.
		Assert.Equal (4, click_cuc.list_chidan_hangcot.Count);
		Assert.Equal (4, click_cuc.list_chidan_cheo.Count);
		Assert.Contains (click_cuc.list_enable, g => g.name == cuoi);
		lenh ("click miengvai/mangcuc/" + cuoi);
		Assert.Null (o (dau).sprite);
		Assert.Null (o (cuoi).sprite);
		Assert.Equal ("chi_cat", tim ("miengvai/chi/" + dau).GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal ("100", chu ("score"));
		// Heights are read before the wait, so each piece can be checked to have fallen more than
		// one unit within two seconds.
		load_cuc[] manh = Object.FindObjectsOfType<load_cuc> ();
		float[] y = manh.Select (m => m.transform.position.y).ToArray ();
		lenh ("wait 2");
		Assert.NotEmpty (manh);
		for (int i = 0; i < manh.Length; i++) {
			Assert.Equal ("cuc_roi", manh [i].GetComponent<Animator> ().state);
			Assert.True (manh [i].transform.position.y < y [i] - 1);
		}
		// Five seconds later every piece and every collider_keo is gone.
		lenh ("wait 5");
		Assert.Empty (Object.FindObjectsOfType<load_cuc> ());
		Assert.Empty (Object.FindObjectsOfType<collider_keo> ());
	}

	[Fact]
	public void clearing_the_board_completes_the_level_and_next_level_and_replay_go_on () {
		// High scores are seeded as 10, 20, up to 100 in indices 0 to 9.
		for (int i = 0; i < 10; i++) {
			write_load.high_scores_scene_6x6 [i] = ((i + 1) * 10).ToString ();
		}
		write_load.write_file ();
		bat_dau ();
		vao_level ("6x6", 3);
		// Each pair in huongdan is one cut worth 100 points; for example, 10 names give 10 / 2 *
		// 100 = 500.
		int diem = mang_ovuong.huongdan.Length / 2 * 100;
		choi_het ();
		Assert.NotNull (tim ("ui/complete"));
		Assert.Equal ("Level 3", chu ("ui/complete/level"));
		Assert.Equal ("Next level", chu ("ui/complete/next_level/label"));
		// Completing level 3 marks index 2 as played.
		Assert.Equal ("1", write_load.scene_6x6 [2]);
		// The saved list is sorted best first and kept at ten entries: the new score leads, then
		// 100 down to 20, and the lowest, 10, drops off.
		Assert.Contains ("<high_scores_scene_6x6>" + diem + ",100,90,80,70,60,50,40,30,20</", File.ReadAllText (Path.Combine (thu_muc, "save_info.xml")));
		lenh ("click ui/complete/next_level");
		Assert.Equal (4, click_level.level);
		Assert.Equal ("Level 4", chu ("title"));
		Assert.Equal ("0", chu ("score"));
		Assert.Null (tim ("ui/complete"));
		// Replay reloads the same scene and keeps level 4.
		lenh ("click thanhdk/option_level", "click ui/option/replay");
		Assert.Equal ("level6x6", Application.loadedLevelName);
		Assert.Null (tim ("ui/option"));
		Assert.Equal (4, click_level.level);
	}

	[Fact]
	public void a_board_with_no_cut_left_shows_faile_and_select_goes_to_the_intro () {
		vao_level ("5x5", 2);
		xep ("a_1_1", 0, "a_1_2", 0, "a_3_1", 1, "a_4_3", 2);
		// After this one cut no cut is left on the arranged board, so the faile panel shows and
		// the tiles behind it stop taking clicks.
		cat ("a_1_1", "a_1_2");
		Assert.NotNull (tim ("ui/faile"));
		Assert.False (Engine.Clickable (tim ("miengvai/mangcuc/a_3_1")));
		lenh ("click ui/faile/select");
		Assert.Equal ("intro", Application.loadedLevelName);
	}

	[Fact]
	public void the_tutorial_hints_each_tile_in_turn_and_returns_to_the_intro () {
		lenh ("click ui/menu/help");
		Assert.Equal ("How to play ", chu ("title"));
		string[] h = mang_ovuong.huongdan;
		// The hint hand, tagged tay, must sit on each tile in turn; the test waits three seconds
		// after the second tile of each pair and none after the first.
		for (int i = 0; i < h.Length; i++) {
			Assert.Equal (tim ("miengvai/mangcuc/" + h [i]).transform.position.ToString (), GameObject.FindGameObjectWithTag ("tay").transform.position.ToString ());
			lenh ("click miengvai/mangcuc/" + h [i], i % 2 == 1 ? "wait 3" : "wait 0");
		}
		Assert.Equal ("Return", chu ("ui/complete/next_level/label"));
		lenh ("click ui/complete/next_level");
		Assert.Equal ("intro", Application.loadedLevelName);
		// Returning to the intro must leave exactly one load_nhacnen rather than a second copy.
		Assert.Single (UnityEngine.Object.FindObjectsOfType<load_nhacnen> ());
	}

	[Fact]
	public void high_scores_show_each_size_best_first_and_a_board_shows_its_best () {
		write_load.high_scores_scene_5x5 [0] = "300";
		write_load.high_scores_scene_5x5 [1] = "200";
		write_load.high_scores_scene_6x6 [0] = "500";
		write_load.write_file ();
		bat_dau ();
		lenh ("click ui/menu/highscore");
		Assert.Equal ("300", chu ("ui/HighScore/bang/1/5x5/1"));
		Assert.Equal ("200", chu ("ui/HighScore/bang/1/5x5/2"));
		// A slot with no saved score shows 0.
		Assert.Equal ("0", chu ("ui/HighScore/bang/1/5x5/3"));
		// Two pages forward is the 6x6 page, and one page back from it is the 5x6 page.
		lenh ("click ui/HighScore/next", "click ui/HighScore/next");
		Assert.Null (tim ("ui/HighScore/bang/2"));
		Assert.Equal ("500", chu ("ui/HighScore/bang/3/6x6/1"));
		lenh ("click ui/HighScore/back");
		Assert.Equal ("0", chu ("ui/HighScore/bang/2/5x6/1"));
		lenh ("click ui/HighScore/close");
		vao_level ("5x5", 2);
		Assert.Equal ("300", chu ("best"));
	}

	[Fact]
	public void options_switch_the_music_the_sound_and_the_button_style () {
		AudioSource nhac = tim ("nhacnen").GetComponent<AudioSource> ();
		lenh ("click ui/menu/option", "click ui/option/music");
		Assert.False (nhac.enabled);
		Assert.NotNull (tim ("ui/option/music/off"));
		lenh ("click ui/option/music");
		Assert.True (nhac.enabled);
		lenh ("click ui/option/sound");
		Assert.True (AudioListener.pause);
		lenh ("click ui/option/sound", "click ui/option/music", "click ui/option/close");
		Assert.False (AudioListener.pause);
		vao_level ("5x5", 2);
		// The level starts with the music off; switched on, it is heard again.
		lenh ("click thanhdk/option_level", "click ui/option/music", "click ui/option/close");
		Assert.True (nhac.isPlaying);
		Assert.Equal (1f, nhac.volume);
		cat (mang_ovuong.huongdan [0], mang_ovuong.huongdan [1]);
		// Each cell is read as its sprite name, or "." when the cell or its sprite is empty.
		string[] truoc = mang_ovuong.list_ocuc.Cast<GameObject> ().Select (g => g == null || g.GetComponent<SpriteRenderer> ().sprite == null ? "." : g.GetComponent<SpriteRenderer> ().sprite.name).ToArray ();
		lenh ("click thanhdk/style");
		string[] sau = mang_ovuong.list_ocuc.Cast<GameObject> ().Select (g => g == null || g.GetComponent<SpriteRenderer> ().sprite == null ? "." : g.GetComponent<SpriteRenderer> ().sprite.name).ToArray ();
		// The style button turns every sprite name into its first character followed by 0 and
		// leaves empty cells alone; for example, a name such as x3 becomes x0.
		Assert.Equal (truoc.Select (s => s == "." ? s : s [0] + "0"), sau);
	}

	[Fact]
	public void each_panel_opens_closes_and_blocks_what_is_behind_it () {
		// Each pair is a menu button and the panel it opens; while that panel is open, a click on
		// play is refused with the message asserted below.
		foreach (string[] p in new string[][] { new string[] { "credit_title", "credit" }, new string[] { "highscore", "HighScore" }, new string[] { "option", "option" } }) {
			lenh ("click ui/menu/" + p [0]);
			Assert.NotNull (tim ("ui/" + p [1]));
			Assert.Equal ("ui/menu/play: not clickable now\n", player.lenh ("click ui/menu/play"));
			lenh ("click ui/" + p [1] + "/close");
			Assert.Null (tim ("ui/" + p [1]));
			Assert.True (Engine.Clickable (tim ("ui/menu/play")));
		}
		// The option panel opened over the level list blocks the level tiles behind it as well.
		lenh ("click ui/menu/play", "click ui/seclect/1/5x5_1", "click ui/select_level/option_select_level");
		Assert.False (Engine.Clickable (tim ("ui/select_level/Canvas/1/1/2")));
		lenh ("click ui/option/close", "click ui/select_level/Canvas/1/return_selcect_level");
		Assert.Null (tim ("ui/select_level"));
		lenh ("click ui/seclect/1/5x5_1", "click ui/select_level/select_level");
		Assert.NotNull (tim ("ui/seclect"));
		lenh ("click ui/seclect/1/5x5_1", "click ui/select_level/Canvas/1/1/2");
		foreach (string[] p in new string[][] { new string[] { "option_level", "option" }, new string[] { "high_score", "HighScore" } }) {
			lenh ("click thanhdk/" + p [0]);
			Assert.NotNull (tim ("ui/" + p [1]));
			Assert.False (Engine.Clickable (tim ("miengvai/mangcuc/a_1_1")));
			Assert.False (Engine.Clickable (tim ("thanhdk/style")));
			lenh ("click ui/" + p [1] + "/close");
			Assert.True (Engine.Clickable (tim ("miengvai/mangcuc/a_1_1")));
			Assert.True (Engine.Clickable (tim ("thanhdk/style")));
		}
		// Going to level select from inside a level removes the bar and blocks the board's tiles
		// until both selection screens are closed again.
		lenh ("click thanhdk/option_level", "click ui/option/selectlevel");
		Assert.Null (tim ("thanhdk"));
		Assert.False (Engine.Clickable (tim ("miengvai/mangcuc/a_1_1")));
		lenh ("click ui/select_level/Canvas/1/return_selcect_level", "click ui/seclect/return");
		Assert.True (Engine.Clickable (tim ("miengvai/mangcuc/a_1_1")));
	}

	[Fact]
	public void links_open_their_addresses () {
		// Each of the three link buttons writes an open line with its address to the output.
		lenh ("click ui/menu/facebook", "click ui/menu/rate", "click www/more");
		Assert.Contains ("open https://www.facebook.com/", ra.ToString ());
		Assert.Contains ("open https://play.google.com/store/apps/details?id=", ra.ToString ());
		Assert.Contains ("open http://redirect.example/com.example.sweetcandy&device=UNITY_ANDROID", ra.ToString ());
	}

	[Fact]
	public void the_clock_runs_during_play_and_stops_when_the_level_is_done () {
		vao_level ("7x7", 150);
		Assert.Equal ("Level 150", chu ("title"));
		// Sixty-one seconds shows as one minute, so the text starts with 01:0 whatever the last
		// digit is.
		lenh ("wait 61");
		Assert.StartsWith ("01:0", chu ("time"));
		choi_het ();
		string gio = chu ("time");
		// Once the level is done, the clock text no longer changes.
		lenh ("wait 5");
		Assert.Equal (gio, chu ("time"));
		lenh ("click ui/complete/SelectLevel");
		// Level 150 lies in the second 7x7 bar, so select level returns to that bar's list, where
		// level 101 can be tapped.
		Assert.True (Engine.Clickable (tim ("ui/select_level/Canvas/2/1/101")));
	}

	[Fact]
	public void show_lists_the_bars_the_played_marks_the_switches_and_the_music () {
		for (int i = 0; i < 37; i++) {
			write_load.scene_5x5 [i] = "1";
		}
		write_load.write_file ();
		bat_dau ();
		lenh ("click ui/menu/play");
		// Each line of show has the form "path: value"; here the two 5x5 bars read 0.37 and 0.
		Assert.Contains ("ui/seclect/1/5x5_1/bar: 0.37\nui/seclect/1/5x5_2/bar: 0\n", player.show ());
		lenh ("click ui/seclect/1/5x5_1", "click ui/select_level/Canvas/1/next");
		Assert.Contains ("ui/select_level/Canvas/1/2/37: dachoiqua\nui/select_level/Canvas/1/2/38: chuachoi\n", player.show ());
		lenh ("click ui/select_level/option_select_level", "click ui/option/music", "click ui/option/sound");
		// With both switched off, the switches read off, music reads off and sound reads paused;
		// once switched back on, music names the clip that is playing.
		Assert.Contains ("ui/option/music: off\nui/option/sound: off\nmusic: off\nsound: paused\n", player.show ());
		lenh ("click ui/option/music", "click ui/option/sound");
		Assert.Contains ("ui/option/music: on\nui/option/sound: on\nmusic: main_music\nsound: on\n", player.show ());
		lenh ("click ui/option/close", "click ui/select_level/Canvas/1/2/38");
		// Inside a level the music clip is bg_music instead of main_music.
		Assert.Contains ("music: bg_music\n", player.show ());
	}
}
