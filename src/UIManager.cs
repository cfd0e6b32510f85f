using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GoogleMobileAds.Api;

public class UIManager : MonoBehaviour {
    public bool True = true;


    public static bool isGameStart;
    public UIScrollView levelScrollView;
    public UIPanel ratePanel,homePanel, levelPanel, mainPanel, loadingpanel,inGamePlayPanel,pausePanel,levelCompletePanel,
    gameOverPanel,fadepanel,bikeSelectionPanel, instructionPanel;
    public GameObject setting, home;
    public UILabel selectLabel;
    public UISprite checkmarkON, checkmarkOFF;
    public GameObject[] Levels;
    public static UIManager instance = null;
    public int[] minScore;
    public int[] coinsPerLevel;
    public  List<Transform> Bikes;
    void Awake()
    {
     
        Application.targetFrameRate=60;
        // Assign static instance to this instance
        instance = this;

        if(PlayerPrefs.HasKey("LevelCompleted"))
        {
            reachedLevelNumber = PlayerPrefs.GetInt("LevelCompleted")+1;        
        }
        else
        {
            reachedLevelNumber = 1;
        }
        
        DataManager.OnStart(reachedLevelNumber);
        isGameStart = false;
    }

    void Start()
    {
       
        if (!HZIncentivizedAd.isAvailable("default"))
        {
            
            HZIncentivizedAd.fetch("default");
        }
        RequestBanner();
        Debug.Log(PlayerPrefs.GetInt("LevelCompleted"));
        homePanelPosition = homePanel.GetComponent<TweenPosition>();
        levelPanelPosition = levelPanel.GetComponent<TweenPosition>();
        playPosition = play.GetComponent<TweenPosition>();
        settingsPosition = settings.GetComponent<TweenPosition>();
        upgradesPosition = upgrades.GetComponent<TweenPosition>();
        leftArrow.gameObject.SetActive(false);
        if(!PlayerPrefs.HasKey("SOUND"))
            PlayerPrefs.SetString("SOUND","ON");

        isLeftOrRight = true;
       
      
    }
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            isQuitOnRelease = !inGamePlayPanel.gameObject.activeSelf && !pausePanel.gameObject.activeSelf && !setting.activeSelf && !isLevelScreen;
            if (inGamePlayPanel.gameObject.activeSelf)
            {
           
                OnPause();
                canContinueOnBack = false;
                StartCoroutine("AllowContinueOnBack");
            
            }
            
