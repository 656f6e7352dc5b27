using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// Only the chosen bike is active in a run, and FindGameObjectWithTag searches only active
	/// objects, so this gives the running bike's controller.
	/// </summary>
	static Motorcycle_Controller Bike { get { return GameObject.FindGameObjectWithTag ("OurPlayer").GetComponent<Motorcycle_Controller> (); } }

	[Fact]
	public void RunStartsWithTheChosenFloorLevelAndBike ()
	{
		MainMenu menu = Game.Menu (("lives", 1), ("bike2", 1));
		menu.selectenvironment ("snow");
		menu.MainMenuButtons ("nextB");
		menu.MainMenuButtons ("nextB");
		menu.MainMenuButtons ("select");
		menu.LevelSelection (4);
		Host.Frames (2);
		Assert.True (Game.Shown ("Floor2") && !Game.Shown ("Floor0"));
		Assert.True (Game.Shown ("Level4") && !Game.Shown ("Level1"));
		Assert.True (Game.Shown ("Bike2"));
		// The running bike is expected to have left BikesToEnable, so with no parent its position
		// is its own world position, which is later compared with -47.
		Assert.Null (Game.Find ("Bike2").transform.parent);
		// The screen is expected to show 9 lives while the saved lives key stays at 1, so the two
		// are checked separately.
		Assert.Equal ("9", Game.Text ("LivesCount"));
		Assert.Equal ("x 9", Game.Text ("LivesTimes"));
		Assert.Equal (1, PlayerPrefs.GetInt ("lives"));
		Assert.Equal (-47, Game.Find ("Bike2").transform.position.x);
		Assert.True (Game.Find ("ContinueButton").activeSelf);

		// After a relaunch the saved bike runs with its lives without select, also after leaving the store.
		menu = Game.Menu (("bikes", 2), ("bike2", 1));
		menu.MainMenuButtons ("nextB");
		Assert.True (Game.Shown ("Bike0"));
		Game.Find ("StoreUpgradePanel").SetActive (true);
		// Input.GetKeyDown sees the Escape press only in the next Host.Frame, so exactly one frame
		// runs before the level is chosen.
		Host.Press (KeyCode.Escape);
		Host.Frame ();
		menu.LevelSelection (1);
		Host.Frames (2);
		Assert.True (Game.Shown ("Bike2"));
		Assert.Equal ("8", Game.Text ("LivesCount"));
	}

	[Fact]
	public void NoLivesShowZeroAndTheVideoButton ()
	{
		Game.Level (1, ("lives", 5));
		MainMenu.Currentlives = 1;
		GamePlayDesign.Instance.GameButtonDesign ("continue");
		Host.Frames (2);
		Assert.Equal ("0", Game.Text ("LivesCount"));
		Assert.Equal ("x 1", Game.Text ("LivesTimes"));
		Assert.Equal (0, PlayerPrefs.GetInt ("lives"));
		// With no life left, the continue button gives way to the video button, and a second
		// continue then swaps the video button for restart.
		Assert.True (Game.Find ("VideoButton").activeSelf && !Game.Find ("ContinueButton").activeSelf);
		GamePlayDesign.Instance.GameButtonDesign ("continue");
		Host.Frames (2);
		Assert.True (Game.Find ("RestartButton").activeSelf && !Game.Find ("VideoButton").activeSelf);
	}

	[Fact]
	public void CountdownThenTimerUntilTheFinish ()
	{
		Game.Level (1);
		// Game.Level has already run two frames in the level, and each 60 frames after that is one
		// second, so GO! is expected after 150 frames and the green signal with the HUD after 180.
		Assert.Equal ("3", Game.Text ("TimerText"));
		Host.Frames (60);
		Assert.Equal ("2", Game.Text ("TimerText"));
		Host.Frames (60);
		Assert.Equal ("1", Game.Text ("TimerText"));
		Host.Frames (30);
		Assert.Equal ("GO!", Game.Text ("TimerText"));
		Assert.False (Game.Shown ("HUD"));
		Host.Frames (30);
		Assert.Equal ("SignalLightGreen", Game.Find ("FSignal").GetComponent<Renderer> ().material.name);
		Assert.True (Game.Shown ("HUD") && !Game.Shown ("TimerText"));
		// 3960 more frames, 66 seconds of host time, are expected to show 01:05 on the game timer.
		Host.Frames (60 + 65 * 60);
		Assert.Equal ("01:05", Game.Text ("GameTimerText"));
		Game.Touch ("BikeBody", "Finish");
		// Two more seconds after the Finish leave the timer and timeS at 65.
		Host.Frames (120);
		Assert.Equal ("01:05", Game.Text ("GameTimerText"));
		Assert.Equal (65, GamePlayDesign.timeS);
	}

	[Fact]
	public void ButtonsDriveTheBike ()
	{
		GamePlayDesign game = Game.Level (1);
		game.AccButton (true);
		// accelerationForce 10 over 30 frames of 1/60 s adds 30 × 10/60 = 5 to velocity.x, which
		// is above the 4 that the test needs and moves the body past its -47 start.
		Host.Frames (30);
		Assert.True (Bike.accelerate);
		Assert.True (Game.Body.velocity.x > 4);
		Assert.True (Game.Find ("BikeBody").transform.position.x > -47);
		game.AccButton (false);
		float speed = Game.Body.velocity.x;
		game.BrakeingButton (true);
		// One frame of brakeForce 20 takes 20/60 ≈ 0.33 off the speed, because velocity.x is above
		// zero.
		Host.Frame ();
		Assert.True (Game.Body.velocity.x < speed);
		game.BrakeingButton (false);
		game.LeftButton (true);
		Host.Frame ();
		// Left gives a lean of 1, and leanSpeed 2 turns z by 2 in one frame.
		Assert.True (Game.Find ("BikeBody").transform.eulerAngles.z > 0);
		game.LeftButton (false);
		game.RightButton (true);
		// Two frames are needed, because the first -2 only brings z back from 2 to 0.
		Host.Frames (2);
		Assert.True (Game.Find ("BikeBody").transform.eulerAngles.z < 0);
		game.RightButton (false);
		Vector3 before = Game.Body.velocity;
		game.JumpButton ();
		game.NosButton ();
		Host.Frames (2);
		Assert.Equal (before.y + 5, Game.Body.velocity.y);
		Assert.True (Game.Body.velocity.x > before.x + 9);
	}

	[Fact]
	public void TiltLeansTheBikeWhenTheAccelerometerIsChosen ()
	{
		GamePlayDesign game = Game.Level (1, ("control", "true"));
		Input.acceleration = new Vector3 (0.5f, 0, 0);
		game.LeftButton (true);
		// With the accelerometer chosen the buttons are ignored, so the lean is -0.5 and leanSpeed
		// 2 turns z by -1, where Left alone would give +2.
		Host.Frame ();
		Assert.True (Game.Find ("BikeBody").transform.eulerAngles.z < 0);
	}

	[Fact]
	public void StarIsCollectedAndItsMarkerHides ()
	{
		Game.Level (1);
		GameObject star = Game.Find ("star1");
		Host.Touch (Game.Find ("rear wheel"), star);
		// The contact reaches every script on both objects at once, so the sound, smoke and counts
		// are checked before any frame runs.
		Assert.True (Game.Find ("StarSound").GetComponent<AudioSource> ().isPlaying);
		Assert.Equal (star.transform.position, Game.Find ("CoinSmoke").transform.position);
		Assert.True (Game.Find ("CoinSmoke").GetComponent<ParticleSystem> ().isPlaying);
		Assert.True (GamePlayDesign.isStar[0]);
		Assert.Equal (1, BodyTrigger.Star);
		Host.Frames (2);
		// A destroyed star compares equal to null, and the map is expected to hide only MStar1.
		Assert.True (star == null);
		Assert.False (Game.Shown ("MStar1"));
		Assert.True (Game.Shown ("Mstar2"));
		Assert.Equal (Game.Find ("BikeBody").transform.position.x, Game.Find ("MPlayer").transform.position.x);
	}

	[Fact]
	public void LandmineCrashesTheBikeAndFailsTheLevel ()
	{
		GamePlayDesign game = Game.Level (1);
		GameObject mine = Game.Find ("Mine");
		Game.Touch ("rear wheel", "landmine");
		Assert.True (Motorcycle_Controller.crash);
		Assert.True (Game.Shown ("Blast"));
		Assert.True (Game.Find ("BlastSound").GetComponent<AudioSource> ().isPlaying);
		Host.Frames (15);
		Assert.True (mine == null);
		game.AccButton (true);
		game.JumpButton ();
		// Accelerate and jump change nothing after a crash, because FixedUpdate returns early and
		// the velocity stays zero.
		Host.Frames (104);
		Assert.False (Game.Shown ("LevelFailPanel"));
		Assert.False (Bike.accelerate);
		Assert.Equal (new Vector3 (), Game.Body.velocity);
		Host.Frame ();
		// The fail panel is expected on the 120th frame after the contact (15 + 104 + 1), which is
		// two seconds.
		Assert.True (Game.Shown ("LevelFailPanel"));
	}

	[Fact]
	public void FansPipesAndGroundActOnTheBike ()
	{
		GamePlayDesign game = Game.Level (1);
		GameObject wheel = Game.Find ("rear wheel"), front = Game.Find ("front wheel");
		Host.Touch (wheel, Game.Find ("fan"));
		Host.Frame ();
		Assert.Equal (new Vector3 (0, 1, 0), Game.Body.velocity);
		game.AccButton (true);
		Host.Frame ();
		// Acceleration adds 10/60 ≈ 0.17 to x in the frame in which the fan adds another 1 to y.
		Assert.True (Game.Body.velocity.x > 0.1f && Game.Body.velocity.y == 2);
		Host.Leave (wheel, Game.Find ("fan"));
		Host.Frame ();
		Assert.Equal (2, Game.Body.velocity.y);
		game.AccButton (false);
		Host.Touch (wheel, Game.Find ("fan2"));
		float speed = Game.Body.velocity.x;
		Host.Frame ();
		Assert.Equal (speed - 10, Game.Body.velocity.x, 3);
		Host.Leave (wheel, Game.Find ("fan2"));

		Renderer pipe = Game.Find ("pipe").GetComponent<Renderer> ();
		Host.Touch (front, pipe.gameObject);
		Assert.Equal ("pipeTranMat", pipe.material.name);
		Host.Leave (front, pipe.gameObject);
		// The pipe is expected to stay see-through when the front wheel leaves, and to return to
		// pipeOrigMat only when the rear wheel leaves, though only the front wheel touched it.
		Assert.Equal ("pipeTranMat", pipe.material.name);
		Host.Leave (wheel, pipe.gameObject);
		Assert.Equal ("pipeOrigMat", pipe.material.name);

		GameObject ground = Game.Find ("Ground");
		Host.Hit (wheel, ground);
		Host.Hit (wheel, Game.Find ("Road"));
		Host.Frames (20);
		Assert.Equal (RigidbodyConstraints.FreezeAll, ground.GetComponent<Rigidbody> ().constraints);
		Host.Frame ();
		// The Ground body is expected to stay frozen for 20 frames after the hits and to be
		// released on the 21st.
		Assert.Equal (RigidbodyConstraints.None, ground.GetComponent<Rigidbody> ().constraints);
		Host.Frames (105);
		Host.Hit (front, ground);
		Host.Frames (40);
		// A front-wheel hit after the release is expected to destroy Ground within 40 frames,
		// while Road, which is also tagged Ground, remains.
		Assert.True (ground == null);
		Assert.NotNull (Game.Find ("Road"));
	}

	[Fact]
	public void ContinueStartsAgainClearingStarsOrAtTheCheckpoint ()
	{
		Game.Level (1, ("lives", 1));
		Game.Touch ("rear wheel", "star1");
		GamePlayDesign.Instance.GameButtonDesign ("continue");
		Host.Frames (2);
		// With no checkpoint, continue is expected to take a life and start the run over, with the
		// star uncounted and shown again.
		Assert.Equal (2, MainMenu.Currentlives);
		Assert.Equal (0, BodyTrigger.Star);
		Assert.True (Game.Shown ("star1"));
		Game.Touch ("BikeBody", "CheckPoint");
		Game.Touch ("rear wheel", "star1");
		GamePlayDesign.Instance.GameButtonDesign ("continue");
		Host.Frames (2);
		Assert.Equal (1, MainMenu.Currentlives);
		Assert.Equal (1, BodyTrigger.Star);
		Assert.False (Game.Shown ("star1"));
		Assert.False (Game.Shown ("MStar1"));
		// After the checkpoint, continue keeps the star and restarts at x 20, the position that
		// Scenes gives CheckPoint and that BodyTrigger saves.
		Assert.Equal (20, Game.Find ("Bike0").transform.position.x);
	}

	[Fact]
	public void WatchVideoGivesALifeOrTheNotice ()
	{
		Game.Level (1);
		MainMenu.Currentlives = 0;
		GamePlayDesign.Instance.GameButtonDesign ("watchvideo");
		Host.Frames (2);
		Assert.Equal (1, MainMenu.Currentlives);
		Assert.True (Game.Find ("ContinueButton").activeSelf && !Game.Find ("VideoButton").activeSelf);
		AdsManager.videoReady = false;
		GamePlayDesign.Instance.GameButtonDesign ("watchvideo");
		Host.Frames (2);
		Assert.Equal (1, MainMenu.Currentlives);
		// With no video ready, lives stay at 1 and the NoVideo notice shows until close.
		Assert.True (Game.Find ("NoVideo").activeSelf);
		GamePlayDesign.Instance.GameButtonDesign ("close");
		Assert.False (Game.Find ("NoVideo").activeSelf);
	}

	[Fact]
	public void RestartRefillsLivesAndClearsTheRun ()
	{
		Game.Level (1);
		Game.Touch ("BikeBody", "CheckPoint");
		Game.Touch ("rear wheel", "star1");
		MainMenu.Currentlives = 0;
		GamePlayDesign.Instance.GameButtonDesign ("restart");
		Host.Frames (2);
		Assert.Equal (2, MainMenu.Currentlives);
		Assert.Equal (0, BodyTrigger.Star);
		Assert.False (GamePlayDesign.isCheckPointCollected);
		Assert.True (Game.Shown ("star1"));
		Assert.Equal (-47, Game.Find ("Bike0").transform.position.x);
	}

	[Fact]
	public void HomeOpensTheMainPanel ()
	{
		Game.Level (1).GameButtonDesign ("home");
		// Application.LoadLevel takes effect only at the end of a host frame, so frames must run
		// before scene 1 is checked.
		Host.Frames (3);
		Assert.Equal (1, Application.loadedLevel);
		Assert.True (Game.Shown ("NewGamePanel"));
	}

	[Fact]
	public void FinishSavesTheBestAndUnlocksTheNextLevel ()
	{
		Game.Level (1, ("star0", 2));
		Game.Touch ("rear wheel", "star1");
		Game.Touch ("BikeBody", "Finish");
		// The saved best of 2 stars under star0 is not lowered by this one-star run, and levels
		// becomes 1.
		Assert.Equal (2, PlayerPrefs.GetInt ("star0"));
		Assert.Equal (1, PlayerPrefs.GetInt ("levels"));
		Host.Frames (119);
		Assert.False (Game.Shown ("LevelCompletePanel"));
		Host.Frame ();
		// The complete panel is expected on the 120th frame after the finish, two seconds, and not
		// on the 119th.
		Assert.True (Game.Shown ("LevelCompletePanel"));
		GamePlayDesign.Instance.GameButtonDesign ("next");
		Host.Frames (2);
		Assert.True (Game.Shown ("LevelSelctionPanel") && !Game.Shown ("NewGamePanel"));
		Assert.True (Game.Interactable ("LevelButton2"));

		MainMenu.Instance.LevelSelection (30);
		Host.Frames (2);
		foreach (string star in new[] { "star1", "star2", "star3" })
			Game.Touch ("rear wheel", star);
		Game.Touch ("BikeBody", "Finish");
		// Level 30 saves under star29, and the test expects levels to stay at 29.
		Assert.Equal (3, PlayerPrefs.GetInt ("star29"));
		Assert.Equal (29, PlayerPrefs.GetInt ("levels"));
	}

	[Fact]
	public void PauseStopsTimeUntilResume ()
	{
		GamePlayDesign game = Game.Level (1);
		game.LevelPause ();
		Assert.True (Game.Shown ("LevelPausePanel"));
		game.LevelFail ();
		// Host advances its clock by timeScale/60 a frame, so while time is stopped the countdown
		// stays at 3 and the fail panel never comes due.
		Host.Frames (180);
		Assert.Equal ("3", Game.Text ("TimerText"));
		Assert.False (Game.Shown ("LevelFailPanel"));
		game.LevelResume ();
		Host.Frames (120);
		Assert.False (Game.Shown ("LevelPausePanel"));
		Assert.True (Game.Shown ("LevelFailPanel"));

		game = Game.Level (1);
		// 240 frames take the run past the countdown, so the HUD is up before the pause.
		Host.Frames (240);
		game.LevelPause ();
		Assert.False (Game.Shown ("HUD"));
		game.LevelResume ();
		Assert.True (Game.Shown ("HUD"));
	}

	[Fact]
	public void InappRewardGivesTenLives ()
	{
		Game.Level (1).InappReward ();
		Host.Frames (2);
		Assert.Equal (10, PlayerPrefs.GetInt ("lives"));
		Assert.Equal ("10", Game.Text ("LivesCount"));
	}

	[Fact]
	public void LinkOpensItsAddress ()
	{
		Game.Level (1).GameButtonDesign ("link1");
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=com.example.game1", Game.Output.ToString ());
	}
}
