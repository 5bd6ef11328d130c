using UnityEngine;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Billing;
using System;

/// <summary>
/// Persistent ad, store and service manager. Screens tell it which page opened, and it shows the
/// videos, purchases, toasts and service pages that they ask for.
/// </summary>
public class AdManager : MonoBehaviour {

	public static AdManager instance;
	/// <summary>
	/// Set while a popup is open on a screen, so taps behind it are ignored.
	/// </summary>
	public static bool PopOpened;

	public enum PageType { Menu, LvlSelection, Upgrade, InGame, LC, LF }
	public enum RewardType { Coins }

	/// <summary>
	/// The first copy survives scene loads; a later copy destroys itself at once.
	/// </summary>
	void Awake () {
		if(instance)
		{
			DestroyImmediate(transform.gameObject);
			return;
		}
		DontDestroyOnLoad(transform.gameObject);
		instance = this;
	}

	void InitAds () {
		if (!Advertisement.isInitialized) {
			Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		}
	}

	/// <summary>
	/// Only the results and fail screens show an interstitial when they open.
	/// </summary>
	public void RunActions (PageType page, int level, int score = 0) {
		if (page == PageType.LC || page == PageType.LF) {
			InitAds ();
			if (Advertisement.IsReady ()) {
				Advertisement.Show ();
			}
		}
	}

	/// <summary>
	/// The callback gets true only for a video watched to the end.
	/// </summary>
	public void ShowRewardVideoWithCallback (Action<bool> callback) {
		InitAds ();
		if (!Advertisement.IsReady ("rewardedVideo")) {
			ShowToast ("Videos are not available");
			callback (false);
			return;
		}
		Advertisement.Show ("rewardedVideo", new ShowOptions { resultCallback = result => callback (result == ShowResult.Finished) });
	}

	/// <summary>
	/// A finished video adds the coins and refreshes the total of the results or fail screen.
	/// </summary>
	public void ShowRewardVideo (int amount, RewardType type) {
		ShowRewardVideoWithCallback ((bool finished) => {
			if (finished && type == RewardType.Coins) {
				PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + amount);
				if (LevelComplete.mee) {
					LevelComplete.mee.UpdateTxt ();
				}
				if (LevelFail.mee) {
					LevelFail.mee.UpdateTxt ();
				}
			}
		});
	}

	/// <summary>
	/// Item 1 buys every gun, item 2 unlocks the levels of Mode 1 (15 finished, the count at which
	/// the region is done). Nothing is granted unless the store answers paid.
	/// </summary>
	public void BuyItem (int item, bool consumable, Action<bool> callback = null) {
		Store.Purchase (item, (bool paid) => {
			if (paid && item == 1) {
				for (int i = 1; i <= 8; i++) {
					PlayerPrefs.SetInt ("Gun" + i + "Buyed", 1);
				}
			}
			if (paid && item == 2 && PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1") < 15) {
				PlayerPrefs.SetInt ("NoOfLevelsFinishedInMode1", 15);
			}
			if (callback != null) {
				callback (paid);
			}
		});
	}

	public void ShowToast (string message) {
		Debug.Log ("Toast: " + message);
	}

	public void ShowLeaderBoards () {
		Social.ShowLeaderboardUI ();
	}

	public void ShowAchievements () {
		Social.ShowAchievementsUI ();
	}

	public void ShowMoreGames () {
		Application.OpenURL ("market://search?q=pub:Example Studio");
	}

	public void FacebookShare (int shareType) {
		FB.ShareLink (null, "Hunting", "My total score is " + PlayerPrefs.GetInt ("TotalScore") + ". Can you beat it?");
	}
}
