// Stand-in for the game's ad service: it shows no ad, writes a line for each, and hands rewards on.
using System;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager ();
	/// <summary>Whether a rewarded video is ready; the player's "ads on" and "ads off" set it.</summary>
	public static bool videoReady = true;

	public void showBanner () { Console.WriteLine ("ad: banner"); }
	public void ShowInterstitail () { Console.WriteLine ("ad: interstitial"); }
	public void PauseComplete () { Console.WriteLine ("ad: pause/complete"); }
	public void Fail () { Console.WriteLine ("ad: fail"); }
	public void Exit () { Console.WriteLine ("ad: exit"); }

	// A watched video is rewarded with lives.
	public void ShowRewardedUnityADS ()
	{
		if (Rewarded ())
			GamePlayDesign.livesbool = true;
	}

	// A watched video is rewarded with coins.
	public void ShowRewardedUnityADSS ()
	{
		if (Rewarded ())
			MainMenu.CoinsRewardonunity = true;
	}

	bool Rewarded ()
	{
		Console.WriteLine (videoReady ? "ad: rewarded video" : "ad: no video ready");
		if (!videoReady) {
			if (GamePlayDesign.Instance != null)
				GamePlayDesign.Instance.rewardFail ();
			else
				MainMenu.Instance.rewardFail ();
		}
		return videoReady;
	}
}