            if (levelPanel.alpha == 1)
            {
                 OnBack();
            }
            if (pausePanel.gameObject.activeSelf && canContinueOnBack)
            {
                OnContinue();
                 canContinueOnBack = false;

            }
            if (setting.gameObject.activeSelf)
            {
                OnSettingBack();
            }

        }
        scoreDisplay.text = BikeController.score.ToString();

        // Arrows on level screen
        if (SpringPanel.instance.target.x > -1)
        {
            leftArrow.gameObject.SetActive(false);
            rightArrow.gameObject.SetActive(true);
        }
        else if (SpringPanel.instance.target.x < -1900)
        {
            leftArrow.gameObject.SetActive(true);
            rightArrow.gameObject.SetActive(false);
        }
        else
        {
            leftArrow.gameObject.SetActive(true);
            rightArrow.gameObject.SetActive(true);
        }

        if(bikeCounter==Bikes.Count-1)
        {
            bikeRightArrow.gameObject.SetActive(false);
        }
        else
        {
            bikeRightArrow.gameObject.SetActive(true);
        }
        if(bikeCounter==0)
        {
            bikeLeftArrow.gameObject.SetActive(false);
        }
        else
        {
            bikeLeftArrow.gameObject.SetActive(true);
        }
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (HeyzapAds.onBackPressed())
                return;
            else if (isQuitOnRelease)
                Application.Quit();
        }
    }

    public void OnupGrade()
    {
        homePanel.gameObject.SetActive(false);
        bikeSelectionPanel.gameObject.SetActive(true);
    }
    IEnumerator AllowContinueOnBack()
    {
        yield return new WaitForSeconds(0.000001f);
        canContinueOnBack = true;
    }
    public void OnLevelSelect()
    {
        if (!UIButton.current.transform.GetChild (1).gameObject.activeSelf)
        {
            currentLevelName = UIButton.current.name;
            currentLevel = int.Parse(currentLevelName.Substring(5));
            
            loadingpanel.gameObject.SetActive(true);

            StartCoroutine("LoadLevel");
            levelPanel.alpha = 0f;
            homePanel.alpha = 0f;
        }
        else
        {
            currentLevelName = UIButton.current.name;
            currentLevel = int.Parse(currentLevelName.Substring(5));
            Debug.Log(currentLevel);
            if (PlayerPrefs.GetInt("LevelCompleted") == currentLevel- 2)
            {

                Debug.Log("aaaaaaaa");
               
                True = true;
                 levelad = currentLevel -1;
                Debug.Log("levelad" + levelad);
                if (HZIncentivizedAd.isAvailable("default"))
                {
                    
                    HZIncentivizedAd.AdDisplayListener listener = 
                        delegate (string adState, string adTag) {
                        if (adState.Equals ("show")) {
                            // called when ad is shown
                        }
                        if (adState.Equals ("hide")) {
                            // called when the ad is hidden
                        }
                        if (adState.Equals ("click")) {
                            // called when the ad is clicked
                        }
                        if (adState.Equals ("failed")) {
                            // called when the ad failed to load, was unavailable, or had no fill.
                        }
                        if (adState.Equals ("available")) {
                            // called if an ad is available or if one was not previously available and now is available
                        }
                        if (adState.Equals ("fetch_failed")) {
                            // called when an ad was attempted to be fetched but it failed
                        }
                        if (adState.Equals ("incentivized_result_complete")) {
                            // called when the ad has a finished playing and the user should be given their reward.
                              Debug.Log ("didCompleteRewardedVideo: reward");
                               print("VideoUnlock_lvl_"+currentLevel.ToString());
                              FlurryAgent.Instance.logEvent ("VideoUnlock_lvl_" + currentLevel.ToString ());
                             DataManager.OnLevelComplete(levelad, currentLevelName, 0);
                               ApplicationReloaded();
                        }
                        
                        if (adState.Equals("incentivized_result_incomplete"))
                        {
                            // called when the ad did not play fully.
                        }

                    };
                    HZIncentivizedAd.setDisplayListener(listener);
                    HZIncentivizedAd.show("default");
                    Debug.Log("Showing Heyzap rewarded video");
                }
                else {
                    AndroidMessage.Create("Sorry", "No Video to display please try again later.");
                }
            }
        }
    }
    IEnumerator LoadLevel()
    {
        
        bannerView.Destroy();
        RequestBanner();
       
        print("Playing_lvl_"+currentLevel.ToString());
        FlurryAgent.Instance.logEvent("Playing_lvl_" + currentLevel.ToString());
        levelDisplay.text = "Level "+currentLevel;
        Application.LoadLevelAsync(currentLevelName);
        while (loadingSlider.value != 1)
        {
            
            loadingSlider.value += Time.deltaTime * UnityEngine.Random.Range(0f, 0.5f);
            
           
            yield return 0;
        }

        yield return new WaitForSeconds(0.5f);
        levelPanel.gameObject.SetActive(false);
        homePanel.gameObject.SetActive(false);
        loadingpanel.gameObject.SetActive(false);
        mainPanel.gameObject.SetActive(false);
        BikeController.coinsCollected = 0;
        BikeController.score = 0;
        levelPanel.alpha = 1;
        homePanel.alpha = 1;
        inGamePlayPanel.gameObject.SetActive(true);
        isGameStart = true;
        SoundManger.instance.EngineSound();
        BikeController.score = 0;
        BikeController.coinsCollected = 0;
        collectedCoins.text =  0 + "/" + coinsPerLevel[currentLevel-1];
        if (!PlayerPrefs.HasKey("isForFirstTime"))
        {
            instructionPanel.gameObject.SetActive(true);
            PlayerPrefs.SetInt("isForFirstTime", 1);
        }

    }
    public  void OnHelp()
    {
        if (testingFlurryAdmob)
        {
            print("testing flurry");
            FlurryAgent.Instance.logEvent("testing");
            print("end testing flurry");
        }
        homePanel.gameObject.SetActive(false);
        instructionPanel.gameObject.SetActive(true);
        instructionPanel.transform.GetChild(1).gameObject.SetActive(true);
    }
    public void OnHelpback()
    {
        instructionPanel.transform.GetChild(1).gameObject.SetActive(false);
        homePanel.gameObject.SetActive(true);
        instructionPanel.gameObject.SetActive(false);
    }
        public void OnNextLevel()
    {
        BikeController.score = 0;
        BikeController.coinsCollected = 0;
       
        ResetStars();
        loadingSlider.value = 0;
       mainPanel.gameObject.SetActive(true);
        loadingpanel.gameObject.SetActive(true);
        levelCompletePanel.alpha = 0f;
        currentLevel = int.Parse(currentLevelName.Substring(5)); 
        currentLevel++;
        currentLevelName = "Level" + currentLevel;
        Debug.Log("OnNext");
        StartCoroutine("LoadLevel");
    }
    public void OnBack()
    {
        isLevelScreen = false;
        homePanelPosition.PlayReverse();
        levelPanelPosition.PlayReverse();
        playPosition.delay = 0.8f;
        settingsPosition.delay = 1f;
        upgradesPosition.delay = 1.2f;
        playPosition.Play();
        settingsPosition.Play();
        upgradesPosition.Play();
    }

    public void OnRepos()
    {
        BikeController.instance.characterRagdoll.SetActive(false);
        gameOverPanel.gameObject.SetActive(false);
        inGamePlayPanel.gameObject.SetActive(true);
        GameManager.instance.GenrateNewBike();
        isGameStart = true;
        SoundManger.instance.EngineSound();
    }

    public void OnReset()
    {
        Application.LoadLevel(0);
    }
    public void OnSettingBack()
    {
        home.gameObject.SetActive(true);
        setting.gameObject.SetActive(false);
    }
    public void OnSetting()
    {
        home.gameObject.SetActive(false);

        setting.gameObject.SetActive(true);
    }
    public void OnPlay()
    {
        isLevelScreen = true;
        levelPanel.gameObject.SetActive(true);
        playPosition.delay = 0.8f;
        settingsPosition.delay = 0.8f;
        upgradesPosition.delay = 0.8f;
        playPosition.PlayReverse();
        settingsPosition.PlayReverse();
        upgradesPosition.PlayReverse();
        homePanelPosition.Play();
        levelPanelPosition.Play();
    }
    private IEnumerator ScreenChange()
    {
        while (homePanel.alpha > 0)
        {
            homePanel.alpha -= Time.deltaTime * 0.5f;
            levelPanel.alpha += Time.deltaTime * 0.5f;
            yield return 0;
        }
    }
    // Arrows on level screen
    public void OnLeftArrow()
    {


        rightArrow.gameObject.SetActive(true);
        levelScrollView.GetComponent<SpringPanel>().enabled = true;
        SpringPanel.instance.target.x += 1000f;
        if (SpringPanel.instance.target.x > -1)
        {
            leftArrow.gameObject.SetActive(false);
        }

    }
    public void OnRightArrow()
    {


        leftArrow.gameObject.SetActive(true);
        levelScrollView.GetComponent<SpringPanel>().enabled = true;
        SpringPanel.instance.target.x -= 1000f;
        if (SpringPanel.instance.target.x < -1900)
        {
            rightArrow.gameObject.SetActive(false);
        }

    }
    public void OnPause()
    {
        Time.timeScale = 0.000001f;
        pausePanel.gameObject.SetActive(true);
        inGamePlayPanel.gameObject.SetActive(false);
    }
    public void OnContinue()
    {
        Time.timeScale = 1;
        pausePanel.gameObject.SetActive(false);
        inGamePlayPanel.gameObject.SetActive(true);
    }
    public void OnReplay()
    {
        BikeController.score = 0;
        BikeController.coinsCollected = 0;
     
        ResetStars();
        gameOverPanel.gameObject.SetActive(false);
        pausePanel.gameObject.SetActive(false);
        loadingSlider.value = 0;
        Time.timeScale = 1f; 
        fadepanel.gameObject.SetActive(true);
        StartCoroutine(FadeInOut());
    }
    IEnumerator FadeInOut()
    {
        while (fadepanel.alpha != 1)
        {
            fadepanel.alpha += Time.deltaTime*1;
            yield return 0;
        }
        yield return Application.LoadLevelAsync(currentLevelName);
        while (fadepanel.alpha != 0)
        {
            fadepanel.alpha -= Time.deltaTime * 1;
            yield return 0;
        }
        yield return new WaitForSeconds(0.5f);
        levelPanel.gameObject.SetActive(false);
        homePanel.gameObject.SetActive(false);
        loadingpanel.gameObject.SetActive(false);
        mainPanel.gameObject.SetActive(false);
        levelPanel.alpha = 1;
        homePanel.alpha = 1;
        inGamePlayPanel.gameObject.SetActive(true);
        isGameStart = true;
        SoundManger.instance.EngineSound();
    }

    public void OnMenu()
    {
        Time.timeScale = 1f;
        Debug.Log("OnMainScene");
       
        ResetStars();
       
        Application.LoadLevel("StartScene");
         bannerView.Destroy ();
    }
    public void OnGameComplete()
    {
        print("Completed_Lvl_"+currentLevel.ToString());
        FlurryAgent.Instance.logEvent("Completed_Lvl_" + currentLevel.ToString());
        if (PlayerPrefs.HasKey("FirstTimeRun"))
        {
            HZInterstitialAd.show("default");
        }
        else
        {
            PlayerPrefs.SetInt("FirstTimeRun", 1);
        }
        isGameStart = false;
        inGamePlayPanel.gameObject.SetActive(false);
        if (currentLevel==30)
        {
            NextlevelButton.SetActive(false);
        }
        levelCompletePanel.alpha = 1;
        StartCoroutine("ScoreCounting");
        
    }

    void ResetStars()
    {
        if (levelCompletePanel.gameObject.activeSelf)
        {
            for (int i = 0; i < 3; i++)
            {
                LevelComplete.instance.stars[i].transform.GetChild(0).localScale =Vector3.zero;
            }
            levelCompletePanel.alpha = 0;
        }
    }
    IEnumerator ScoreCounting()
    {
        int stars = 0;
        int counter = 0;
        while (counter != BikeController.score)
        {
            counter += 20;
            if (counter > BikeController.score)
            {
                counter = BikeController.score;
            }
            if (counter > minScore[currentLevel-1] && stars < 1)
            {
                LevelComplete.instance.stars[0].transform.GetChild(0).gameObject.SetActive(true);
                    LevelComplete.instance.stars[0].transform.GetChild(0).GetComponent<TweenScale>().Play();
                    SoundManger.instance.StarSound();
                
                stars = 1;
            }
          
            if (counter  > minScore[currentLevel-1] +500 && stars < 2)
            {
                LevelComplete.instance.stars[1].transform.GetChild(0).gameObject.SetActive(true);
                    LevelComplete.instance.stars[1].transform.GetChild(0).GetComponent<TweenScale>().Play();
                    SoundManger.instance.StarSound();
              
                stars = 2;
            }
        
            if (counter > minScore[currentLevel-1] + 1000 && stars < 3)
            {
                LevelComplete.instance.stars[2].transform.GetChild(0).gameObject.SetActive(true);
                    LevelComplete.instance.stars[2].transform.GetChild(0).GetComponent<TweenScale>().Play();
                    SoundManger.instance.StarSound();
                
                stars = 3;
            }

            LevelComplete.instance.score.text = counter.ToString();
            yield return 0;

        }
        reachedLevelNumber = DataManager.OnLevelComplete(reachedLevelNumber, currentLevelName, stars);
    }

    public void OnGameOver()
    {
        print("Failed_Lvl_" + currentLevel.ToString());
        FlurryAgent.Instance.logEvent("Failed_Lvl_" + currentLevel.ToString());
        inGamePlayPanel.gameObject.SetActive(false);
        gameOverPanel.gameObject.SetActive(true);
    }

    public void OnSoundOnOff()
    {
        

        if (UIButton.current.name.Equals("ON"))
        {
            PlayerPrefs.SetString("SOUND","ON");
        }
        if (UIButton.current.name.Equals("OFF"))
        {
            PlayerPrefs.SetString("SOUND", "OFF");
        }
    }
    public int bikeCounter;
    public static bool isLeftOrRight;

    public void OnLeftArrowBike()
    {
        if (isLeftOrRight)
        {
            bikeCounter--;
            if (bikeCounter != 0 && PlayerPrefs.GetInt("bikesUnlocked") != 1)
                selectLabel.text = "UNLOCK BIKE";
            else
                selectLabel.text = "SELECT BIKE";
            print("bikeCounter" + bikeCounter);
            isLeftOrRight = false;
            foreach (Transform t in Bikes)
            {
                StartCoroutine(moveBike(t, t.localPosition - new Vector3(1000, 0, 0)));
            }
        }
    }
    public void OnRightArrowBike()
    {

        if (isLeftOrRight)
        {
           
                bikeCounter++;
            if (bikeCounter != 0 && PlayerPrefs.GetInt("bikesUnlocked") != 1)
                selectLabel.text = "UNLOCK BIKE";
            else
                selectLabel.text = "SELECT BIKE";
            print("bikeCounter" + bikeCounter);

            isLeftOrRight = false;
            foreach (Transform t in Bikes)
            {
                StartCoroutine(moveBike(t, t.localPosition + new Vector3(1000, 0, 0)));
            }
        }
    }
    public void OnSelectBike()
    {
        if (PlayerPrefs.GetInt("bikesUnlocked") != 1 && bikeCounter != 0)
        {
           
            print("showing rate message");
               Bikes[0].gameObject.SetActive(false);
               Bikes[1].gameObject.SetActive(false);
               Bikes[2].gameObject.SetActive(false);
               Bikes[3].gameObject.SetActive(false);
               Bikes[4].gameObject.SetActive(false);
               Bikes[5].gameObject.SetActive(false);
               Bikes[6].gameObject.SetActive(false);
               ratePanel.gameObject.SetActive(true);
        }
        else
        {
            print("selecting bike");
                homePanel.gameObject.SetActive(true);
              mainPanel.gameObject.SetActive(true);
                bikeSelectionPanel.gameObject.SetActive(false);
        }
    }
    public bool isRepositionedBike;
    public Vector3 newBikePos;
    IEnumerator moveBike(Transform bike,Vector3 newPos)
    {
        float i = 0.0f;
        while (i < 1.0f)
        {
            i += Time.deltaTime;
            bike.localPosition = Vector3.Lerp(bike.localPosition, newPos, i);
            yield return 0;
        }
        isLeftOrRight = true;
    }
    public void OnPromotion()
    {
        Application.OpenURL(string.Empty);
    }
   
   public GameObject levelScreen1,levelScreen2,levelScreen3;
    public UISlider loadingSlider;
    public Transform leftArrow, rightArrow, bikeLeftArrow, bikeRightArrow, play, settings, upgrades;
    TweenPosition homePanelPosition, levelPanelPosition, playPosition, settingsPosition, upgradesPosition;
    int reachedLevelNumber;
    public GameObject NextlevelButton;
    public static string currentLevelName;
    public static int currentLevel;
    DataStore ds;
    string data;
    bool canContinueOnBack;
    bool isLevelScreen, isQuitOnRelease;

    private void ApplicationReloaded()
    {
        if (True)
        {
            UnityEngine.Debug.Log("True is "); 

            instance.Levels[levelad].GetComponent<LevelEditor>().levelLock.SetActive(false);
            instance.Levels[levelad].GetComponent<LevelEditor>().UnlockLevel.SetActive(false);
            if (levelad + 1 < instance.Levels.Length)
                instance.Levels[levelad + 1].GetComponent<LevelEditor>().UnlockLevel.SetActive(true);
            True = false;
            PlayerPrefs.SetInt("LevelCompleted", levelad);

        }
    }

    public UILabel flipLabel, levelDisplay, collectedCoins, scoreDisplay;
    public Transform coinImage;

    // AdMob Banner
    private BannerView bannerView;

    //AdMob Interstitial
    private InterstitialAd interstitial;
    public UISlider Temp;

    /////Ads
    bool testingFlurryAdmob = false;
    private void RequestBanner()
    {
        print("RequestBanner");
#if UNITY_EDITOR
        string adUnitId = "unused";
#elif UNITY_ANDROID
        string adUnitId = "YOUR_ANDROID_BANNER_AD_UNIT_ID";
        
#elif UNITY_IPHONE
    string adUnitId = "INSERT_IOS_BANNER_AD_UNIT_ID_HERE";
#else
        string adUnitId = "unexpected_platform";
#endif
        // Create a smart banner at the bottom of the screen.
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
        bannerView.AdLoaded += this.HandleAdLoaded;
        // Called when an ad request failed to load.
        bannerView.AdFailedToLoad += this.HandleAdFailedToLoad;
        // Called when an ad is clicked.
        bannerView.AdOpened += this.HandleAdOpened;
        bannerView.AdClosing += this.HandleAdClosing;
        // Called when the user returned from the app after an ad click.
        bannerView.AdClosed += this.HandleAdClosed;

        bannerView.AdLeftApplication += this.HandleAdLeftApplication;

        // Load a banner ad.
        bannerView.LoadAd(createAdRequest());
    
    }
    private void RequestBanner2()
    {
        print("RequestBanner2");
#if UNITY_EDITOR
        string adUnitId = "unused";
#elif UNITY_ANDROID
        string adUnitId = "YOUR_ANDROID_BANNER_AD_UNIT_ID";
#elif UNITY_IPHONE
        string adUnitId = "INSERT_IOS_BANNER_AD_UNIT_ID_HERE";
#else
    string adUnitId = "unexpected_platform";
#endif
        
        // Create a smart banner at the top of the screen.
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);
        bannerView.AdLoaded += this.HandleAdLoaded;
        // Called when an ad request failed to load.
        bannerView.AdFailedToLoad += this.HandleAdFailedToLoad;
        // Called when an ad is clicked.
        bannerView.AdOpened += this.HandleAdOpened;
        bannerView.AdClosing += this.HandleAdClosing;
        // Called when the user returned from the app after an ad click.
        bannerView.AdClosed += this.HandleAdClosed;

        bannerView.AdLeftApplication += this.HandleAdLeftApplication;
        // Load a banner ad.
        bannerView.LoadAd(createAdRequest());

    }

    // Returns an ad request with custom ad targeting.
    private AdRequest createAdRequest()
    {
        if (testingFlurryAdmob)
        {
            print("fetching admob test banner");
            return new AdRequest.Builder()
           .AddTestDevice("SIMULATOR")
           .AddTestDevice("YOUR_TEST_DEVICE_ID")
           .AddKeyword("game")
           .SetGender(Gender.Male)
           .SetBirthday(new DateTime(1985, 1, 1))
           .TagForChildDirectedTreatment(false)
           .AddExtra("color_bg", "9B30FF")
           .Build();
        }
        else
        {
            return new AdRequest.Builder()
          
       .AddKeyword("game")
       .SetGender(Gender.Male)
       .SetBirthday(new DateTime(1985, 1, 1))
       .TagForChildDirectedTreatment(false)
       .AddExtra("color_bg", "9B30FF")
       .Build();
        }
    }
    public void HandleAdLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLoaded event received.");
    }
    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleFailedToReceiveAd event received with message: "
                            + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdOpened event received");
    }
    void HandleAdClosing(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdClosing event received");
    }
   public void HandleAdClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdClosed event received");
    }
    public  void HandleAdLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLeftApplication event received");
    }

    public void onRateYes()
    {

        Bikes[0].gameObject.SetActive(true);
        Bikes[1].gameObject.SetActive(true);
        Bikes[2].gameObject.SetActive(true);
        Bikes[3].gameObject.SetActive(true);
        Bikes[4].gameObject.SetActive(true);
        Bikes[5].gameObject.SetActive(true);
        Bikes[6].gameObject.SetActive(true);
        MonoBehaviour.print("yes sure!");
        ratePanel.gameObject.SetActive(false);
        FlurryAgent.Instance.logEvent("bikes_unlocked");
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bikestuntrider");
        PlayerPrefs.SetInt("bikesUnlocked", 1);
        selectLabel.text = "SELECT BIKE";
    }
   public void onRateNo()
    {
        MonoBehaviour.print("no thanks");
        Bikes[0].gameObject.SetActive(true);
        Bikes[1].gameObject.SetActive(true);
        Bikes[2].gameObject.SetActive(true);
        Bikes[3].gameObject.SetActive(true);
        Bikes[4].gameObject.SetActive(true);
        Bikes[5].gameObject.SetActive(true);
        Bikes[6].gameObject.SetActive(true);
        ratePanel.gameObject.SetActive(false);
    }

    public static int i=0;
    int levelad;
}
