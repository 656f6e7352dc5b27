/*
 * Runs the main menu scene. Start reads saved progress from PlayerPrefs (coins, lives, chosen
 * bike, control mode, music, unlocked levels and their stars) and shows it on the panels. Update
 * then keeps the lives label current, turns the camera or the garage platform, and pays out coins
 * or lives when static flags set elsewhere say so. UI buttons pass a string name to
 * MainMenuButtons, which swaps panels, toggles settings, and cycles or buys bikes.
 * BackPressOperations steps back one panel for both the Escape key and the back button. Static
 * fields such as CurrentLevel, CurrentBike and Currentlives carry the player's choices into the
 * scene that LevelSelection loads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
	/// <summary>
	/// Static, so the value set by LevelSelection is still there after the next scene loads; it
	/// starts at 1 until a level button sets it.
	/// </summary>
	static public int CurrentLevel=1;
    public GameObject NewGamePanel, LevelSelctionPanel, garagePanel;
    /// <summary>
    /// Two pages of level buttons: page 0 holds levels 0–14 and page 1 holds levels 15–29. Each
    /// button has three star images as its children 0–2.
    /// </summary>
    public GameObject[] LevelChildSelctionPanel;
    public GameObject StoreUpgradePanel;
    public GameObject QuitPanel;
    public GameObject MCamera;
    public GameObject BikePaltform,ad1;
    public GameObject LoadingPanel;
    public GameObject settingPanel;
    public Text hintsText;
    /// <summary>
    /// Each of these is paired with GiveCoins or Takelives. Update pays out only when both flags of
    /// a pair are true, then clears both so the reward is given once.
    /// </summary>
    public static bool havecoins, havelives;
    public static bool isrewardCoins;

    public static bool loadvedio;
    /// <summary>
    /// When set, Update adds 100 coins once and clears the flag, without needing havecoins.
    /// </summary>
    public static bool CoinsRewardonunity;
    private static MainMenu instance;
    public Text backText;
    public Text coinsText,LivesText;
    /// <summary>
    /// Finds the scene's MainMenu on first access and caches it. It gives null if no MainMenu
    /// exists in the scene.
    /// </summary>
    public static MainMenu Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<MainMenu>();
            }
            return instance;
        }
    }
    public Button musicButton;
    public Button Handle,Gravity;
    bool isMusic;
    public Sprite[] MusicOnOffSprite;
    private bool isControl;
    private bool isGarage;
    public Sprite[] LevelStarSprite;
    public static int CurrentBike;
    public static int Currentlives;
    public static int ReusableLives;
    /// <summary>
    /// Hint strings shown by the hints coroutine, which indexes into this array, so it needs at
    /// least one entry.
    /// </summary>
    public string[] temp;
    public GameObject[] ControlImage;
    public GameObject ControlObj;
    public GameObject[] Bikes;
    /// <summary>
    /// The bike shown in the garage. It can differ from CurrentBike until "select" saves it.
    /// </summary>
    int bikeIndex = 0;
    public static bool GiveCoins;
    public static bool Takelives;

    void Start()
    {
        // The back button stays hidden until the career or garage branch shows it.
        backbutton.SetActive(false);
        AdsManager.Instance.showBanner ();
        ReusableLives = PlayerPrefs.GetInt ("lives", 0);
        LivesText.text =  ReusableLives+" Lives";
        // Star flags are cleared each time the menu loads, so the next level starts with none
        // collected.
        GamePlayDesign.isStar[0] = false;
        GamePlayDesign.isStar[1] = false;
        GamePlayDesign.isStar[2] = false;
        isrewardCoins = false;
        coinsText.text = PlayerPrefs.GetInt("coins").ToString();
        // Bike 0 is marked as owned, so the garage always offers it with select enabled and no
        // price.
        PlayerPrefs.SetInt("bike0", 1); //always unlock
        BodyTrigger.Star = 0;
        isGarage = false;

        GamePlayDesign.isCheckPointCollected = false;
        foreach (GameObject go in Bikes)
        {
            go.SetActive(false);
        }
        // The saved "bikes" index is 0 when the key is absent, so a first run shows bike 0. The
        // same index picks the matching stats child under StoreUpgradePanel child 0.
        Bikes[PlayerPrefs.GetInt("bikes")].SetActive(true);
        CurrentBike = bikeIndex = PlayerPrefs.GetInt("bikes");
        StoreUpgradePanel.transform.GetChild(0).GetChild(PlayerPrefs.GetInt("bikes")).gameObject.SetActive(true);

        // An absent "control" key reads as an empty string, which is not "true". By default Handle
        // is therefore off and Gravity on. isAcceleormeter follows Handle.
        Handle.interactable = PlayerPrefs.GetString("control") == "true";
        Gravity.interactable = PlayerPrefs.GetString("control") == "true" ? false : true;
        isControl = Handle.interactable;
		if (!Handle.interactable) {
			ControlImage [0].SetActive (true);
			ControlImage [1].SetActive (false);
			isAcceleormeter = false;
		} else {
			ControlImage [0].SetActive (false);
			ControlImage [1].SetActive (true);
			isAcceleormeter = true;
		}
        // A "music" value of 0 means sound on. An absent key reads 0, so sound is on by default.
        if (PlayerPrefs.GetInt("music") == 0)
        {
            isMusic = true;
            musicButton.image.sprite = MusicOnOffSprite[0];
            AudioListener.pause = false;
        }
        else
        {
            isMusic = false;
            musicButton.image.sprite = MusicOnOffSprite[1];
            AudioListener.pause = true;
        }        
        

        //levels setting
        for (int i = 0; i <= PlayerPrefs.GetInt("levels"); i++)
        {
            // The loop runs from 0 up to the saved "levels" value inclusive, so a value of 3
            // unlocks buttons 0–3. Indices under 15 go to page 0 and the rest go to page 1 at
            // i-15; for example, level 17 is child 2 of page 1. A star count of 1, 2 or 3 lights
            // that many star images.
            if (i < 15)
            {
                LevelChildSelctionPanel[0].transform.GetChild(i).GetComponent<Button>().interactable = true;
                print(i + " : " + PlayerPrefs.GetInt("star" + i));
                if (PlayerPrefs.GetInt("star" + i) >= 1)
                {
                    LevelChildSelctionPanel[0].transform.GetChild(i).GetChild(0).GetComponent<Image>().sprite = LevelStarSprite[1];
                }
                if (PlayerPrefs.GetInt("star" + i) >= 2)
                {
                    LevelChildSelctionPanel[0].transform.GetChild(i).GetChild(1).GetComponent<Image>().sprite = LevelStarSprite[1];
                }
                if (PlayerPrefs.GetInt("star" + i) >= 3)
                {
                    LevelChildSelctionPanel[0].transform.GetChild(i).GetChild(2).GetComponent<Image>().sprite = LevelStarSprite[1];
                }
            }
            else
            {
                LevelChildSelctionPanel[1].transform.GetChild(i - 15).GetComponent<Button>().interactable = true;
                print(i + " : " + PlayerPrefs.GetInt("star" + i));
                if (PlayerPrefs.GetInt("star" + i) >= 1)
                {
                    LevelChildSelctionPanel[1].transform.GetChild(i - 15).GetChild(0).GetComponent<Image>().sprite = LevelStarSprite[1];
                }
                if (PlayerPrefs.GetInt("star" + i) >= 2)
                {
                    LevelChildSelctionPanel[1].transform.GetChild(i - 15).GetChild(1).GetComponent<Image>().sprite = LevelStarSprite[1];
                }
                if (PlayerPrefs.GetInt("star" + i) >= 3)
                {
                    LevelChildSelctionPanel[1].transform.GetChild(i - 15).GetChild(2).GetComponent<Image>().sprite = LevelStarSprite[1];
                }
            }
        }
        // This must run after the unlock loop, because it reads the interactable state that loop
        // set. Buttons still locked have all three star images hidden.
        for (int i = 0; i < 15; i++)
        {
            if (!LevelChildSelctionPanel[0].transform.GetChild(i).GetComponent<Button>().interactable)
            {
                LevelChildSelctionPanel[0].transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
                LevelChildSelctionPanel[0].transform.GetChild(i).GetChild(1).gameObject.SetActive(false);
                LevelChildSelctionPanel[0].transform.GetChild(i).GetChild(2).gameObject.SetActive(false);
            }
        }
        for (int i = 0; i < 15; i++)
        {
            if (!LevelChildSelctionPanel[1].transform.GetChild(i).GetComponent<Button>().interactable)
            {
                LevelChildSelctionPanel[1].transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
                LevelChildSelctionPanel[1].transform.GetChild(i).GetChild(1).gameObject.SetActive(false);
                LevelChildSelctionPanel[1].transform.GetChild(i).GetChild(2).gameObject.SetActive(false);
            }
        }
        // Coming back from a finished level opens level selection directly instead of the main
        // panel.
        if (GamePlayDesign.isLevelComplete)
        {
            NewGamePanel.SetActive(false);
            LevelSelctionPanel.SetActive(true);
        }
        // Starts the hint cycle, which loops for as long as this object is active.
        StartCoroutine(hints());
        
    }
	public void rewardzone(){
	}
    void Update()
    {
        
        // Lives are read from PlayerPrefs every frame, so changes saved by other code show without
        // a call to SetLives.
        LivesText.text = PlayerPrefs.GetInt("lives", 0) + " Lives";
        ReusableLives = PlayerPrefs.GetInt("lives", 0);
        print("lives"+ReusableLives);
        // Grants 2 lives, then clears the flag so the grant is not repeated on the next frame.
        if (GamePlayDesign.livesbool)
        {
            PlayerPrefs.SetInt("lives", PlayerPrefs.GetInt("lives") + 2);
            GamePlayDesign.livesbool = false;
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
           
            BackPressOperations();

        }
        // Angles are added per frame, not scaled by time. Outside the garage the camera turns 0.35
        // degrees per frame about Y. In the garage the platform turns instead, and the camera
        // eases toward (15, 45, 0).
        if (!isGarage)
        {
            MCamera.transform.eulerAngles += new Vector3(0, 0.35f, 0);
        }
        else
        {
            BikePaltform.transform.eulerAngles += new Vector3(0, 0.75f, 0);
            MCamera.transform.rotation = Quaternion.Lerp(MCamera.transform.rotation, Quaternion.Euler(new Vector3(15, 45, 0)), Time.deltaTime * 2);

        }
        if (GiveCoins && havecoins)
        {
            Takecoins();
            GiveCoins = false;
            havecoins = false;
        }

        if (Takelives && havelives)
        {
            TakeLives();
            Takelives = false;
            havelives = false;
        }
        if (CoinsRewardonunity)
        {
            Takecoins();
            CoinsRewardonunity = false;
        }
    }

    public void CoinsReward()
    {

        // This only asks AdsManager to show an ad. The coin payout in this class happens in Update
        // when the static flags are set.
        AdsManager.Instance.ShowRewardedUnityADSS();
    }
	public static int enviromentselection;
	public static bool isAcceleormeter;
    /// <summary>
    /// Maps an environment name to an index from 0 to 4. An unknown name leaves the previous index
    /// unchanged.
    /// </summary>
    public void selectenvironment(string environment){
        if(environment=="green") enviromentselection = 0;
        else if(environment=="rocki") enviromentselection = 1;
        else if(environment=="snow") enviromentselection = 2;
        else if(environment=="cave") enviromentselection = 3;
        else if(environment=="ship") enviromentselection = 4;
    }
    public void LivesReward()
    {
        AdsManager.Instance.ShowRewardedUnityADS();
    }
    void Takecoins()
    {
        PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 100);
        coinsText.text = PlayerPrefs.GetInt("coins").ToString();
    }
    void TakeLives()
    {
        PlayerPrefs.SetInt("lives", PlayerPrefs.GetInt("lives",0) + 4);
        LivesText.text = PlayerPrefs.GetInt("lives")+"Lives";
    }
	public GameObject environmentpanel,backbutton,text;
    /// <summary>
    /// One handler for every menu button, keyed by name. Each call first clears isGarage, so only
    /// garage, nextB, prevB and purchase keep the garage camera mode. An unknown name does nothing
    /// beyond that reset.
    /// </summary>
    public void MainMenuButtons(string ButtonName)
    {
        isGarage = false;
        if (ButtonName == "career")
        {
            NewGamePanel.SetActive(false);
            LevelSelctionPanel.SetActive(true);
			environmentpanel.SetActive (false);
			text.SetActive (true);
            backText.text = "LEVLES";
			backbutton.SetActive (true);

          
        }
        else if (ButtonName == "garage")
        {
			backbutton.SetActive (true);
            isGarage = true;
            NewGamePanel.SetActive(false);
            garagePanel.SetActive(true);
            backText.text = "GARAGE";

        }
        else if (ButtonName == "setting")
        {
            NewGamePanel.SetActive(false);
            settingPanel.SetActive(true);
            backText.text = "Setting";

        }
        else if (ButtonName == "music")
        {
            // Saves 0 for on and 1 for off, matching what Start reads.
            isMusic = !isMusic;
            if (isMusic)
            {
                PlayerPrefs.SetInt("music", 0);
                musicButton.image.sprite = MusicOnOffSprite[0];
                AudioListener.pause = false;
            }
            else
            {
                PlayerPrefs.SetInt("music", 1);
                musicButton.image.sprite = MusicOnOffSprite[1];
                AudioListener.pause = true;
            }

        }
        else if (ButtonName == "Lback")
        {
            // Switches between the two level pages. If neither page is active, nothing changes.
            if (LevelChildSelctionPanel[0].activeSelf)
            {
                LevelChildSelctionPanel[0].SetActive(false);
                LevelChildSelctionPanel[1].SetActive(true);
            }
            else if (LevelChildSelctionPanel[1].activeSelf)
            {
                LevelChildSelctionPanel[0].SetActive(true);
                LevelChildSelctionPanel[1].SetActive(false);
            }

        }
        else if (ButtonName == "back")
        {
           
            BackPressOperations();
        }
        else if (ButtonName == "Quit")
        {
            // Steps back one panel first, then hands the exit to AdsManager.
            BackPressOperations();
            AdsManager.Instance.Exit();
        }
        else if (ButtonName == "control")
        {
            // Handle and Gravity are always opposite. The choice is saved as the string "true" or
            // "false", which Start reads back.
            isControl = !isControl;
            Handle.interactable = isControl;
            Gravity.interactable = !isControl;

            PlayerPrefs.SetString("control", isControl == true ? "true" : "false");
			if (!Handle.interactable) {
				ControlImage [0].SetActive (true);
				ControlImage [1].SetActive (false);
				isAcceleormeter = false;
			} else {
				ControlImage [0].SetActive (false);
				ControlImage [1].SetActive (true);
				isAcceleormeter = true;
			}

        }
		else if (ButtonName == "adclose") {
			ad1.SetActive (false);
		}
        else if (ButtonName == "nextB")
        {
            // All bikes and stats children are hidden first, so only the newly chosen one is
            // shown.
            foreach (GameObject go in Bikes)
            {
                go.SetActive(false);
            }
            foreach (Transform t in StoreUpgradePanel.transform.GetChild(0))
            {
                t.gameObject.SetActive(false);
            }
            isGarage = true;
            // Wraps around: with three bikes, index 2 goes to 0.
            bikeIndex++;
            if(bikeIndex > Bikes.Length-1)
            {
                bikeIndex = 0;
            }
            Bikes[bikeIndex].SetActive(true);
            StoreUpgradePanel.transform.GetChild(0).GetChild(bikeIndex).gameObject.SetActive(true);
            // For an unowned bike, the select button (child 3) is disabled and the price button
            // (child 4) shows bikeIndex*5000; for example, bike 2 costs 10000.
            if (PlayerPrefs.GetInt("bike" + bikeIndex) != 1)
            {
                StoreUpgradePanel.transform.GetChild(3).GetComponent<Button>().interactable = false;
                StoreUpgradePanel.transform.GetChild(4).GetComponent<Button>().gameObject.SetActive(true);
                StoreUpgradePanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = (bikeIndex * 5000).ToString();
            }
            else
            {
                StoreUpgradePanel.transform.GetChild(3).GetComponent<Button>().interactable = true;
                StoreUpgradePanel.transform.GetChild(4).GetComponent<Button>().gameObject.SetActive(false);
            }

        }
        else if (ButtonName == "prevB")
        {
            foreach (GameObject go in Bikes)
            {
                go.SetActive(false);
            }
            foreach (Transform t in StoreUpgradePanel.transform.GetChild(0))
            {
                t.gameObject.SetActive(false);
            }
            isGarage = true;
            // Wraps around from 0 to the last bike.
            bikeIndex--;
            if (bikeIndex < 0)
            {
                bikeIndex = Bikes.Length - 1;
            }
            Bikes[bikeIndex].SetActive(true);
            StoreUpgradePanel.transform.GetChild(0).GetChild(bikeIndex).gameObject.SetActive(true);
            if (PlayerPrefs.GetInt("bike" + bikeIndex) != 1)
            {
                StoreUpgradePanel.transform.GetChild(3).GetComponent<Button>().interactable = false;
                StoreUpgradePanel.transform.GetChild(4).GetComponent<Button>().gameObject.SetActive(true);
                StoreUpgradePanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = (bikeIndex * 5000).ToString();
            }
            else
            {
                StoreUpgradePanel.transform.GetChild(3).GetComponent<Button>().interactable = true;
                StoreUpgradePanel.transform.GetChild(4).GetComponent<Button>().gameObject.SetActive(false);
            }

        }
        else if (ButtonName == "select")
        {
            StoreUpgradePanel.SetActive(false);
            LevelSelctionPanel.SetActive(true);
            // Saves the chosen bike and sets starting lives: 2 for bike 0, 4 for bike 1, 8 for any
            // other bike, plus ReusableLives. For example, bike 1 with 3 stored lives gives 7.
            PlayerPrefs.SetInt("bikes", bikeIndex);
            CurrentBike = bikeIndex;
            Currentlives = bikeIndex == 0 ? 2 : bikeIndex == 1 ? 4 : 8;
            Currentlives += ReusableLives;
            
        }
        else if (ButtonName == "sound")
        {
            BackPressOperations();
        }
        else if (ButtonName == "purchase")
        {
            isGarage = true;
            print(bikeIndex + ":" + bikeIndex * 5000);
            // If coins cover bikeIndex*5000, the bike is marked owned, the price is deducted, and
            // select is enabled. Otherwise child 5 is shown, and HideCoins hides it after 1
            // second.
            if (PlayerPrefs.GetInt("coins") >= bikeIndex * 5000)
            {
                StoreUpgradePanel.transform.GetChild(4).gameObject.SetActive(false);
                StoreUpgradePanel.transform.GetChild(3).GetComponent<Button>().interactable = true;
                PlayerPrefs.SetInt("bike" + bikeIndex, 1);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - bikeIndex * 5000);
                coinsText.text = PlayerPrefs.GetInt("coins").ToString();
            }
            else
            {
                StoreUpgradePanel.transform.GetChild(5).gameObject.SetActive(true);
                Invoke("HideCoins", 1f);
            }
           
        }
        else if (ButtonName == "quit")
        {
            NewGamePanel.SetActive(true);
            QuitPanel.SetActive(false);
        }
        else if (ButtonName == "quitYes")
        {
            Application.Quit();
        }
        else if (ButtonName == "close")
        {
            // Child 10 of NewGamePanel is a notice that rewardFail shows and this branch hides.
            NewGamePanel.transform.GetChild(10).gameObject.SetActive(false);
        }
        else if (ButtonName == "reward")
        {
        }
        else if (ButtonName == "rateUs")
        {
            // Each link branch, and the methods at the end of the class, opens a store page in the
            // device's browser or store app.
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.stuntbike");
        }
        else if (ButtonName == "GameLink1")
        {
           
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gamelinkone");
        }
        else if (ButtonName == "GameLink2")
        {
            
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.gamelinktwo");
        }
    }
    public void rewardCoins()
    {
        // Gives the same 100 coins as Takecoins, but can be called from outside.
        PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 100);
        coinsText.text = PlayerPrefs.GetInt("coins").ToString();
    }
    public void rewardFail()
    {
        NewGamePanel.transform.GetChild(10).gameObject.SetActive(true);
    }
    /// <summary>
    /// Refreshes the label and ReusableLives from the saved lives count.
    /// </summary>
    public void SetLives()
    {
        LivesText.text = PlayerPrefs.GetInt("lives") + " Lives";
        ReusableLives = PlayerPrefs.GetInt("lives", 0);
    }
    void HideCoins()
    {
        StoreUpgradePanel.transform.GetChild(5).gameObject.SetActive(false);
    }
    public void LevelSelection(int levelNum)
    {		
		// Stores the level, starts loading the next scene in build order, and shows the loading
		// panel. Lives are computed the same way as in "select", but from CurrentBike.
		CurrentLevel = levelNum;   
        Application.LoadLevelAsync(Application.loadedLevel + 1);
        LoadingPanel.SetActive(true);
        Currentlives = CurrentBike == 0 ? 2 : CurrentBike == 1 ? 4 : 8;
        Currentlives  += ReusableLives;
    }
    /// <summary>
    /// Checks the panels in a fixed order and acts on the first active one. On the main panel, one
    /// press opens the quit panel and a second press returns to the main panel. Leaving the store
    /// resets bikeIndex to 0.
    /// </summary>
    void BackPressOperations()
    {
        if (NewGamePanel.activeSelf)
        {
            NewGamePanel.SetActive(false);
            QuitPanel.SetActive(true);
        }
        else if (garagePanel.activeSelf)
        {
            garagePanel.SetActive(false);
            NewGamePanel.SetActive(true);
            backText.text = "Main Menu";
        }
        else if (LevelSelctionPanel.activeSelf)
        {
            LevelSelctionPanel.SetActive(false);
            NewGamePanel.SetActive(true);
            backText.text = "MAIN MENU";
        }
        else if (StoreUpgradePanel.activeSelf)
        {
            StoreUpgradePanel.SetActive(false);
            LevelSelctionPanel.SetActive(true);
            backText.text = "LEVELS";
            bikeIndex = 0;
        }
        else if (QuitPanel.activeSelf)
        {
            QuitPanel.SetActive(false);
            NewGamePanel.SetActive(true);
        }
        else if (settingPanel.activeSelf)
        {
            settingPanel.SetActive(false);
            NewGamePanel.SetActive(true);
            backText.text = "Main Menu";
        }
    }
   IEnumerator hints()
    {
        while (true)
        {
            // Both halves do the same thing, so a new random hint appears every 3 seconds. The
            // same hint can come up twice in a row.
            int num = Random.Range(0, temp.Length);
            hintsText.text = temp[num];
            yield return new WaitForSeconds(3);
            num = Random.Range(0, temp.Length);
            hintsText.text = temp[num];
            yield return new WaitForSeconds(3);
        }
    }
	 
	/// <summary>
	/// Hides the menu, both level panels, the back button and the text. The close method restores
	/// only the main panel and the text.
	/// </summary>
	public void environmentselectionpanel(){
		environmentpanel.SetActive (true);
		NewGamePanel.SetActive (false);
		LevelSelctionPanel.SetActive (false);
		backbutton.SetActive (false);
		text.SetActive (false);
	}
	public void environmentselectionpanelclose(){
		environmentpanel.SetActive (false);
		NewGamePanel.SetActive (true);
		text.SetActive (true);
	}
	public void City_Bus()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.citybus&hl=en");

	}
	public void Feuristic_Car()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.futuristiccar&hl=en ");

	}
	public void Roller_Coaster(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.rollercoaster&hl=en");

		
	}
	public void Cargo_Truck(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cargotruck&hl=en ");

	}

	public void Bike_Dino(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bikedino&hl=en");



	}	
	public void Volcano_Native(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.volcanodrive&hl=en");
		


	}	
	

}
