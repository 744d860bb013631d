/*
 * Runs a play session in every mode. Start clears the random-slot flags and round state, sets the
 * kick limit for the mode, and loads either the current level prefab or the random-target base.
 * Each kick reports through playerDidHitTheBall, which passes it to a handler for the current
 * mode. The handler scores hits, counts misses, spawns new target rounds, resets the ball and the
 * kicker, or ends with the summary menu. Update keeps the wind HUD in step with windSwitch1 on
 * every frame. Shared state sits in statics of this class, Constants and ControllerScript, and
 * mInstance holds the single instance.
 */
using UnityEngine;

public class GamePlayManager : MonoBehaviour {

	private static GamePlayManager mInstance;
	private Constants.RandomTargetPosition randomTargetPosition;
	/// <summary>
	/// Outcome of the kick being reported. Each handler sets it back to false after scoring a hit,
	/// so one hit counts only once.
	/// </summary>
	public bool hitToTargetSuccessfull;
	public int hitsRemaining=5;
	public int targetRemaining;
	public int score;
	private GameObject targetParents;
    /// <summary>
    /// Session totals. initialCoins is the balance at Start, addedCoins is the coins awarded across
    /// levels, and totScore is the sum of level scores added as each level ends.
    /// </summary>
    public static int initialCoins;
    public static int addedCoins;
    public static int totScore;
    public static bool windSwitch;
    public static int brinozo = 1;
   /// <summary>
   /// Read on every frame by Update to show or hide the wind HUD; it starts as true.
   /// </summary>
   public static bool windSwitch1 = true;
	public static GamePlayManager instance{
		get{
			return mInstance;
		}
	}
	/// <summary>
	/// Keeps the first instance as the singleton and destroys the GameObject of any later copy.
	/// </summary>
	public void Awake()
    {
        if (mInstance == null)
        {
            //First time create an instance and don't destroy it
           
            mInstance = this;
        }
        else
        {
            //Subsequent Restarts of the game result in instance already being there destory this instance
            GameObject.Destroy(gameObject);  
        }
    }
	/// <summary>
	/// Clears every slot flag in Constants.random so that CreateRandomTarget can find free slots.
	/// It sets the timer to 60 and the round counter to 0, then sets the kick limits before
	/// instantiateLevel, which may replace them from the level table.
	/// </summary>
	void Start () {

        totScore = 0;
        initialCoins = (int)ControllerScript.getCoins();
        print("initialCoins:" + initialCoins);
		if(ControllerScript.GAME_MODE!=Constants.GAME_MODE_PLAY_LEVELS){
			ControllerScript.CURRENT_PLAYING_LEVEL = 1;
		}
		for(int i=0;i<Constants.random.Length;i++){
			Constants.random[i] = false;
		}
        Constants.timer = 60;
		Constants.timerTargetAvailable = false;
		Constants.randomLevel = 0;
        Constants.canthrow = true;
		setupGameParametersForSelectedMode();
		setupstadiumsForSelectedMode();
		instantiateLevel();
        
	}

