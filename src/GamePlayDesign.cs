/*
 * Runs one level session and keeps state that must survive scene reloads in static fields. Awake
 * enables the chosen floor, level child and bike; Start resets flags, shows lives, and puts the
 * player at the saved checkpoint x or at x -47. Update picks which of three fail-panel buttons is
 * active, applies a pending extra life, then runs a countdown followed by a race clock. UI buttons
 * call GameButtonDesign, which resets or keeps lives, stars and the checkpoint before reloading a
 * scene, and LevelFail and LevelComplete show their panels two seconds after being called.
 */
using UnityEngine;
using UnityEngine.UI;


public class GamePlayDesign : MonoBehaviour 
{
	public static bool isRewardShown;
	public static bool isLevelComplete;
	public static bool isReward2;
	float StartTimer;
	float GameStartTimer;
	public static float CheckPoints;
	int minutes;
	int seconds;
	public static bool isCheckPointCollected=false;
	public static bool livesbool = false;
	
	/// <summary>
	/// One flag per star, true once collected; CheckPointMap reads it, and restart, next, and
	/// continue without a checkpoint clear it.
	/// </summary>
	[HideInInspector]public static bool[] isStar = new bool[3];
	
	public Text TimerText;
	public Text GameTimerText;
	public Text[] lives;
	public Material SignalLightGreen;
	public GameObject FSignal;
	public GameObject HUD;
	public GameObject LevelsToEnable;
	public GameObject BikesToEnable;
	GameObject Player;
	
	public GameObject LevelFailPanel;
	public GameObject LevelCompletePanel;
	public GameObject LevelPausePanel;
	
	public Text LevelCompleteScore;
	public Text BFScore;
	public Text FFScore;
	public Text coinsScore;
	public Text timeScore;
	public Text totalScore;
	
	public static float timeS;
	
	public GameObject[] floors;
	
	public GameObject[] ContAndrewardVideoButton;
	public static int livesTemp;
	
	public GameObject WatchVedio_lives;
	
	private static GamePlayDesign instance;
	
	/// <summary>
	/// The cached static survives a reload, but Unity's null check is true for the destroyed old
	/// object, so FindObjectOfType runs again in the new scene.
	/// </summary>
	public static GamePlayDesign Instance
	{
		get
		{
			if (instance == null)
			{
				instance = FindObjectOfType<GamePlayDesign>();
			}
			return instance;
		}
	}
	//MainMenu.enviromentselection = Environment getting from levels panel of mainmenu
	void Awake () 
	{
		livesbool = false;
		isLevelComplete = false;
		// Only values 0 to 4 enable a floor; any other value leaves the floors as set in the
		// scene.
		if (MainMenu.enviromentselection == 0) {
			floors [0].SetActive (true);
		} else if (MainMenu.enviromentselection == 1) {
			floors [1].SetActive (true);
		} else if (MainMenu.enviromentselection == 2) {
			floors [2].SetActive (true);
		} else if (MainMenu.enviromentselection == 3) {
			floors [3].SetActive (true);
		} else if (MainMenu.enviromentselection == 4) {
			floors [4].SetActive (true);
		} 

		//To Activate Current Level
		LevelsToEnable.transform.GetChild(MainMenu.CurrentLevel - 1).gameObject.SetActive(true);
		
		//To Activate Current Bike
		BikesToEnable.transform.GetChild(MainMenu.CurrentBike).gameObject.SetActive(true);
		// Setting parent to null detaches the enabled bike from BikesToEnable into the scene root.
		BikesToEnable.transform.GetChild(MainMenu.CurrentBike).parent = null;
	}
	void Start () 
	{


		livesbool = false; 
        Time.timeScale = 1;

        isRewardShown = false;
		
		// The start value 3.499 makes the F0 text show 3 first, not 4; from 1 down to 0.5 it shows
		// GO!, from 0.5 to 0 it hides the text, turns the signal green and shows the HUD, and
		// below 0 the race clock runs.
		StartTimer = 4-0.501f;
		
		// Mathf.Clamp checks the minimum first, so -1 lives gives Clamp(-1,0,-1) = 0 here, and 0
		// lives gives Clamp(0,1,0) = 1 on the second label.
		lives[0].text = Mathf.Clamp(MainMenu.Currentlives,0,MainMenu.Currentlives).ToString();
		lives[1].text = "x " + Mathf.Clamp(MainMenu.Currentlives,1,MainMenu.Currentlives);
		// The saved count is written only when it is not negative and not above the stored one, so
		// this step can only lower or keep it.
		if (MainMenu.Currentlives>=0&&MainMenu.Currentlives<=PlayerPrefs.GetInt("lives"))
		{
			PlayerPrefs.SetInt("lives", MainMenu.Currentlives);
			
		}
		
		Player = GameObject.FindGameObjectWithTag("OurPlayer");
		
		//For Level to Save ChckPoint thng
		if(isCheckPointCollected)
		{
			// The checkpoint keeps only x; y and z go back to 0.
			Player.transform.position = new Vector3(CheckPoints,0,0);
			print (Player.name);
		}
		else
		{
			CheckPoints = -47;
			Player.transform.position = new Vector3(CheckPoints,0,0);
			
		}
		print (CheckPoints);
		// Positive lives activate button 0, zero activates button 1, and negative activates button
		// 2; Update repeats this each frame so the choice follows later changes to lives.
		if(MainMenu.Currentlives==0)
		{
			ContAndrewardVideoButton[0].SetActive(false);
			ContAndrewardVideoButton[1].SetActive(true);
			ContAndrewardVideoButton[2].SetActive(false);
		}
		else if(MainMenu.Currentlives<0)
		{
			ContAndrewardVideoButton[0].SetActive(false);
			ContAndrewardVideoButton[1].SetActive(false);
			ContAndrewardVideoButton[2].SetActive(true);
		}
		else
		{
			ContAndrewardVideoButton[0].SetActive(true);
			ContAndrewardVideoButton[1].SetActive(false);
			ContAndrewardVideoButton[2].SetActive(false);
		}	
		
	}
	
