/*
 * Exercises the main menu scene end to end. Each test builds the menu with Game.Menu, sometimes
 * seeded with saved key/value pairs. It then drives the menu through MainMenu calls or through
 * Host key presses and frames. Finally it checks panels, texts, PlayerPrefs and MainMenu static
 * fields, all looked up by the exact object names the scene uses.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Returns the sprite on the star-th child of a level button; buttons count from 1, so
	/// StarSprite (1, 0) is the first star of the first button.
	/// </summary>
	static Sprite StarSprite (int button, int star)
	{
		return Game.Find ("LevelButton" + button).transform.GetChild (star).GetComponent<Image> ().sprite;
	}

	[Fact]
	public void StartShowsWhatWasSaved ()
	{
		// Star keys count from 0 while buttons count from 1: star0 = 2 lights two of three stars
		// on LevelButton1, and star15 = 3 lights the third star on LevelButton16. levels = 16
		// leaves LevelButton17 open and LevelButton18 locked.
		Game.Menu (("coins", 700), ("lives", 3), ("bikes", 2), ("music", 1), ("control", "true"), ("levels", 16), ("star0", 2), ("star15", 3));
		// The menu is scene index 1; choosing a level later loads index 2.
		Assert.Equal (1, Application.loadedLevel);
		Assert.True (Game.Shown ("NewGamePanel") && !Game.Shown ("LevelSelctionPanel"));
		Assert.Equal ("700", Game.Text ("coinsText"));
		Assert.Equal ("3 Lives", Game.Text ("LivesText"));
		Assert.True (Game.Shown ("Bike2"));
		Assert.False (Game.Shown ("Bike0"));
		Assert.True (Game.Find ("BikePreview2").activeSelf);
		// A saved music value of 1 means muted, so the button shows the off sprite and audio is
		// paused.
		Assert.Equal ("MusicOff", Game.Find ("musicButton").GetComponent<Image> ().sprite.name);
		Assert.True (AudioListener.pause);
		// control = "true" makes Handle interactable, keeps Gravity disabled and sets the
		// accelerometer flag.
		Assert.True (Game.Interactable ("Handle"));
		Assert.False (Game.Interactable ("Gravity"));
		Assert.True (MainMenu.isAcceleormeter);
		Assert.Equal (new[] { "StarOn", "StarOn", "StarOff" }, new[] { StarSprite (1, 0).name, StarSprite (1, 1).name, StarSprite (1, 2).name });
		Assert.Equal ("StarOn", StarSprite (16, 2).name);
		Assert.True (Game.Interactable ("LevelButton17"));
		Assert.False (Game.Interactable ("LevelButton18"));
		// Child 0 of a level button is active on the open LevelButton17 but not on the locked
		// LevelButton18.
		Assert.False (Game.Find ("LevelButton18").transform.GetChild (0).gameObject.activeSelf);
		Assert.True (Game.Find ("LevelButton17").transform.GetChild (0).gameObject.activeSelf);
	}

	[Fact]
	public void NavigationMovesBetweenPanels ()
	{
		MainMenu menu = Game.Menu ();
		menu.MainMenuButtons ("career");
		Assert.True (Game.Shown ("LevelSelctionPanel") && Game.Shown ("backbutton"));
		Assert.Equal ("LEVLES", Game.Text ("backText"));
		// Each Lback steps the child level panels down by one, from 1 to 0 here.
		menu.MainMenuButtons ("Lback");
		Assert.True (Game.Shown ("LevelChildSelctionPanel1") && !Game.Shown ("LevelChildSelctionPanel0"));
		menu.MainMenuButtons ("Lback");
		Assert.True (Game.Shown ("LevelChildSelctionPanel0"));
		menu.MainMenuButtons ("back");
		Assert.True (Game.Shown ("NewGamePanel") && !Game.Shown ("LevelSelctionPanel"));
		menu.MainMenuButtons ("setting");
		Assert.True (Game.Shown ("settingPanel"));
		menu.MainMenuButtons ("sound");
		Assert.True (Game.Shown ("NewGamePanel") && !Game.Shown ("settingPanel"));
		menu.MainMenuButtons ("garage");
		Assert.Equal ("GARAGE", Game.Text ("backText"));
		// The first Escape closes the garage back to the main panel and the second opens
		// QuitPanel; each press needs a Host.Frame before the menu reacts.
		Host.Press (KeyCode.Escape);
		Host.Frame ();
		Assert.True (Game.Shown ("NewGamePanel") && !Game.Shown ("garagePanel"));
		Host.Press (KeyCode.Escape);
		Host.Frame ();
		Assert.True (Game.Shown ("QuitPanel") && !Game.Shown ("NewGamePanel"));
		// Commands are case-sensitive: "quit" closes the quit panel, while "Quit" opens it and
		// writes an exit ad request to Game.Output.
		menu.MainMenuButtons ("quit");
		Assert.True (Game.Shown ("NewGamePanel") && !Game.Shown ("QuitPanel"));
		menu.MainMenuButtons ("Quit");
		Assert.True (Game.Shown ("QuitPanel"));
		Assert.Contains ("ad: exit", Game.Output.ToString ());
		menu.MainMenuButtons ("adclose");
		Assert.False (Game.Shown ("ad1"));
		menu.MainMenuButtons ("quitYes");
		Assert.True (Host.quit);
	}

	[Fact]
	public void LevelSelectionLoadsTheLevel ()
	{
		// Saved lives of 3 become 5 current lives once the level has loaded.
		Game.Menu (("lives", 3)).LevelSelection (3);
		Assert.True (Game.Shown ("LoadingPanel"));
		// The loading panel shows at once, but the level scene is only loaded after a frame.
		Host.Frame ();
		Assert.Equal (2, Application.loadedLevel);
		Assert.Equal (3, MainMenu.CurrentLevel);
		Assert.True (Game.Shown ("Level3"));
		Assert.Equal (5, MainMenu.Currentlives);
	}

	[Fact]
	public void StoreBrowsesBuysAndSelectsBikes ()
	{
		MainMenu menu = Game.Menu (("coins", 6000), ("lives", 1));
		menu.MainMenuButtons ("garage");
		// The upgrade panel is switched on directly so that the store buttons act on it.
		Game.Find ("StoreUpgradePanel").SetActive (true);
		// prevB moves to bike 2, priced 10000, which is more than the 6000 coins, so it can't be
		// selected and a purchase only shows NotEnoughCoins.
		menu.MainMenuButtons ("prevB");
		Assert.True (Game.Shown ("Bike2") && Game.Shown ("BikePreview2"));
		Assert.Equal ("10000", Game.Text ("Price"));
		Assert.False (Game.Interactable ("SelectButton"));
		menu.MainMenuButtons ("purchase");
		Assert.True (Game.Shown ("NotEnoughCoins"));
		// The warning hides itself within 61 frames.
		Host.Frames (61);
		Assert.False (Game.Shown ("NotEnoughCoins"));
		menu.MainMenuButtons ("nextB");
		Assert.True (Game.Shown ("Bike0") && !Game.Shown ("BuyButton"));
		menu.MainMenuButtons ("nextB");
		Assert.Equal ("5000", Game.Text ("Price"));
		// 6000 - 5000 leaves 1000 coins, saved and shown, and bike1 is stored as 1 to mark it
		// owned.
		menu.MainMenuButtons ("purchase");
		Assert.Equal (1000, PlayerPrefs.GetInt ("coins"));
		Assert.Equal ("1000", Game.Text ("coinsText"));
		Assert.Equal (1, PlayerPrefs.GetInt ("bike1"));
		Assert.True (Game.Interactable ("SelectButton"));
		// select saves bike 1 as current, sets Currentlives to 5 from saved lives of 1, and moves
		// on to level selection.
		menu.MainMenuButtons ("select");
		Assert.Equal (1, PlayerPrefs.GetInt ("bikes"));
		Assert.Equal (1, MainMenu.CurrentBike);
		Assert.Equal (5, MainMenu.Currentlives);
		Assert.True (Game.Shown ("LevelSelctionPanel") && !Game.Shown ("StoreUpgradePanel"));
	}

	[Fact]
	public void SettingsAreSavedAndRestored ()
	{
		MainMenu menu = Game.Menu ();
		menu.MainMenuButtons ("music");
		Assert.Equal (1, PlayerPrefs.GetInt ("music"));
		Assert.True (AudioListener.pause);
		menu.MainMenuButtons ("control");
		Assert.Equal ("true", PlayerPrefs.GetString ("control"));
		Assert.True (Game.Shown ("ControlImage1") && !Game.Shown ("ControlImage0"));
		// Reloading scene 1 rebuilds the menu from the saved prefs, and the new menu is then
		// reached through MainMenu.Instance.
		Host.Load (1);
		Host.Frame ();
		Assert.Equal ("MusicOff", Game.Find ("musicButton").GetComponent<Image> ().sprite.name);
		MainMenu.Instance.MainMenuButtons ("music");
		Assert.False (AudioListener.pause);
		// The first press after a load switches away from the saved handle setting.
		MainMenu.Instance.MainMenuButtons ("control");
		Assert.Equal ("false", PlayerPrefs.GetString ("control"));
		Assert.True (Game.Interactable ("Gravity"));
		Assert.False (MainMenu.isAcceleormeter);
	}

	[Fact]
	public void EnvironmentPanelPicksTheFloor ()
	{
		MainMenu menu = Game.Menu ();
		menu.environmentselectionpanel ();
		Assert.True (Game.Shown ("environmentpanel") && !Game.Shown ("NewGamePanel") && !Game.Shown ("backbutton"));
		// Only the last choice counts; lava is stored as 2.
		menu.selectenvironment ("snow");
		menu.selectenvironment ("lava");
		Assert.Equal (2, MainMenu.enviromentselection);
		menu.environmentselectionpanelclose ();
		Assert.True (Game.Shown ("NewGamePanel") && !Game.Shown ("environmentpanel"));
	}

	[Fact]
	public void RewardsGrantCoinsAndLives ()
	{
		MainMenu menu = Game.Menu ();
		// From default prefs, one frame after both rewards shows 100 coins and 2 saved lives.
		menu.CoinsReward ();
		menu.LivesReward ();
		Host.Frame ();
		Assert.Equal ("100", Game.Text ("coinsText"));
		Assert.Equal (2, PlayerPrefs.GetInt ("lives"));
		// Raising both flag pairs makes the next two frames grant another 100 coins and lift the
		// saved lives from 2 to 6.
		MainMenu.GiveCoins = MainMenu.havecoins = true;
		MainMenu.Takelives = MainMenu.havelives = true;
		Host.Frames (2);
		Assert.Equal (200, PlayerPrefs.GetInt ("coins"));
		Assert.Equal (6, PlayerPrefs.GetInt ("lives"));
		// With no video ready, a coin reward grants nothing and shows NoVideo, which "close" hides
		// again.
		AdsManager.videoReady = false;
		menu.CoinsReward ();
		Host.Frame ();
		Assert.Equal (200, PlayerPrefs.GetInt ("coins"));
		Assert.True (Game.Shown ("NoVideo"));
		menu.MainMenuButtons ("close");
		Assert.False (Game.Shown ("NoVideo"));
	}

	[Fact]
	public void LinksOpenTheirAddress ()
	{
		// rateUs opens its address, which shows up as an OpenURL line in Game.Output.
		Game.Menu ().MainMenuButtons ("rateUs");
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=com.example.stuntbike", Game.Output.ToString ());
	}

	[Fact]
	public void HintsShowOneOfTemp ()
	{
		MainMenu menu = Game.Menu ();
		// The hint text comes from menu.temp at start and is still one of its entries after 181
		// frames.
		Assert.Contains (Game.Text ("hintsText"), menu.temp);
		Host.Frames (181);
		Assert.Contains (Game.Text ("hintsText"), menu.temp);
	}
}