    /// <summary>
    /// While a HUD-tagged object exists, shows or hides the wind label and direction sprite
    /// according to windSwitch1. When windSwitch1 is true it also writes 30 to Ball.windy on every
    /// frame. After displaySummaryDilog destroys the HUD, none of this runs. Both tagged objects
    /// must exist while the HUD does, otherwise the lookups return null and GetComponent throws.
    /// </summary>
    void Update ()
    {

        if (GameObject.FindGameObjectWithTag("HUD") != null)
        {
            if (windSwitch1 == true)
            {
                GameObject.FindGameObjectWithTag("windTag").GetComponent<UILabel>().enabled = true;

                GameObject.FindGameObjectWithTag("windDirection").GetComponent<UISprite>().enabled = true;


            
                Ball.windy = 30;

            }
            else if (windSwitch1 == false)
            {
                GameObject.FindGameObjectWithTag("windTag").GetComponent<UILabel>().enabled = false;

                GameObject.FindGameObjectWithTag("windDirection").GetComponent<UISprite>().enabled = false;
            }
        }

        if (ControllerScript.GAME_MODE == Constants.GAME_MODE_AGAINST_CLOCK)
        {
            return;
        }
       
    }
    /// <summary>
    /// In level mode, a loaded LevelParent means a level was just cleared. It is destroyed and the
    /// level number advances, so level - 1 is compared with the furthest unlocked level. The score
    /// becomes coins at one per 250 points and is then reset to 0, so each level's reward counts
    /// only its own points; for example, 740 points gives 2 coins. A level inside the episode is
    /// then loaded from the table; past the end, the next episode is unlocked and the summary
    /// opens.
    /// </summary>
    public void instantiateLevel()
    {

        if (ControllerScript.GAME_MODE == Constants.GAME_MODE_PLAY_LEVELS)
        {
            GameObject levelParent = GameObject.FindGameObjectWithTag("LevelParent");
            if (levelParent)
            {

                Destroy(levelParent);

                 
               
               


                    ControllerScript.CURRENT_PLAYING_LEVEL++;


                    if (ControllerScript.CURRENT_PLAYING_EPISODE == ControllerScript.getMaximumUnlockEpisode() && ControllerScript.CURRENT_PLAYING_LEVEL - 1 == ControllerScript.getMaximumUnlockLevel())
                {
                    ControllerScript.setMaximumUnlockLevel(ControllerScript.getMaximumUnlockLevel() + 1);

                }
                 HUDManagerScript.instance.playLevelUpAnimation();
                 float total = ControllerScript.getCoins() + instance.score/ 250;
                print("Total added:" + total);
                 totScore += instance.score;
                 addedCoins += instance.score / 250;
                print("Coins added:" + instance.score / 250);
                     print("Score:" + instance.score);
                     ControllerScript.updateCoins(total);
                    instance.score = 0;
                
            }
			if(ControllerScript.CURRENT_PLAYING_LEVEL<=Constants.TOTAL_NUMBER_OF_LEVELS_PER_EPISODE){
			
				// Table entries run across episodes: the entry is level + (episode - 1) * levels
				// per episode, so level 1 of episode 1 reads entry 1.
				hitsRemaining = LevelInstatination.levelsArray[ControllerScript.CURRENT_PLAYING_LEVEL + (ControllerScript.CURRENT_PLAYING_EPISODE-1)*Constants.TOTAL_NUMBER_OF_LEVELS_PER_EPISODE].remainingHits;
                targetRemaining = LevelInstatination.levelsArray[ControllerScript.CURRENT_PLAYING_LEVEL + (ControllerScript.CURRENT_PLAYING_EPISODE - 1) * Constants.TOTAL_NUMBER_OF_LEVELS_PER_EPISODE].targets;
               
                
                // Loads the prefab by path, for example Levels/Episode_1/Level2. The HUD is set up
                // after the kicks and targets are stored, so it shows them.
                Instantiate(Resources.Load("Levels/Episode_"+ControllerScript.CURRENT_PLAYING_EPISODE+"/Level"+ControllerScript.CURRENT_PLAYING_LEVEL));
                HUDManagerScript.instance.setupHudForMode();
                HUDManagerScript.instance.updateLevelLabel();
			    HUDManagerScript.instance.updateRemainingKicks();
			}else{
                if (ControllerScript.CURRENT_PLAYING_EPISODE == ControllerScript.getMaximumUnlockEpisode())
                {
                    if (ControllerScript.CURRENT_PLAYING_EPISODE < Constants.TOTAL_NUMBER_OF_EPISODES)
                    {
                        ControllerScript.setMaximumUnlockEpisode(ControllerScript.CURRENT_PLAYING_EPISODE + 1);
                    }
                    ControllerScript.setMaximumUnlockLevel(1);

                }
                // The level is clamped back to the last level of the episode before the summary
                // opens.
                ControllerScript.CURRENT_PLAYING_LEVEL = Constants.TOTAL_NUMBER_OF_LEVELS_PER_EPISODE;
                displaySummaryDilog();
            }
		}else{
			// Outside level mode the random-target base prefab is spawned first, and TargetParents
			// is searched for after it, so that search also covers the objects just created. If no
			// such object exists, the name log throws.
			Instantiate(Resources.Load("RandomLevels/Base"));
            targetParents = GameObject.FindGameObjectWithTag("TargetParents");
            Debug.Log("name "+ targetParents.name);
			HUDManagerScript.instance.setupHudForMode();
			instantiateRandomLevels();
		}
	}
	/// <summary>
	/// Entry point after every kick. It counts kicks, keeps the consecutive-hit streak (reset to 0
	/// on any miss), allows target destruction through Constants.canDestory, and hands the points
	/// to the handler for the current mode, easy coins included.
	/// </summary>
	public void playerDidHitTheBall(int targetPoints){
        ControllerScript.numberOfCicksThisGamePlay++;
        if (ControllerScript.numberOfCicksThisGamePlay % 10 == 0 && ControllerScript.shouldDisplayAds())
        {
        }
        if (hitToTargetSuccessfull)
        {
            Constants.consectiveSuccessfulHits++;
        }
        else {
            Constants.consectiveSuccessfulHits = 0;
        }
        Constants.canDestory = true;
        if (ControllerScript.GAME_MODE == Constants.GAME_MODE_PLAY_LEVELS)
        {
            playerDidHitTheBallLevelBase(targetPoints);
        }
        else if (ControllerScript.GAME_MODE == Constants.GAME_MODE_AGAINST_CLOCK)
        {
            playerDidHitTheBallClockBase(targetPoints);
        }
        else if (ControllerScript.GAME_MODE == Constants.GAME_MODE_KNOCK_OUT)
        {
            playerDidHitTheBallKnockout(targetPoints);
        }
        else if (ControllerScript.GAME_MODE == Constants.GAME_MODE_EASY_COINS)
        {
            playerDidHitTheBallEasyCoins(targetPoints);
        }
    }

