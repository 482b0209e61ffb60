/*
 * Static queries and unlocks over PaintInfoData.datas, a jagged table with one row of paints per
 * car. Lookups scan the rows in order and return the first match. UnlockAll starts a purchase of
 * shop entry 52 and registers UnlockAllImmediately as its success callback. That callback unlocks
 * every paint and then runs the UI callback once.
 */
using System.Collections.Generic;
using UnityEngine;

public class PaintInfoManager {
	public static UIEventListener.VoidDelegate delUpdateUI;

	/// <summary>
	/// A row is matched by the CarId of its first paint. When no row matches, the result is an
	/// empty array, not null.
	/// </summary>
	public static PaintInfo[] GetPaintList(int carId) {
		for (int i = 0; i < PaintInfoData.datas.Length; i++) {
			if (carId == PaintInfoData.datas [i] [0].CarId) {
				return PaintInfoData.datas [i];
			}
		}
		return new PaintInfo[0];
	}

	public static PaintInfo GetPaintInfoById(int id) {
		for (int i = 0; i < PaintInfoData.datas.Length; i++) {
			for (int j = 0; j < PaintInfoData.datas[i].Length; j++) {
				if (id == PaintInfoData.datas [i] [j].Id) {
					return PaintInfoData.datas [i] [j];
				}
			}
		}
		return null;
	}

	/// <summary>
	/// When no paint has this GID, the result is 0.
	/// </summary>
	public static int GetPaintIdByGid(int gid) {
		for (int i = 0; i < PaintInfoData.datas.Length; i++) {
			for (int j = 0; j < PaintInfoData.datas[i].Length; j++) {
				if (gid == PaintInfoData.datas [i] [j].GID) {
					return PaintInfoData.datas [i] [j].Id;
				}
			}
		}
		return 0;
	}

	public static PaintInfo GetRandomPaint(int carId) {
		PaintInfo[] paintArray = PaintInfoManager.GetPaintList (carId);
		return PaintInfoManager.GetRandomPaint (paintArray);
	}
	
	public static PaintInfo GetRandomPaint(PaintInfo[] paintArray) {
		// With int bounds Random.Range leaves out the maximum, so the index runs from 0 to
		// Length-1. An empty array, such as one returned for an unknown car, makes the index
		// access throw.
		int randomInt = UnityEngine.Random.Range (0, paintArray.Length);
		return paintArray [randomInt];
	}

	public static void UnlockAll(AbstractController parent, UIEventListener.VoidDelegate delAfterSuccess) {
		// The callback is stored statically until the purchase succeeds, and a later UnlockAll
		// call replaces a callback that has not yet run.
		delUpdateUI = delAfterSuccess;
		// 兑换
		BuyInfoModel.Buy (ShopInfoData.datas [52].BuyInfo, parent,
			new Constant.VoidStringDelegate(PaintInfoManager.UnlockAllImmediately),
			null, false);
	}

	public static void UnlockAllImmediately(string msg) {
		ToastWidget.Toast (GameObject.FindGameObjectWithTag ("PanelRoot"), msg);
		for (int i = 0; i < PaintInfoData.datas.Length; i++) {
			for (int j = 0; j < PaintInfoData.datas[i].Length; j++) {
				PaintInfoData.datas [i] [j].UnlockPaintImmediately (null);
			}
		}
		if (delUpdateUI != null) {
			delUpdateUI (null);
			// The callback is cleared so it fires only once for each UnlockAll.
			delUpdateUI = null;
		}
	}

	public static bool IsAllPaintUnlocked() {
		for (int i = 0; i < PaintInfoData.datas.Length; i++) {
			for (int j = 0; j < PaintInfoData.datas[i].Length; j++) {
				if (PaintInfoData.datas [i] [j].IsLocked) {
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// When every paint is unlocked the result is the single marker -1, not a list of GIDs.
	/// Otherwise j starts at 1, so each row's first paint is skipped. The result is null when no
	/// paint qualifies.
	/// </summary>
	public static int[] GetUnlockedPaints() {
		List<int> gids = new List<int>();
		if (PaintInfoManager.IsAllPaintUnlocked ()) {
			gids.Add (-1);
		} else {
			for (int i = 0; i < PaintInfoData.datas.Length; i++) {
				for (int j = 1; j < PaintInfoData.datas[i].Length; j++) {
					if (!PaintInfoData.datas [i] [j].IsLocked) {
						gids.Add (PaintInfoData.datas [i] [j].GID);
					}
				}
			}
		}
		return (gids.Count > 0) ? gids.ToArray () : null;
	}

	/// <summary>
	/// Follows GetUnlockedPaints: with every paint unlocked it returns the wealth of good 52.
	/// Otherwise it sums the wealth of each unlocked paint's GoodID and skips index 0 of each row.
	/// </summary>
	public static int GetUnlockedPaintsWealth() {
		if (PaintInfoManager.IsAllPaintUnlocked ()) {
			return WealthManager.GetGoodWealthByGoodID(52);
		} else {
			int wealth = 0;
			for (int i = 0; i < PaintInfoData.datas.Length; i++) {
				for (int j = 1; j < PaintInfoData.datas[i].Length; j++) {
					if (!PaintInfoData.datas [i] [j].IsLocked) {
						wealth += WealthManager.GetGoodWealthByGoodID(PaintInfoData.datas [i] [j].GoodID);
					}
				}
			}
			return wealth;
		}
	}
}
