/*
 * Checks the game's rules through the shared harness. Generated boards for four sizes and 200
 * levels each must be fully cleared by replaying their own cut list on a copy of the grid. A cut
 * must succeed along every line through one empty cell, and must fail when the end is off those
 * lines or holds a different picture. The save arrays must survive a write and a fresh start, and
 * must come back empty when the file is gone.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules the jobs rest on: boards, cut directions, the save file.
/// </summary>
public class luat : tro_choi {
	[Fact]
	public void every_board_of_every_size_is_cleared_by_its_own_cut_order () {
		foreach (int[] kt in new int[][] { new int[] { 5, 5 }, new int[] { 5, 6 }, new int[] { 6, 6 }, new int[] { 7, 7 } }) {
			for (int level = 1; level <= 200; level++) {
				int[,] mang = mang_ovuong.tao_level (kt [0], kt [1], level, 6);
				// At least one cell inside the board must start empty.
				Assert.Contains (Enumerable.Range (1, kt [0]), r => Enumerable.Range (1, kt [1]).Any (c => mang [r, c] == 0));
				string[] h = mang_ovuong.huongdan;
				for (int i = 0; i < h.Length; i += 2) {
					// Cell names read like "a_3_5"; skipping the first part leaves the row and the
					// column.
					int[] a = h [i].Split ('_').Skip (1).Select (int.Parse).ToArray ();
					int[] b = h [i + 1].Split ('_').Skip (1).Select (int.Parse).ToArray ();
					int dh = System.Math.Sign (b [0] - a [0]), dc = System.Math.Sign (b [1] - a [1]);
					// Each run must be a row, a column or an exact diagonal.
					Assert.True (a [0] - b [0] == 0 || a [1] - b [1] == 0 || System.Math.Abs (a [0] - b [0]) == System.Math.Abs (a [1] - b [1]));
					int hinh = mang [a [0], a [1]];
					Assert.NotEqual (0, hinh);
					// Walks from the start to the end inclusive, so every cell on the run must
					// hold the start's picture before it is zeroed.
					for (int r = a [0], c = a [1]; r != b [0] + dh || c != b [1] + dc; r += dh, c += dc) {
						Assert.Equal (hinh, mang [r, c]);
						mang [r, c] = 0;
					}
				}
				// Zero in every entry of the array, not just the inner board, means the list
				// clears everything.
				Assert.All (mang.Cast<int> (), v => Assert.Equal (0, v));
			}
		}
	}

	[Fact]
	public void a_cut_runs_along_each_of_the_eight_lines_across_an_empty_cell () {
		vao_level ("5x5", 2);
		int[] dh = { 0, -1, -1, -1, 0, 1, 1, 1 };
		int[] dc = { 1, 1, 0, -1, -1, -1, 0, 1 };
		for (int k = 0; k < 8; k++) {
			// The end sits two steps from a_3_3; for example, k = 1 gives a_1_5, with the empty
			// a_2_4 between them.
			string cuoi = "a_" + (3 + 2 * dh [k]) + "_" + (3 + 2 * dc [k]);
			xep ("a_3_3", 0, cuoi, 0, "a_1_2", 1, "a_2_1", 1);
			// Even directions cut by two clicks and odd ones by a drag.
			if (k % 2 == 0) {
				cat ("a_3_3", cuoi);
			} else {
				lenh ("drag miengvai/mangcuc/a_3_3 miengvai/mangcuc/" + cuoi);
			}
			Assert.Null (o ("a_3_3").sprite);
			Assert.Null (o (cuoi).sprite);
		}
		Assert.Equal (800, collider_keo.score);
		lenh ("wait 8");
		Assert.Empty (Object.FindObjectsOfType<load_cuc> ());
		Assert.Empty (Object.FindObjectsOfType<collider_keo> ());
	}

	[Fact]
	public void an_end_off_the_lines_or_on_another_picture_cuts_nothing_and_an_empty_cell_clears () {
		vao_level ("5x5", 2);
		xep ("a_1_1", 0, "a_2_3", 0, "a_1_3", 1, "a_5_5", 1);
		cat ("a_1_1", "a_2_3");
		// These two cells are not on a common line, so the second click becomes the new start.
		Assert.Equal ("a_2_3", click_cuc.cuc_start.name);
		lenh ("click miengvai/mangcuc/a_1_1", "click miengvai/mangcuc/a_1_3");
		Assert.Equal ("a_1_3", click_cuc.cuc_start.name);
		// A click on an empty cell drops the selection.
		lenh ("click miengvai/mangcuc/a_3_3");
		Assert.Null (click_cuc.cuc_start);
		lenh ("drag miengvai/mangcuc/a_1_1 miengvai/mangcuc/a_2_3");
		Assert.Null (click_cuc.cuc_start);
		Assert.All (new string[] { "a_1_1", "a_2_3", "a_1_3", "a_5_5" }, ten => Assert.NotNull (o (ten).sprite));
		Assert.Equal (0, collider_keo.score);
	}

	[Fact]
	public void the_save_file_round_trips_full_and_empty () {
		string[][] mang = { write_load.scene_5x5, write_load.scene_5x6, write_load.scene_6x6, write_load.scene_7x7,
			write_load.high_scores_scene_5x5, write_load.high_scores_scene_5x6, write_load.high_scores_scene_6x6, write_load.high_scores_scene_7x7 };
		for (int k = 0; k < mang.Length; k++) {
			for (int i = 0; i < mang [k].Length; i++) {
				// Level arrays get "1" in every third slot, and score arrays get distinct numbers;
				// for example, k = 4 and i = 2 gives 976.
				mang [k] [i] = k < 4 ? (i % 3 == 0 ? "1" : "") : (1000 - i * 10 - k).ToString ();
			}
		}
		write_load.write_file ();
		string[][] da_ghi = mang.Select (m => (string[])m.Clone ()).ToArray ();
		foreach (string[] m in mang) {
			System.Array.Clear (m, 0, m.Length);
		}
		bat_dau ();
		Assert.Equal (da_ghi, mang);
		System.IO.File.Delete (System.IO.Path.Combine (thu_muc, "save_info.xml"));
		foreach (string[] m in mang) {
			System.Array.Clear (m, 0, m.Length);
		}
		bat_dau ();
		// The arrays were cleared to null, so the "" values come from the start itself when no
		// file exists.
		Assert.All (mang.SelectMany (m => m), v => Assert.Equal ("", v));
	}
}