    /// <summary>
    /// Easy-coins mode. A hit scores, spawns a new round and resets the ball and the kicker. A miss
    /// costs a kick and opens the summary once the kicks run out; otherwise it resets the ball and
    /// the kicker for the next attempt.
    /// </summary>
    private void playerDidHitTheBallEasyCoins(int targetPoints)
    {
        if (hitToTargetSuccessfull)
        {
            score = score + targetPoints;
            HUDManagerScript.instance.updateScore();
            hitToTargetSuccessfull = false;
            instantiateRandomLevels();
            GameObject.FindGameObjectWithTag("RayCastEmmiter").GetComponent<Launcher>().ResetBallPosition();
            GameObject.FindGameObjectWithTag("PlayerTeam1").GetComponent<PlayerScript>().resetPlayerToInitial();
        }
        else
        {

            hitsRemaining--;
            HUDManagerScript.instance.updateRemainingKicks();
            if (hitsRemaining <= 0)
            {
                displaySummaryDilog();
            }
            else
            {
                GameObject.FindGameObjectWithTag("RayCastEmmiter").GetComponent<Launcher>().ResetBallPosition();
                GameObject.FindGameObjectWithTag("PlayerTeam1").GetComponent<PlayerScript>().resetPlayerToInitial();
            }
        }
    }

    /// <summary>
    /// Knockout mode. The ball and the kicker are reset only after a hit, because the first miss
    /// opens the summary, unless ControllerScript.isGameEnd is already set.
    /// </summary>
    private void playerDidHitTheBallKnockout(int targetPoints)
    {
        if (hitToTargetSuccessfull)
        {
            score = score + targetPoints;
            HUDManagerScript.instance.updateScore();
            hitToTargetSuccessfull = false;
            instantiateRandomLevels();
            GameObject.FindGameObjectWithTag("RayCastEmmiter").GetComponent<Launcher>().ResetBallPosition();
            GameObject.FindGameObjectWithTag("PlayerTeam1").GetComponent<PlayerScript>().resetPlayerToInitial();

        }
        else
        {
            if (!ControllerScript.isGameEnd)
            {
                displaySummaryDilog();
            }

        }
    }

