/*
 * Runs one play session. On start it reads the chosen mode and level, hides the object tagged
 * Player, and loads the level prefab. Each kick then reports back through playerDidHitTheBall,
 * which passes it to a handler for the current mode. Level mode counts down targets and kicks,
 * then loads the next level prefab or ends with the summary menu. Clock and knockout modes spawn a
 * new random round after each hit. Unlocks, coin awards and scores are kept in static fields of
 * ControllerScript, Constants and GameManager, and the static sInstance holds a single instance.
 */
using UnityEngine;
public class GameManagerLevels : MonoBehaviour {
    private Constants.RandomTargetPosition randomTargetPosition;
    /// <summary>
    /// Read by playerDidHitTheBall as the outcome of the kick just made. The handlers set it back
    /// to false after counting a hit, so it has to be set again before the next hit can count.
    /// </summary>
    public bool hitToTargetSuccessfull;
    /// <summary>
    /// Kicks left before the summary menu opens. The 5 is only a default: Start replaces it through
    /// setupGameParametersForSelectedMode or the level table.
    /// </summary>
    public int hitsRemaining=5;
    /// <summary>
    /// Targets still to hit in the current level. It is filled from the level table and counted
    /// down by playerDidHitTheBallLevelBase.
    /// </summary>
    public int targetRemaining;
    /// <summary>
    /// Set from the level table only when that level has its timer enabled. Nothing in this class
    /// counts it down.
    /// </summary>
    public int timeRemaining;
    public int score;
    /// <summary>
    /// Parent for spawned random targets. It is looked up by the TargetParents tag in
    /// instantiateLevel and must be set before CreateRandomTarget runs.
    /// </summary>
    private GameObject targetParents;
    /// <summary>
    /// Session totals shared as statics. initialCoins is the coin balance at Start. addedCoins sums
    /// the coins awarded as levels end, at score / 250 each. totScore sums the scores added when a
    /// level ends.
    /// </summary>
    public static int initialCoins;
    public static int addedCoins;
    public static int totScore;
    /// <summary>
    /// Found by the Player tag in Start and deactivated there.
    /// </summary>
    private GameObject GoalKeeper;
    
    public Vector3 RandomeLevels;
    /// <summary>
    /// Backing field for instance; the first Awake to run claims it.
    /// </summary>
    private static GameManagerLevels sInstance = null;
    public static GameManagerLevels instance
    {
        get {
            return sInstance;
        }
    }

    /// <summary>
    /// Resets the bonus multiplier and keeps the first instance as the singleton, destroying the
    /// GameObject of any later copy. It then copies the clock-mode level and its saved score from
    /// ControllerScript into Constants and the shared GameManager score. GameManager.instance must
    /// already exist when this runs.
    /// </summary>
    public void Awake()
    {
        Constants.BonusScore = 1;
     if (sInstance == null)
        {
            //First time create an instance and don't destroy it
         
            sInstance = this;
        }
        else
        {
            //Subsequent Restarts of the game result in instance already being there destory this instance
            GameObject.Destroy(gameObject);  
        }
        Constants.ClockModeLevel = ControllerScript.GetClockLevel();
        GameManager.instance.score = ControllerScript.GetClockLevelScore();
    }


	/// <summary>
	/// Order matters here: the mode parameters are set first, and InstantiateLevel may then
	/// overwrite hitsRemaining and targetRemaining from the level table for the current level.
	/// </summary>
	void Start () {
        
        totScore = 0;
        initialCoins = (int)ControllerScript.getCoins();
        // Outside level mode the level counter restarts at 1. In level mode it keeps the level the
        // player picked.
        if (ControllerScript.GAME_MODE != Constants.GAME_MODE_PLAY_LEVELS)
        {
            ControllerScript.CURRENT_PLAYING_LEVEL = 1;
           
        }
        // Clears the random-round state so that the first instantiateRandomLevels call counts as
        // round 1 and no special target is flagged.
        Constants.timerTargetAvailable = false;
        Constants.randomLevel = 0;
        Constants.canthrow = true;
        setupGameParametersForSelectedMode();
        // If no active object carries the Player tag, FindGameObjectWithTag returns null and
        // SetActive on the next line throws.
        GoalKeeper = GameObject.FindGameObjectWithTag("Player");
        GoalKeeper.SetActive(false);
        InstantiateLevel(ControllerScript.CURRENT_PLAYING_LEVEL);
	}

