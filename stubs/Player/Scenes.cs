// Stand-in for the Unity player: the game's three scenes, built in code as blank placeholders named
// after the fields, tags and names the scripts use, and wired as the Unity scenes would be.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static void Register ()
	{
		// Unity takes its scenes from the build settings; here the builders are listed in code by
		// build index, so Splash is 0, Menu is 1 and Level is 2.
		Host.Scenes = new Action[] { Splash, Menu, Level };
	}

	static void Splash ()
	{
		Make ("Splash").AddComponent<Splash> ();
	}

	static void Menu ()
	{
		MainMenu menu = Make ("MainMenu").AddComponent<MainMenu> ();
		menu.NewGamePanel = Make ("NewGamePanel");
		for (int i = 0; i < 10; i++)
			Make ("NewGameButton" + i, menu.NewGamePanel);
		Make ("NoVideo", menu.NewGamePanel, false);
		menu.LevelStarSprite = new Sprite[] { new Sprite { name = "StarOff" }, new Sprite { name = "StarOn" } };
		menu.LevelSelctionPanel = Make ("LevelSelctionPanel", null, false);
		menu.LevelChildSelctionPanel = new GameObject[2];
		for (int page = 0; page < 2; page++) {
			menu.LevelChildSelctionPanel[page] = Make ("LevelChildSelctionPanel" + page, menu.LevelSelctionPanel, page == 0);
			for (int i = 1; i <= 15; i++) {
				GameObject button = Make ("LevelButton" + (page * 15 + i), menu.LevelChildSelctionPanel[page]);
				button.AddComponent<Button> ().interactable = false;
				for (int star = 1; star <= 3; star++)
					Make ("Star" + star, button).AddComponent<Image> ().sprite = menu.LevelStarSprite[0];
			}
		}
		menu.garagePanel = Make ("garagePanel", null, false);
		menu.StoreUpgradePanel = Make ("StoreUpgradePanel", null, false);
		GameObject previews = Make ("BikePreviews", menu.StoreUpgradePanel);
		Make ("StoreTitle", menu.StoreUpgradePanel);
		Make ("StoreBack", menu.StoreUpgradePanel);
		Make ("SelectButton", menu.StoreUpgradePanel).AddComponent<Button> ();
		GameObject buy = Make ("BuyButton", menu.StoreUpgradePanel);
		buy.AddComponent<Button> ();
		Make ("Price", buy).AddComponent<Text> ();
		Make ("NotEnoughCoins", menu.StoreUpgradePanel, false);
		menu.QuitPanel = Make ("QuitPanel", null, false);
		menu.settingPanel = Make ("settingPanel", null, false);
		menu.LoadingPanel = Make ("LoadingPanel", null, false);
		menu.environmentpanel = Make ("environmentpanel", null, false);
		menu.ad1 = Make ("ad1");
		menu.BikePaltform = Make ("BikePaltform");
		menu.Bikes = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			menu.Bikes[i] = Make ("Bike" + i, menu.BikePaltform);
			Make ("BikePreview" + i, previews, false);
		}
		menu.MCamera = Make ("MCamera");
		menu.hintsText = Make ("hintsText").AddComponent<Text> ();
		menu.backText = Make ("backText").AddComponent<Text> ();
		menu.coinsText = Make ("coinsText").AddComponent<Text> ();
		menu.LivesText = Make ("LivesText").AddComponent<Text> ();
		menu.MusicOnOffSprite = new Sprite[] { new Sprite { name = "MusicOn" }, new Sprite { name = "MusicOff" } };
		menu.musicButton = Make ("musicButton").AddComponent<Button> ();
		menu.musicButton.gameObject.AddComponent<Image> ();
		menu.Handle = Make ("Handle").AddComponent<Button> ();
		menu.Gravity = Make ("Gravity").AddComponent<Button> ();
		menu.ControlImage = new GameObject[] { Make ("ControlImage0"), Make ("ControlImage1") };
		menu.temp = new string[] { "Lean forward in the air to land on both wheels.", "Stars on the road light up the level's button.", "A checkpoint keeps your stars when you continue." };
		menu.backbutton = Make ("backbutton");
		menu.text = Make ("text");
	}

	static void Level ()
	{
		GamePlayDesign game = Make ("scripts", null, true, "scripts").AddComponent<GamePlayDesign> ();
		game.TimerText = Make ("TimerText").AddComponent<Text> ();
		game.GameTimerText = Make ("GameTimerText", Make ("GameTimer", null, false)).AddComponent<Text> ();
		game.lives = new Text[] { Make ("LivesCount").AddComponent<Text> (), Make ("LivesTimes").AddComponent<Text> () };
		game.SignalLightGreen = new Material { name = "SignalLightGreen" };
		game.FSignal = Make ("FSignal");
		game.FSignal.AddComponent<Renderer> ().material = new Material { name = "SignalLightRed" };
		game.HUD = Make ("HUD", null, false);
		game.floors = new GameObject[5];
		for (int i = 0; i < 5; i++)
			game.floors[i] = Make ("Floor" + i, null, false);
		game.LevelFailPanel = Make ("LevelFailPanel", null, false);
		game.ContAndrewardVideoButton = new GameObject[] { Make ("ContinueButton", game.LevelFailPanel), Make ("VideoButton", game.LevelFailPanel), Make ("RestartButton", game.LevelFailPanel) };
		for (int i = 3; i < 7; i++)
			Make ("FailPanelPart" + i, game.LevelFailPanel);
		Make ("NoVideo", game.LevelFailPanel, false);
		game.LevelCompletePanel = Make ("LevelCompletePanel", null, false);
		game.LevelPausePanel = Make ("LevelPausePanel", null, false);
		GameObject sounds = Make ("AudioSources");
		Make ("StarSound", sounds).AddComponent<AudioSource> ();
		Make ("BlastSound", sounds).AddComponent<AudioSource> ();
		Make ("CoinSmoke").AddComponent<ParticleSystem> ();

		Material pipeOrigMat = new Material { name = "pipeOrigMat" }, pipeTranMat = new Material { name = "pipeTranMat" };
		game.LevelsToEnable = Make ("LevelsToEnable");
		for (int i = 1; i <= 30; i++) {
			GameObject level = Make ("Level" + i, game.LevelsToEnable, false);
			for (int star = 1; star <= 3; star++)
				At (Make ("star" + star, level, true, "star" + star), star * 30 - 60);
			GameObject mine = At (Make ("landmine", level, true, "landmine"), 10);
			mine.AddComponent<landmines> ();
			Make ("Blast", mine, false);
			Make ("Mine", mine);
			At (Make ("fan", level, true, "fan"), 40);
			At (Make ("fan2", level, true, "fan2"), 50);
			At (Make ("pipe", level, true, "pipe"), 60).AddComponent<Renderer> ().material = pipeOrigMat;
			At (Make ("Ground", level, true, "Ground"), 70).AddComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
			At (Make ("Road", level, true, "Ground"), 80);
			At (Make ("CheckPoint", level, true, "CheckPoint"), 20);
			At (Make ("Finish", level, true, "Finish"), 100);
		}
		game.BikesToEnable = Make ("BikesToEnable");
		for (int i = 0; i < 3; i++) {
			GameObject bike = Make ("Bike" + i, game.BikesToEnable, false, "OurPlayer");
			Motorcycle_Controller controller = bike.AddComponent<Motorcycle_Controller> ();
			GameObject body = At (Make ("BikeBody", bike, true, "BikeBody"), 0, 0.5f);
			body.AddComponent<BodyTrigger> ();
			body.AddComponent<Collider> ();
			controller.body = body.AddComponent<Rigidbody> ();
			foreach (string name in new[] { "front wheel", "rear wheel" }) {
				Wheels wheel = At (Make (name, bike, true, "Player"), name == "front wheel" ? 1 : -1).AddComponent<Wheels> ();
				wheel.pipeOrigMat = pipeOrigMat;
				wheel.pipeTranMat = pipeTranMat;
			}
		}

		CheckPointMap map = Make ("CheckPointMap").AddComponent<CheckPointMap> ();
		map.MPlayer = At (Make ("MPlayer", map.gameObject), 0, 5).transform;
		map.MStar1 = At (Make ("MStar1", map.gameObject), 0, 5).transform;
		map.Mstar2 = At (Make ("Mstar2", map.gameObject), 0, 5).transform;
		map.Mstar3 = At (Make ("Mstar3", map.gameObject), 0, 5).transform;
	}

	static GameObject Make (string name, GameObject parent = null, bool active = true, string tag = "Untagged")
	{
		GameObject go = new GameObject (name);
		go.tag = tag;
		if (parent != null)
			go.transform.parent = parent.transform;
		go.SetActive (active);
		return go;
	}

	static GameObject At (GameObject go, float x, float y = 0)
	{
		go.transform.position = new Vector3 (x, y, 0);
		return go;
	}
}