	public void rewardzone()
	{

		
	}


	void Update () 
	{
		print ("currentlives" + MainMenu.Currentlives);

		
		if(MainMenu.Currentlives==0)
		{
			ContAndrewardVideoButton[0].SetActive(false);
			ContAndrewardVideoButton[1].SetActive(true);
			ContAndrewardVideoButton[2].SetActive(false);
		}
		else if(MainMenu.Currentlives<0)
		{
			ContAndrewardVideoButton[0].SetActive(false);
			ContAndrewardVideoButton[1].SetActive(false);
			ContAndrewardVideoButton[2].SetActive(true);
			
		}
		else
		{
			ContAndrewardVideoButton[0].SetActive(true);
			ContAndrewardVideoButton[1].SetActive(false);
			ContAndrewardVideoButton[2].SetActive(false);
		}

		print ("lives" + PlayerPrefs.GetInt("lives"));
		
		// livesbool is a one-shot request: one life is added and the flag is cleared so it is not
		// added again next frame.
		if(livesbool)
		{
			MainMenu.Currentlives++;
			livesbool = false;
		}
		
		if(StartTimer>0.5f)
		{
			StartTimer -= Time.deltaTime;
			if(StartTimer>1)
			{
				TimerText.text = StartTimer.ToString("F0");
			}
			else
			{
				TimerText.text = "GO!";
			}
		}
		else if(StartTimer>=0)
		{
			StartTimer -= Time.deltaTime;
			TimerText.gameObject.SetActive(false);
			FSignal.GetComponent<Renderer>().material = SignalLightGreen;
			HUD.SetActive(true);
		}
		else if(!BodyTrigger.finish)
		{
			// For GameStartTimer 125.7, minutes is 2 and seconds is 5, so the text is 02:05 and
			// timeS is 125; the clock stops once BodyTrigger.finish is set.
			GameStartTimer += Time.deltaTime;
			GameTimerText.transform.parent.gameObject.SetActive(true);
			minutes = Mathf.FloorToInt(GameStartTimer / 60);
			seconds = Mathf.FloorToInt(GameStartTimer - minutes * 60);
			GameTimerText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
			timeS = minutes * 60 + seconds;
		}
	}

	/// <summary>
	/// ButtonName must match one of the exact strings below; any other string does nothing.
	/// </summary>
	public void GameButtonDesign(string ButtonName)
	{
		if(ButtonName == "home")
		{
			AdsManager.Instance.ShowInterstitail();
			AdsManager.Instance.showBanner();
			Application.LoadLevel(0);
			
		}
		else if(ButtonName == "restart")
		{
			// Restart refills lives by bike index: 0 gives 2, 1 gives 4, and any other index gives
			// 8, then clears the stars and the checkpoint before reloading.
			if (MainMenu.CurrentBike == 0) 
			{
				MainMenu.Currentlives = 2;
			} 
			else if (MainMenu.CurrentBike == 1) 
			{
				MainMenu.Currentlives = 4;
			}
			else
			{
				MainMenu.Currentlives = 8;
			}
			BodyTrigger.Star = 0;
			isStar [0] = false;
			isStar [1] = false;
			isStar [2] = false;
			isCheckPointCollected = false;
			Application.LoadLevel(Application.loadedLevel);
		}
		else if(ButtonName == "next")
		{
			// Unlike restart, next leaves lives unchanged and loads scene 1.
			isLevelComplete=true;
			isCheckPointCollected = false;
			isStar [0] = false;
			isStar [1] = false;
			isStar [2] = false;
			Application.LoadLevel(1);
			AdsManager.Instance.showBanner ();
		}
		else if(ButtonName == "continue")
		{
			// With a checkpoint, collected stars are kept so the reload resumes them; one life is
			// spent, and lives can drop below zero, which selects button 2 after the reload.
			if(!isCheckPointCollected)
			{
				BodyTrigger.Star = 0;
				isStar [0] = false;
				isStar [1] = false;
				isStar [2] = false;
			}
			MainMenu.Currentlives--;
			Application.LoadLevel(Application.loadedLevel);
		}
		else if(ButtonName == "watchvideo")
		{
			AdsManager.Instance.ShowRewardedUnityADS();
		}
		else if(ButtonName == "close")
		{
			// Child 7 of the fail panel is shown by rewardFail and hidden here.
			LevelFailPanel.transform.GetChild(7).gameObject.SetActive(false);
		}
		else if(ButtonName == "link1")
		{
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game1");
		}
		else if(ButtonName == "link2")
		{
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game2");
		}
		
	}
	