	void Update () {

        if (ControllerScript.GAME_MODE == Constants.GAME_MODE_AGAINST_CLOCK)
        {
            return;
        }

    }

   

    /// <summary>
    /// Entry point after every kick. It counts kicks and keeps the consecutive-hit streak, which
    /// any miss resets to 0. It allows target destruction through Constants.canDestory, then hands
    /// the points to the handler for the current mode.
    /// </summary>
    public void playerDidHitTheBall(int targetPoints)
    {

        ControllerScript.numberOfCicksThisGamePlay++;
        if (ControllerScript.numberOfCicksThisGamePlay % 10 == 0 && ControllerScript.shouldDisplayAds())
        {
        }

        if (hitToTargetSuccessfull)
        {
            Constants.consectiveSuccessfulHits++;
        }
        else
        {
            Constants.consectiveSuccessfulHits = 0;
        }
        Constants.canDestory= true;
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
        }
    }

   
    /// <summary>
    /// Level mode. A hit adds the points and removes one target. Clearing the last target, when
    /// targetRemaining reaches 0, raises the levels-cleared streak, checks achievements and calls
    /// instantiateLevel to move on. A miss costs one kick and resets that streak. For example, with
    /// hitsRemaining at 1, a miss leaves 0 and opens the summary.
    /// </summary>
    private void playerDidHitTheBallLevelBase(int targetPoints) {
		if(hitToTargetSuccessfull)
        {
            score = score + targetPoints;
            HUDManagerScript.instance.updateScore();
            hitToTargetSuccessfull = false;
            targetRemaining--;
            if (targetRemaining <= 0)
            {
                Constants.consectiveLevelsCleared++;
                AchievmentHandlingManager.isLevelAchievementUnlock();
                instantiateLevel();
            }
            else
            {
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
                }

                
            
           
          
        }
	}

    /// <summary>
    /// Clock mode. Every hit adds the points and spawns the next random round; a miss changes
    /// nothing in this method.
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
    }

    /// <summary>
    /// Knockout mode allows no misses. A hit scores and spawns the next round, while the first miss
    /// opens the summary unless ControllerScript.isGameEnd is already set.
    /// </summary>
    private void playerDidHitTheBallKnockout(int targetPoints)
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
            if (!ControllerScript.isGameEnd)
            {
                displaySummaryDilog();

            }
        }
    }

    /// <summary>
    /// Places one target in a free slot from 1 to 3. The int overload of Random.Range excludes its
    /// upper bound, so i is 1, 2 or 3. The loop redraws until Constants.random[i-1] is false, so it
    /// only ends while at least one of those three slots is free. The slot is then marked as taken
    /// and passed to the target as its position, with a random sprite from 1 to 3.
    /// </summary>
    private void CreateRandomTarget()
    {
        int i = UnityEngine.Random.Range(1, 4);
        while (Constants.random[i - 1])
        {
            i = UnityEngine.Random.Range(1, 4);
        }
        GameObject go = Instantiate(Resources.Load("RandomLevels/target")) as GameObject;
        go.transform.parent = targetParents.transform;
        Constants.random[i - 1] = true;
        go.GetComponent<InstantiateTarget1000>().position = i;
        go.GetComponent<InstantiateTarget1000>().sprite = UnityEngine.Random.Range(1, 4);
    }

	/// <summary>
	/// Starts the next random round, with Constants.randomLevel counting rounds. Round 1 places one
	/// target. A round divisible by 4 places a special target plus one normal target and raises
	/// timerTargetAvailable. The next round falls through to the else branch, which lowers the
	/// flag. Trace: rounds 1, 2 and 3 give one target each, round 4 gives two, round 5 clears the
	/// flag, and round 8 gives two again.
	/// </summary>
	private void instantiateRandomLevels()
    {
		HUDManagerScript.instance.updateLevelLabel();
		Constants.randomLevel++;

        if (Constants.randomLevel < 2)
        {
            CreateRandomTarget();
        }
		else if (Constants.randomLevel%4 == 0 && !Constants.timerTargetAvailable)
        {
            // The special target uses the same slot search as CreateRandomTarget. Its sprite is
            // set to 4 in clock mode and 5 in easy-coins mode; in other modes this method does not
            // set it.
            Constants.timerTargetAvailable = true;
			int i = UnityEngine.Random.Range(1,4);
			while(Constants.random[i-1]){
				i = UnityEngine.Random.Range(1,4);
			}
			GameObject go = Instantiate(Resources.Load("RandomLevels/target")) as GameObject;
			go.transform.parent = targetParents.transform;
			Constants.random[i-1] = true;
			go.GetComponent<InstantiateTarget1000>().position = i;
                if (ControllerScript.GAME_MODE == Constants.GAME_MODE_AGAINST_CLOCK)
                {
                    go.GetComponent<InstantiateTarget1000>().sprite = 4;//color
              }
            if (ControllerScript.GAME_MODE == Constants.GAME_MODE_EASY_COINS)
            {
                go.GetComponent<InstantiateTarget1000>().sprite = 5;//color
            }
                Debug.Log("//////////////////////Initial3");
            CreateRandomTarget();
		}else{
			Constants.timerTargetAvailable = false;
            Debug.Log("//////////////////////Initial4");
			CreateRandomTarget();
		}
        Debug.Log("//////////////////////InitialEnD");
	}

    /// <summary>
    /// Loads the given level. If a LevelParent-tagged level is already loaded, it is destroyed
    /// first and treated as finished. The next level is unlocked if this was the furthest unlocked
    /// one. The shared GameManager score is turned into coins at one per 250 points using integer
    /// division, so 600 points gives 2 coins, and it is also added to totScore. The level is then
    /// loaded from the table, or, past the last level of the episode, the episode is closed.
    /// </summary>
    public void InstantiateLevel(int Level)
    {
        GameObject levelParent = GameObject.FindGameObjectWithTag("LevelParent");
        if (levelParent)
        {

            Destroy(levelParent);

            if (ControllerScript.CURRENT_PLAYING_EPISODE == ControllerScript.getMaximumUnlockEpisode() && ControllerScript.CURRENT_PLAYING_LEVEL == ControllerScript.getMaximumUnlockLevel())
            {
                ControllerScript.setMaximumUnlockLevel(ControllerScript.getMaximumUnlockLevel() + 1);

            }
            HUDManagerScript.instance.playLevelUpAnimation();
            Constants.WindCheck = false;
            float total = ControllerScript.getCoins() + GameManager.instance.score / 250;
            totScore += GameManager.instance.score;
            addedCoins += GameManager.instance.score / 250;
            ControllerScript.updateCoins(total);
        }
        ControllerScript.CURRENT_PLAYING_LEVEL = Level;

        // Only a level inside the episode is read from the table and loaded; one past it ends the
        // episode below.
        if (ControllerScript.CURRENT_PLAYING_LEVEL <= Constants.TOTAL_NUMBER_OF_LEVELS_PER_EPISODE)
        {
            // The table is indexed across episodes. With N levels per episode, level 3 of episode
            // 2 reads entry N + 3, and level 1 of episode 1 reads entry 1.
            int levelNo = ControllerScript.CURRENT_PLAYING_LEVEL + (ControllerScript.CURRENT_PLAYING_EPISODE - 1) * Constants.TOTAL_NUMBER_OF_LEVELS_PER_EPISODE;
            if (LevelInstatination.levelsArray[levelNo].isTimeEnabled)
            {

                timeRemaining = LevelInstatination.levelsArray[levelNo].levelTime;
                HUDManagerScript.instance.isTimeActive = true;
            }

            // A nonzero kick limit takes priority over the timer: it switches the HUD's time
            // display back off even when the level also has its timer enabled.
            if (LevelInstatination.levelsArray[levelNo].remainingHits != 0)
            {
                hitsRemaining = LevelInstatination.levelsArray[levelNo].remainingHits;
                HUDManagerScript.instance.isTimeActive = false;
            }
            targetRemaining = LevelInstatination.levelsArray[levelNo].targets;
            // Loads the prefab by path, for example Levels/EpisodeNew_2/Level3 for episode 2 level
            // 3. The HUD is set up after the counts above are stored, so it shows the new level's
            // values.
            Instantiate(Resources.Load("Levels/EpisodeNew_" + ControllerScript.CURRENT_PLAYING_EPISODE + "/Level" + ControllerScript.CURRENT_PLAYING_LEVEL));
            HUDManagerScript.instance.SetupHudForLevels();
            HUDManagerScript.instance.updateLevelLabel();
            HUDManagerScript.instance.updateRemainingKicks();
        }
        // Past the last level of the episode: if this is the furthest unlocked episode, the next
        // one is unlocked (never beyond TOTAL_NUMBER_OF_EPISODES) and level 1 becomes the furthest
        // unlocked level. The current level is clamped back to the last level and the summary
        // opens.
        if (ControllerScript.CURRENT_PLAYING_LEVEL > Constants.TOTAL_NUMBER_OF_LEVELS_PER_EPISODE)
        {
            if (ControllerScript.CURRENT_PLAYING_EPISODE == ControllerScript.getMaximumUnlockEpisode())
            {
                if (ControllerScript.CURRENT_PLAYING_EPISODE < Constants.TOTAL_NUMBER_OF_EPISODES)
                {
                    ControllerScript.setMaximumUnlockEpisode(ControllerScript.CURRENT_PLAYING_EPISODE + 1);
                }
                ControllerScript.setMaximumUnlockLevel(1);
            }
            ControllerScript.CURRENT_PLAYING_LEVEL = Constants.TOTAL_NUMBER_OF_LEVELS_PER_EPISODE;

            displaySummaryDilog();
        }
    }

    /// <summary>
    /// Moves on after a cleared level. In level mode it destroys the loaded level and increments
    /// CURRENT_PLAYING_LEVEL before the unlock check, which is why it compares level - 1 with the
    /// furthest unlocked level. It awards coins as InstantiateLevel does, then loads the new level
    /// or closes the episode. In other modes it adds the score to totScore, finds the target parent
    /// and starts a random round.
    /// </summary>
    public void instantiateLevel()
    {
        Debug.Log("/////////////////////////////////instantiateLevel0");
        if (ControllerScript.GAME_MODE == Constants.GAME_MODE_PLAY_LEVELS)
        {
            Debug.Log("/////////////////////////////////instantiateLevel01");
            GameObject levelParent = GameObject.FindGameObjectWithTag("LevelParent");
            if (levelParent)
            {
                Debug.Log("/////////////////////////////////instantiateLevel02");

                Destroy(levelParent);
                Debug.Log("/////////////////////////////////instantiateLevel03");
               

                    ControllerScript.CURRENT_PLAYING_LEVEL++;

                
                   if (ControllerScript.CURRENT_PLAYING_EPISODE == ControllerScript.getMaximumUnlockEpisode() && ControllerScript.CURRENT_PLAYING_LEVEL - 1 == ControllerScript.getMaximumUnlockLevel())
                {
                    ControllerScript.setMaximumUnlockLevel(ControllerScript.getMaximumUnlockLevel() + 1);

                }
                     HUDManagerScript.instance.playLevelUpAnimation();
                     Constants.WindCheck = false;
                     float total = ControllerScript.getCoins() + GameManager.instance.score/ 250;
                     totScore += GameManager.instance.score;
                     addedCoins += GameManager.instance.score / 250;
                     ControllerScript.updateCoins(total);
                
            }
            Debug.Log("/////////////////////////////////instantiateLevel1");
            // Unlike InstantiateLevel, this path takes kicks and targets from the table without
            // reading the timer fields, and it sets up the HUD through setupHudForMode.
            if (ControllerScript.CURRENT_PLAYING_LEVEL <= Constants.TOTAL_NUMBER_OF_LEVELS_PER_EPISODE)
            {

                hitsRemaining = LevelInstatination.levelsArray[ControllerScript.CURRENT_PLAYING_LEVEL + (ControllerScript.CURRENT_PLAYING_EPISODE - 1) * Constants.TOTAL_NUMBER_OF_LEVELS_PER_EPISODE].remainingHits;
                targetRemaining = LevelInstatination.levelsArray[ControllerScript.CURRENT_PLAYING_LEVEL + (ControllerScript.CURRENT_PLAYING_EPISODE - 1) * Constants.TOTAL_NUMBER_OF_LEVELS_PER_EPISODE].targets;


                Instantiate(Resources.Load("Levels/EpisodeNew_" + ControllerScript.CURRENT_PLAYING_EPISODE + "/Level" + ControllerScript.CURRENT_PLAYING_LEVEL));
                HUDManagerScript.instance.setupHudForMode();
                HUDManagerScript.instance.updateLevelLabel();
                HUDManagerScript.instance.updateRemainingKicks();
            }
            else
            {
                if (ControllerScript.CURRENT_PLAYING_EPISODE == ControllerScript.getMaximumUnlockEpisode())
                {
                    if (ControllerScript.CURRENT_PLAYING_EPISODE < Constants.TOTAL_NUMBER_OF_EPISODES)
                    {
                        ControllerScript.setMaximumUnlockEpisode(ControllerScript.CURRENT_PLAYING_EPISODE + 1);
                    }
                    ControllerScript.setMaximumUnlockLevel(1);

                }
                ControllerScript.CURRENT_PLAYING_LEVEL = Constants.TOTAL_NUMBER_OF_LEVELS_PER_EPISODE;
            
                displaySummaryDilog();
                Debug.Log("/////////////////////////////////instantiateLevel2");
            }
        }
        else
        {
            Debug.Log("//////////////////////RandOMELEVEL-3");
            totScore += GameManager.instance.score;
            Debug.Log("//////////////////////RandOMELEVEL-2");
            // targetParents must be found here, before instantiateRandomLevels runs, because
            // CreateRandomTarget parents each new target to it.
            targetParents = GameObject.FindGameObjectWithTag("TargetParents");
            Debug.Log("//////////////////////RandOMELEVEL-1");
            HUDManagerScript.instance.setupHudForMode();
            Debug.Log("//////////////////////RandOMELEVEL");
            instantiateRandomLevels();
            Debug.Log("//////////////////////RandOMELEVEL1");
            Debug.Log("/////////////////////////////////instantiateLevel3");
        }
      
    }

    /// <summary>
    /// Ends play. It stops this object's crowd audio, restarts the background music, removes the
    /// HUD and freezes the game with Time.timeScale = 0. The finish counter decides the menu: on
    /// the 2nd finish and every 5th (5, 10, 15 and so on), a user who has not rated the app gets
    /// the rate-us menu instead of the summary.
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
            if (!ControllerScript.hasUserRatedApp())
            {
                Instantiate(Resources.Load("SubMenus/RateUsMenu"));
            }
            else
            {
                Instantiate(Resources.Load("SubMenus/SummaryMenu"));
            }
        }
        else
        {
            Instantiate(Resources.Load("SubMenus/SummaryMenu"));
        }
    }

    /// <summary>
    /// Sets the starting kick count for each mode. Clock, wall and easy-coins modes get 5 kicks.
    /// Knockout gets 1, so a single miss ends it. Level mode takes the table value, using the same
    /// cross-episode index as InstantiateLevel. Any other mode keeps the field's current value.
    /// </summary>
    private void setupGameParametersForSelectedMode()
    {

        if (ControllerScript.GAME_MODE == Constants.GAME_MODE_AGAINST_CLOCK)
        {
            hitsRemaining = 5;
          
        }
        else if (ControllerScript.GAME_MODE == Constants.GAME_MODE_PLAY_LEVELS)
        {
            hitsRemaining = LevelInstatination.levelsArray[ControllerScript.CURRENT_PLAYING_LEVEL + (ControllerScript.CURRENT_PLAYING_EPISODE - 1) * Constants.TOTAL_NUMBER_OF_LEVELS_PER_EPISODE].remainingHits;
           
        }
        else if (ControllerScript.GAME_MODE == Constants.GAME_MODE_AGINST_WALL)
        {
            hitsRemaining = 5;
        }
        else if (ControllerScript.GAME_MODE == Constants.GAME_MODE_KNOCK_OUT)
        {
            hitsRemaining = 1;
        }
        else if (ControllerScript.GAME_MODE == Constants.GAME_MODE_EASY_COINS)
        {
            hitsRemaining = 5;
        }
    }
    /// <summary>
    /// Spawns targetNew1 or targetNew2 at the world origin with this object's rotation;
    /// Random.Range(1, 3) on ints never returns 3.
    /// </summary>
    public void Randome()
    {
        RandomeLevels = new Vector3(0f, 0f, 0f);
        int i =Random.Range(1, 3);
        Instantiate(Resources.Load("RandomLevels/targetNew" + i), RandomeLevels, transform.rotation);
    }

}