    /// <summary>
    /// Clock mode. A hit scores and spawns the next round, while a miss only leads to the reset
    /// below; the ball and the kicker are reset after every kick.
    /// </summary>
    private void playerDidHitTheBallClockBase(int targetPoints)
    {

        if (hitToTargetSuccessfull)
        {
            score = score + targetPoints;
            HUDManagerScript.instance.updateScore();
            hitToTargetSuccessfull = false;
            instantiateRandomLevels();
        }
        else
        {
        }
        GameObject.FindGameObjectWithTag("RayCastEmmiter").GetComponent<Launcher>().ResetBallPosition();
        GameObject.FindGameObjectWithTag("PlayerTeam1").GetComponent<PlayerScript>().resetPlayerToInitial();
    }

    /// <summary>
    /// Level mode. A hit adds the points and removes one target, and the last target moves on
    /// through instantiateLevel, which loads a fresh level instead of resetting the ball. A miss
    /// costs a kick and clears the levels-cleared streak; with hitsRemaining at 1, a miss reaches 0
    /// and opens the summary.
    /// </summary>
    private void playerDidHitTheBallLevelBase(int targetPoints) {
        Debug.Log("HITS REMAINING   "+hitsRemaining);
        if (hitToTargetSuccessfull)
        {
            score = score + targetPoints;
            HUDManagerScript.instance.updateScore();
            hitToTargetSuccessfull = false;
            targetRemaining--;
            if (targetRemaining <= 0)
            {//Target hitted sucessfully and all target for the level cleared
                Constants.consectiveLevelsCleared++;
                AchievmentHandlingManager.isLevelAchievementUnlock();
                instantiateLevel();
            }
            else
            {
                // Targets remain in this level, so only the ball and the kicker are put back; the
                // level itself stays loaded.
                GameObject.FindGameObjectWithTag("RayCastEmmiter").GetComponent<Launcher>().ResetBallPosition();
                GameObject.FindGameObjectWithTag("PlayerTeam1").GetComponent<PlayerScript>().resetPlayerToInitial();

            }

        }
        else
        {
            hitsRemaining--;
            Constants.consectiveLevelsCleared = 0;
             
                HUDManagerScript.instance.updateRemainingKicks();

                if (hitsRemaining <= 0)
                {
                    displaySummaryDilog();

                }
                else
                {
                    GameObject.FindGameObjectWithTag("RayCastEmmiter").GetComponent<Launcher>().ResetBallPosition();
                    GameObject.FindGameObjectWithTag("PlayerTeam1").GetComponent<PlayerScript>().resetPlayerToInitial();
                }
            


        }
    }

    /// <summary>
    /// Ends play. It stops the crowd audio, restarts the background music, removes the HUD and sets
    /// Time.timeScale to 0. On the 2nd finish and every 5th finish, a user who has not rated the
    /// app sees the rate-us menu instead of the summary.
    /// </summary>
    private void displaySummaryDilog()
    {
        GetComponent<AudioSource>().Stop();
        BackgroundMusicController.instance.play();
        Destroy(GameObject.FindGameObjectWithTag("HUD"));
        Time.timeScale = 0;
        ControllerScript.numberOfTimesGameFinish++;
        if (ControllerScript.numberOfTimesGameFinish % 5 == 0 || ControllerScript.numberOfTimesGameFinish == 2) 
        {
            if(!ControllerScript.hasUserRatedApp())
            {
                Instantiate(Resources.Load("SubMenus/RateUsMenu"));
            }else
            {
                Instantiate(Resources.Load("SubMenus/SummaryMenu"));
            }
        }else
        {
            Instantiate(Resources.Load("SubMenus/SummaryMenu"));
        }
    }

