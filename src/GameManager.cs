/*
 * Runs a single kicking level. It loads the level's settings and prefab, tracks kicks, targets,
 * goals, time and score, and decides when the level is complete or the run ends. Shot results
 * arrive through GoalDetermine.EventFinishShoot, which is subscribed while the component is
 * enabled. They also arrive through playerDidHitTheBall, which other code calls after setting
 * hitToTargetSuccessfull. Completing a level advances ControllerScript.CURRENT_PLAYING_LEVEL, may
 * raise the saved maximum unlocked level, and converts score into coins through SaveCoins. Running
 * out of kicks opens the summary menu, pauses time and stops listening for shots.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    private static GameManager sInstance = null;
    public static GameManager instance
    {
        get
        {
            return sInstance;
        }
    }

    private Constants.RandomTargetPosition randomTargetPosition;

    public int hitsRemaining = 5;
    public bool hitToTargetSuccessfull;
    public int targetRemaining;
    public int goalsRemaining;

    public int timeRemaining;
    public int score;
    public static int initialCoins;
    public static int addedCoins;
    public static int totScore;

    GameObject targetParents;

    GameObject GoalKeeper;
    public Vector3 RandomeLevels;

    public int targetDestroyed;
    public int Goals;

    public bool isGoalLevel;
    public bool isWindLevel;
    public bool isTimeLevel;

    public int scoreValue;
    public int valueAdded;

    public int totalTimeForThisLevel;
    public int totalHitsForThisLevel;

    public int goalkeeperLevel;

    //Change goalkeeper textures
    public Material goalkeeperMaterial;
    public Texture[] goalkeeperTextures;
    static int previousTexture;
    static int newTexture;

    //Change goal net textures
    public Texture[] goalNetTextures;

    //Change grass textures
    public Texture[] grassTextures;

    //Change football textures
    public Texture[] footballTextures;

    public GameObject goal;
    public Material grassMainMaterial;
    public Material footballMaterial;
    public Material goalNet;

    /// <summary>
    /// BonusScore is reset before the singleton check, so even a duplicate that destroys itself
    /// resets it.
    /// </summary>
    public void Awake()
    {
        Constants.BonusScore = 1;
        // A destroyed Unity object compares equal to null. Once the previous GameManager is gone,
        // a new one takes the slot.
        if (sInstance == null)
        {
            sInstance = this;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }

    void Start()
    {
        // Restores normal time in case displaySummaryDilog left it at 0 during an earlier play.
        Time.timeScale = 1.0f;
        Debug.Log("/////////////////////Mode" + ControllerScript.GAME_MODE);
        totScore = 0;
        // Snapshot of the balance taken before any SaveCoins payout in this play.
        initialCoins = (int)ControllerScript.getCoins();
        Constants.timerTargetAvailable = false;
        Constants.randomLevel = 0;
        Constants.canthrow = true;
            this.GoalKeeper = GameObject.FindGameObjectWithTag("Player");
            this.GoalKeeper.SetActive(false);
        InstantiateLevel(ControllerScript.CURRENT_PLAYING_LEVEL);

        //Change gloalkeper textures
        while (newTexture == previousTexture)
        {
            // Random.Range with ints excludes the upper bound, so the index runs from 0 to
            // Length-1. Both statics start at 0, so the loop always draws once, and each play
            // picks a texture different from the previous one. The loop can only exit if
            // goalkeeperTextures holds at least two textures.
            newTexture = Random.Range(0, goalkeeperTextures.Length);
        }
        goalkeeperMaterial.mainTexture = goalkeeperTextures[newTexture];
        previousTexture = newTexture;
        ChangeTextures();
    }

    /// <summary>
    /// Applies the saved net, grass and football choices by matching texture names. If no name
    /// matches, that material keeps its current texture; if several match, the last one wins.
    /// </summary>
    void ChangeTextures()
    {
        goal = GameObject.FindGameObjectWithTag("Goal");
        goalNet = goal.GetComponent<SkinnedMeshRenderer>().material;
        string tempGoalNet = ControllerScript.GetSelectedGoalNet();
        string tempGrass = ControllerScript.GetSelectedGrass();
        string tempFootball = ControllerScript.GetSelectedFootball();
        Debug.Log("Retrieved the net :" + tempGoalNet);
        Debug.Log("Retrieved the grass :" + tempGrass);
        Debug.Log("Retrieved the football :" + tempFootball);
        for (int i = 0; i < goalNetTextures.Length; i++)
        {
            if (goalNetTextures[i].name == tempGoalNet)
            {
                goalNet.mainTexture = goalNetTextures[i];
            }
        }
        for (int j = 0; j < grassTextures.Length; j++)
        {
            if (grassTextures[j].name == tempGrass)
            {
                grassMainMaterial.mainTexture = grassTextures[j];
            }
        }
        for (int k = 0; k < footballTextures.Length; k++)
        {
            if (footballTextures[k].name == tempFootball)
            {
                footballMaterial.mainTexture = footballTextures[k];
            }
        }
    }

    /// <summary>
    /// Adding on enable and removing on disable keeps one subscription while the component is
    /// active. Removing a handler that is not subscribed does nothing, so the extra removal in
    /// displaySummaryDilog is harmless.
    /// </summary>
    public void subscribeToEvent(bool sub)
    {
        if (sub)
        {
            GoalDetermine.EventFinishShoot += EventShootFinish;
        }
        else
        {
            GoalDetermine.EventFinishShoot -= EventShootFinish;
        }
    }

    void OnDisable()
    {
        subscribeToEvent(false);
    }

    void OnEnable()
    {
        subscribeToEvent(true);
    }

    //function called when goal detects the shoot
    void EventShootFinish(bool goal, Area area)
    {
        // A miss only costs a kick in goal levels. In target levels, kicks are charged through
        // playerDidHitTheBall instead.
        if (goal == true)
        {
            ManageGoal(area);
        }
        else
        {
            if (isGoalLevel == true)
                ManageMiss();
        }
    }

    //Increase score based on hit.
    void ManageGoal(Area areaHit)
    {
        // Points by area: corners 100, left or right 50, down 70, any other area 20. For example,
        // a CornerRight goal followed by a Down goal adds 170. A goal does not reduce
        // hitsRemaining.
        Goals += 1;
        goalsRemaining--;
        if (areaHit == Area.CornerLeft || areaHit == Area.CornerRight)
        {
            scoreValue = 100;
            score = score + scoreValue;
        }
        else if (areaHit == Area.Left || areaHit == Area.Right)
        {
            scoreValue = 50;
            score = score + scoreValue;
        }
        else if (areaHit == Area.Down)
        {
            scoreValue = 70;
            score = score + scoreValue;
        }
        else
        {
            scoreValue = 20;
            score = score + scoreValue;
        }
        
        HUDManagerScript.instance.updateScore();
        HUDManagerScript.instance.showReward();
        // The summary is delayed 1.2 seconds of scaled time so the reward display can show first.
        if (hitsRemaining <= 0)
        {
            Invoke("displaySummaryDilog", 1.2f);
        }
        // Reaching the goal count advances the level. The saved maximum only rises when the new
        // level exceeds it and is at most 100, so replaying an old level leaves it unchanged.
        if (isGoalLevel == true && goalsRemaining <= 0)
        {
            AchievmentHandlingManager.isLevelAchievementUnlock();
            ControllerScript.CURRENT_PLAYING_LEVEL+= 1;
            if (ControllerScript.getMaximumUnlockLevel() < ControllerScript.CURRENT_PLAYING_LEVEL && ControllerScript.CURRENT_PLAYING_LEVEL <= 100)
            {
                ControllerScript.setMaximumUnlockLevel(ControllerScript.CURRENT_PLAYING_LEVEL);
            }
            HUDManagerScript.instance.ShowLevelComplete();
            SaveCoins();
            Debug.Log("Next Level is Called, Goals Remaining = " + goalsRemaining);
        }
    }

    //reduce remaining kicks by 1.
    void ManageMiss()
    {
        hitsRemaining -= 1;
        // A miss breaks the streak of consecutive cleared levels.
        Constants.consectiveLevelsCleared = 0;
        HUDManagerScript.instance.updateRemainingKicks();
        if (hitsRemaining <= 0)
        {
           displaySummaryDilog();
        }
    }

    //to reposition the ball to same position after each goal
    void ManageBallPosition()
    {  
        // Resets the shooting AI to the x and z of the BallPosition object; the y coordinate is
        // not passed.
        GameObject ball = GameObject.FindGameObjectWithTag("BallPosition");
        ShootAI.shareAI.reset(ball.transform.position.x, ball.transform.position.z);
    }

    void Update()
    {
		Debug.Log("Level of Goalkeeper is: " + GoalKeeperLevel.share._level);
		// From level 21 upward, the keeper is pushed up to this level's configured value each
		// frame. It is only raised here, never lowered.
		if (ControllerScript.CURRENT_PLAYING_LEVEL > 20 && GoalKeeperLevel.share._level < goalkeeperLevel)
        {
			GoalKeeperLevel.share.setLevel(goalkeeperLevel);
		}
		// Time levels mirror the shared Timer value, rounded to the nearest whole second.
		if (isTimeLevel)
			timeRemaining = Mathf.RoundToInt(Timer.timer);
    }

    public void playerDidHitTheBall(int targetPoints)
    {
        // Counts kicks across the session, not just this level.
        ControllerScript.numberOfCicksThisGamePlay += 1;
        if (ControllerScript.numberOfCicksThisGamePlay % 10 == 0 && ControllerScript.shouldDisplayAds())
        {
        }

        // hitToTargetSuccessfull must be set before this call. It feeds the streak counter here
        // and is cleared in playerDidHitTheBallLevelBase.
        if (hitToTargetSuccessfull)
        {
            Constants.consectiveSuccessfulHits += 1;
        }
        else
        {
            Constants.consectiveSuccessfulHits = 0;
        }
        Constants.canDestory = true;
        playerDidHitTheBallLevelBase(targetPoints);
    }

    void playerDidHitTheBallLevelBase(int targetPoints)
    {
        if (hitToTargetSuccessfull)
        {
            // A successful hit adds targetPoints and removes a target but does not spend a kick.
            score = score + targetPoints;
            hitToTargetSuccessfull = false;
            targetRemaining--;
            targetDestroyed++;
            HUDManagerScript.instance.updateScore();
            // With no kicks left, the summary opens even if this hit also clears the level.
            if (hitsRemaining <= 0)
            {
                displaySummaryDilog();
            }
            // Target levels end when targets reach 0. Goal levels ignore targets and finish only
            // in ManageGoal.
            if (!isGoalLevel && targetRemaining <= 0)
            {   
                Constants.consectiveLevelsCleared += 1;
                AchievmentHandlingManager.isLevelAchievementUnlock();
                ControllerScript.CURRENT_PLAYING_LEVEL+= 1;
                if (ControllerScript.getMaximumUnlockLevel() < ControllerScript.CURRENT_PLAYING_LEVEL && ControllerScript.CURRENT_PLAYING_LEVEL <= 100)
                {
                    ControllerScript.setMaximumUnlockLevel(ControllerScript.CURRENT_PLAYING_LEVEL);
                }
                HUDManagerScript.instance.ShowLevelComplete();
                SaveCoins();
                Debug.Log("Next Level is Called as Target is destroyed");
            }
        }
        else
        {
            // Missing the targets costs a kick only in target levels; goal levels charge misses in
            // ManageMiss.
            if (!isGoalLevel)
            {
                hitsRemaining -= 1;
                HUDManagerScript.instance.updateRemainingKicks();
                if (hitsRemaining <= 0)
                {
                    displaySummaryDilog();
                }
            }
        }
    }

    /// <summary>
    /// One coin per full 250 points, using integer division. For example, a score of 740 gives 2
    /// coins and 249 gives 0. The score is zeroed afterwards, so it is paid out only once.
    /// </summary>
    void SaveCoins()
    {
        // The integer division runs before the float addition, so any remainder below 250 is
        // dropped. addedCoins is static and, unlike totScore, is not reset in Start, so it
        // accumulates across plays.
        float latestCoin = ControllerScript.getCoins() + instance.score/250;
        totScore += instance.score;
        addedCoins += instance.score / 250;
        ControllerScript.updateCoins(latestCoin);
        instance.score = 0;
    }

    public void InstantiateLevel(int Level)
    {
        Debug.Log(" -------------- Instantiate Level is Called ----------------- ");
        GameObject LevelParent = GameObject.FindGameObjectWithTag("LevelParent");
        // An existing LevelParent means a level is being replaced. Its remaining score is paid
        // out, and Destroy removes the old objects at the end of the frame.
        if (LevelParent)
        {
            Destroy(LevelParent);
            // CURRENT_PLAYING_LEVEL still holds the old level here. With the maximum at 6 and the
            // old level at 7 on the top episode, the maximum becomes 7.
            if (ControllerScript.CURRENT_PLAYING_EPISODE == ControllerScript.getMaximumUnlockEpisode()
                && ControllerScript.CURRENT_PLAYING_LEVEL - 1 == ControllerScript.getMaximumUnlockLevel())
            {
                ControllerScript.setMaximumUnlockLevel(ControllerScript.getMaximumUnlockLevel() + 1);
            }
            Constants.WindCheck = false;
            SaveCoins();
        }

        ControllerScript.CURRENT_PLAYING_LEVEL = Level;
        int currentLevel = ControllerScript.CURRENT_PLAYING_LEVEL;
        // levelsArray is indexed directly by level number, so level 5 reads levelsArray[5].
        if (LevelInstatination.levelsArray[currentLevel].isTimeEnabled)
        {
            totalTimeForThisLevel = LevelInstatination.levelsArray[currentLevel].levelTime;
            timeRemaining = totalTimeForThisLevel;
            HUDManagerScript.instance.isTimeActive = true;
            // The timer starts 2 seconds above the level time, so a 30-second level sets
            // Timer.timer to 32.
            Timer.timer = timeRemaining + 2;
            isTimeLevel = true;
        }
        else
        {
            HUDManagerScript.instance.isTimeActive = false;
            isTimeLevel = false;
        }
        isWindLevel = LevelInstatination.levelsArray[currentLevel].isWind;
        totalHitsForThisLevel = LevelInstatination.levelsArray[currentLevel].remainingHits;
        hitsRemaining = totalHitsForThisLevel;
        targetRemaining = LevelInstatination.levelsArray[currentLevel].targets;
        goalsRemaining = LevelInstatination.levelsArray[currentLevel].goals;
		goalkeeperLevel = LevelInstatination.levelsArray[currentLevel].keeperLevel;
        Goals = 0;
        // A level that requires no goals is a target level. Any goal count makes it a goal level,
        // where targets no longer end the level.
        if (goalsRemaining == 0)
        {
            isGoalLevel = false;
        }
        else
        {
            isGoalLevel = true;
        }
        targetDestroyed = 0;
        // The prefab path is built from the level number, so level 7 loads
        // "Levels/NewLevels/Level7".
        Instantiate(Resources.Load("Levels/NewLevels/Level" + ControllerScript.CURRENT_PLAYING_LEVEL));
        // The HUD calls come after every field is set, because they display these values.
        HUDManagerScript.instance.ShowLevelDescription();
        HUDManagerScript.instance.SetupHudForLevels();
        HUDManagerScript.instance.updateScore();
        HUDManagerScript.instance.updateLevelLabel();
        HUDManagerScript.instance.updateRemainingKicks();
		GoalKeeperLevel.share.setLevel(goalkeeperLevel);
    }

    /// <summary>
    /// Ends the run. Time is frozen with timeScale 0, which Start undoes on the next play. The shot
    /// event is unsubscribed so later shots are not scored, and then the summary menu prefab is
    /// loaded.
    /// </summary>
    void displaySummaryDilog()
    {
        if (GetComponent<AudioSource>() != null)
        {
            GetComponent<AudioSource>().Stop();
        }
        BackgroundMusicController.instance.play();
        Time.timeScale = 0.0f;
        ControllerScript.numberOfTimesGameFinish += 1;
        subscribeToEvent(false);
        Instantiate(Resources.Load("SubMenus/SummaryMenu"));
    }
}