	public void reward()
	{
		ContAndrewardVideoButton[0].SetActive(true);
		ContAndrewardVideoButton[1].SetActive(false);
		ContAndrewardVideoButton[2].SetActive(false);
	}
	
	public void rewardFail()
	{
		LevelFailPanel.transform.GetChild(7).gameObject.SetActive(true);
	}
	
	public void InappReward()
	{
		// Sets 10 lives and saves them before reloading, so Start shows 10.
		MainMenu.Currentlives = 10;
		PlayerPrefs.SetInt("lives", MainMenu.Currentlives);
		lives[0].text = MainMenu.Currentlives.ToString();
		lives[1].text = "X " + MainMenu.Currentlives;
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public void LevelPause()
	{
		HUD.SetActive(false);
		LevelPausePanel.SetActive(true);
		// A time scale of 0 freezes the deltaTime-based countdown and race clock until LevelResume
		// sets it back to 1.
		Time.timeScale = 0;	
		
		AdsManager.Instance.PauseComplete();
		
		AdsManager.Instance.showBanner ();
	}
	public void LevelResume()
	{
		LevelPausePanel.SetActive(false);
		// The HUD that LevelPause hid comes back once the countdown has shown it.
		HUD.SetActive(StartTimer <= 0.5f);
		Time.timeScale =1;	
		
	}
	
	
	
	
	public void LevelFail () 
	{
		HUD.SetActive(false);
		Invoke("Fail",2f);
	}
	public void LevelComplete()
	{
		HUD.SetActive(false);
		// The star record is keyed by the zero-based level index and is written only when this
		// run's count is at least the stored one.
		if(PlayerPrefs.GetInt("star" + (MainMenu.CurrentLevel -1)) <= BodyTrigger.Star)
		{
			PlayerPrefs.SetInt("star" + (MainMenu.CurrentLevel -1),BodyTrigger.Star);
		}
		// Unlocks the next level's button in the menu, up to the last of the 30 (index 29).
		if(MainMenu.CurrentLevel > PlayerPrefs.GetInt("levels"))
		{
			PlayerPrefs.SetInt("levels", Mathf.Min(MainMenu.CurrentLevel, 29));
		}
		// Invoke runs Complete after two seconds of scaled time, so the panel appears after the
		// HUD is gone.
		Invoke("Complete",2f);
	}
	void Fail()
	{
		LevelFailPanel.SetActive(true);
		
		AdsManager.Instance.Fail();
		
		AdsManager.Instance.showBanner ();
	}
	void Complete()
	{
		LevelCompletePanel.SetActive(true);
		AdsManager.Instance.PauseComplete();
		AdsManager.Instance.showBanner ();
	}
	
	
	
	//Controller Design	
	public void AccButton(bool use)
	{
		// Each control writes the button state to the Motorcycle_Controller on the object tagged
		// OurPlayer, which is looked up again on every call.
		if(use == true)
		{
			GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isAccBtn = true;
		}
		else
		{
			GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isAccBtn = false;
		}
	}
	public void BrakeingButton(bool use)
	{
		if(use == true)
		{
			GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isBrakeBtn = true;
		}
		else
		{
			GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isBrakeBtn = false;
		}
	}
	public void LeftButton(bool use)
	{
		if(use == true)
		{
			GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isLeftBtn = true;
		}
		else
		{
			GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isLeftBtn = false;
		}
	}
	public void RightButton(bool use)
	{
		if(use == true)
		{
			GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isRightBtn = true;
		}
		else
		{
			GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isRightBtn = false;
		}
	}
	
	//Jump Button
	public void JumpButton()	
	{
		// Jump and Nos only set their flags to true; this class never clears them.
		GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isJump = true;
	}
	
	//Nos Button
	public void NosButton()
	{
		GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isNos = true;
	}
	
	public void Upp_Hill()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game3&hl=en");
	}
	
	public void Motocross_Stunt()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game4&hl=en");
	}
	
	
 }