	/// <summary>
	/// Starting kicks per mode: 5 for clock, wall and easy-coins modes, 1 for knockout, and the
	/// table value for level mode. Any other mode keeps the field's current value.
	/// </summary>
	private void setupGameParametersForSelectedMode(){

		if(ControllerScript.GAME_MODE == Constants.GAME_MODE_AGAINST_CLOCK){
			hitsRemaining = 5;
		}else if(ControllerScript.GAME_MODE == Constants.GAME_MODE_PLAY_LEVELS){
            hitsRemaining = LevelInstatination.levelsArray[ControllerScript.CURRENT_PLAYING_LEVEL + (ControllerScript.CURRENT_PLAYING_EPISODE-1)*Constants.TOTAL_NUMBER_OF_LEVELS_PER_EPISODE].remainingHits;
			
			}else if(ControllerScript.GAME_MODE == Constants.GAME_MODE_AGINST_WALL){
			hitsRemaining = 5;
		}else if(ControllerScript.GAME_MODE == Constants.GAME_MODE_KNOCK_OUT){
			hitsRemaining = 1;
		}else if(ControllerScript.GAME_MODE == Constants.GAME_MODE_EASY_COINS){
				hitsRemaining = 5;
			}
	}

	/// <summary>
	/// Picks a slot from 1 to 3 (the int Random.Range excludes 4) and redraws while
	/// Constants.random[i-1] is set, so at least one of the three slots must be free for the loop
	/// to end. It marks the slot as taken and gives the new target that position and a random
	/// sprite from 1 to 3.
	/// </summary>
	private void CreateRandomTarget()
    {

        
        int i = UnityEngine.Random.Range(1,4);
		while(Constants.random[i-1]){
			i = UnityEngine.Random.Range(1,4);
		}
		GameObject go = Instantiate (Resources.Load ("RandomLevels/target")) as GameObject;
        go.transform.parent = targetParents.transform;
        Constants.random[i-1] = true;
		go.GetComponent<InstantiateTarget1000>().position = i;
		go.GetComponent<InstantiateTarget1000>().sprite = UnityEngine.Random.Range(1,4);
	}
	/// <summary>
	/// Starts the next random round: it refreshes the level label, then advances
	/// CURRENT_PLAYING_LEVEL and the round counter. Rounds normally place three targets. A round
	/// divisible by 4 places a special target, whose sprite is 4 in clock mode and 5 in easy coins,
	/// plus two normal targets, and raises timerTargetAvailable; the next round lowers it again.
	/// Trace: round 1 gives three normal targets, round 4 gives a special target and two normal
	/// ones, and round 5 clears the flag.
	/// </summary>
	private void instantiateRandomLevels(){
		HUDManagerScript.instance.updateLevelLabel();
		ControllerScript.CURRENT_PLAYING_LEVEL++;
		Constants.randomLevel++;

        if (Constants.randomLevel < 2)
        {
            CreateRandomTarget();
            CreateRandomTarget();
            CreateRandomTarget();
        }
        else if (Constants.randomLevel % 4 == 0 && !Constants.timerTargetAvailable)
        {
            Constants.timerTargetAvailable = true;
            int i = UnityEngine.Random.Range(1, 4);
            while (Constants.random[i - 1])
            {
                i = UnityEngine.Random.Range(1, 4);
            }
            GameObject go = Instantiate(Resources.Load("RandomLevels/target")) as GameObject;
            go.transform.parent = targetParents.transform;
            Constants.random[i - 1] = true;
            go.GetComponent<InstantiateTarget1000>().position = i;
            if (ControllerScript.GAME_MODE == Constants.GAME_MODE_AGAINST_CLOCK)
            {
                go.GetComponent<InstantiateTarget1000>().sprite = 4;//color
            }
            if (ControllerScript.GAME_MODE == Constants.GAME_MODE_EASY_COINS)
            {
                go.GetComponent<InstantiateTarget1000>().sprite = 5;//color
            }
            CreateRandomTarget();
            CreateRandomTarget();
        }
        else
        {
            Constants.timerTargetAvailable = false;
            CreateRandomTarget();
            CreateRandomTarget();
            CreateRandomTarget();
        }
    }
	private void setupstadiumsForSelectedMode()
    {
	}

    /// <summary>
    /// Starts this object's AudioSource only when ControllerScript reports that sound is on;
    /// displaySummaryDilog stops it again.
    /// </summary>
    public void playCrowdBGSounds()
    {
        if (ControllerScript.isSoundOn())
        {
            GetComponent<AudioSource>().Play();
        }
    }


}
