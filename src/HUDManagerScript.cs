/*
 * Drives the in-game HUD and the level description and level complete panels, acting as a single
 * scene-wide instance reached through instance. The setup calls SetupHudForLevels and
 * setupHudForMode choose labels, sprites and whether the Timer component runs. SetupHudForLevels
 * also caches the target and goal totals that updateScore and ManageProgressBar later show or
 * divide by. Game state is read from GameManager, GamePlayManager, ControllerScript and
 * LevelInstatination rather than kept here, apart from those totals and isTimeActive. Panels and
 * reward graphics move or scale with iTween, and the oncomplete callbacks named there pause time,
 * reset scales or allow throwing again.
 */
using UnityEngine;

public class HUDManagerScript : MonoBehaviour{
	public UILabel scoreLabel;
	public UILabel teamNameLabel;
	public UILabel levelNumberLabel;
	public UILabel timerOrModeIDLabel;
	public UILabel wind;
	public UILabel TargetScore;
	public GameObject TargetScoreLable;
	public UISprite remainingKicksSprite;
	public UISprite moreGamesSprite;
	public GameObject rewardImage;
	public GameObject LevelUpImage;
	public GameObject WindDirection;

	public UISprite TimeSprite;
	public GameObject[] Stars;
	
	public GameObject Hud;
	
	public UISprite progressFlow;
	/// <summary>
	/// Set by the first Awake and null until then, so callers of instance that run before any Awake
	/// get null.
	/// </summary>
	private static HUDManagerScript mInstance = null;
	public static HUDManagerScript instance
	{
		get
		{
			return mInstance;
		}
	}
	
	
	public void Awake()
	{
		// A second copy destroys its whole GameObject, so only the first registered HUD keeps
		// working.
		if (mInstance == null)
			mInstance = this;
		else
			Destroy (gameObject);
	}
	
	
	// Use this for initialization
	void Start ()
	{
		Hud = GameObject.FindGameObjectWithTag("HUD");
		// Zero scale hides the reward image until playRewardAnimationForScore scales it to 1, and
		// rewardAnimationCompleted sets it back to zero.
		rewardImage.transform.localScale = new Vector3(0f,0f,0f);
		rewardScoreLabel.gameObject.SetActive(false);
		
		// Stars start hidden, and ManageStars turns on the earned ones when a level ends.
		for(int i = 0;i<Stars.Length;i++)
			Stars[i].SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	/// <summary>
	/// Chooses between the timer layout and the shots layout in SetupHudForLevels and
	/// updateRemainingKicks, and the rating rule in ManageStars.
	/// </summary>
	public bool isTimeActive;
	/// <summary>
	/// These totals are filled in by SetupHudForLevels, which must run before updateScore or
	/// ManageProgressBar; until then they are zero.
	/// </summary>
	int totalTargets;
	int totalGoals;
	
	//Inflight Pause Button
	public void pauseButtonClicked(){
		// Acts only while time is running, so a second click while paused does not spawn another
		// pause menu.
		if(Time.timeScale > 0){
			Time.timeScale = 0;
			Instantiate(Resources.Load("SubMenus/PauseMenu"));
		}
	}
	
	
	public void SetupHudForLevels()
	{
		if(isTimeActive){
			// The kicks panel sits two parents above the sprite, and on this path it is
			// deactivated, not destroyed.
			if(remainingKicksSprite.gameObject.activeInHierarchy)
			{
				remainingKicksSprite.parent.parent.gameObject.SetActive(false);
			}
			// Here the Timer is only enabled or disabled, whereas setupHudForMode removes it.
			timerOrModeIDLabel.GetComponent<Timer>().enabled = true;
			TimeSprite.spriteName = "knockout";
		}else{
			timerOrModeIDLabel.text = string.Empty +GameManager.instance.hitsRemaining;
			timerOrModeIDLabel.GetComponent<Timer>().enabled = false;
			TimeSprite.spriteName = "time Arcade";
			// The sprite name is built from the level's shot count, e.g. 5 remaining hits gives
			// "5_hits", so a sprite with that name must exist.
			remainingKicksSprite.spriteName = string.Empty + LevelInstatination.levelsArray[ControllerScript.CURRENT_PLAYING_LEVEL].remainingHits + "_hits";
		}
		// The totals are captured once here, and later changes to targetRemaining or
		// goalsRemaining do not change these totals.
		totalTargets = GameManager.instance.targetRemaining;
		totalGoals = GameManager.instance.goalsRemaining;
		teamNameLabel.text = "Target: ";
	}
	
	public void setupHudForMode(){
		
		if(ControllerScript.GAME_MODE == Constants.GAME_MODE_PLAY_LEVELS){
			TargetScoreLable.SetActive(false);
			// Removing the Timer component stops its countdown for the rest of this HUD's life,
			// and the modes without a clock do the same.
			Destroy(timerOrModeIDLabel.gameObject.GetComponent<Timer>());
			timerOrModeIDLabel.text = "BALLS";
			remainingKicksSprite.spriteName = string.Empty + LevelInstatination.levelsArray[ControllerScript.CURRENT_PLAYING_LEVEL].remainingHits + "_hits";
		}else if(ControllerScript.GAME_MODE == Constants.GAME_MODE_AGAINST_CLOCK){
			// In this mode the shots panel two parents above the sprite is destroyed rather than
			// hidden.
			if (remainingKicksSprite.gameObject){
				Destroy(remainingKicksSprite.parent.parent.gameObject);
			}
		}else if(ControllerScript.GAME_MODE == Constants.GAME_MODE_AGINST_WALL){
			Destroy(timerOrModeIDLabel.gameObject.GetComponent<Timer>());
			timerOrModeIDLabel.text = "Beat Wall";
		}else if(ControllerScript.GAME_MODE == Constants.GAME_MODE_KNOCK_OUT){
			Destroy(timerOrModeIDLabel.gameObject.GetComponent<Timer>());
			// Knock-out mode always shows the one-shot sprite, whatever the level data says.
			remainingKicksSprite.spriteName = "1_hits";
			timerOrModeIDLabel.text = "K.O.";
		}else if(ControllerScript.GAME_MODE == Constants.GAME_MODE_EASY_COINS){
			Destroy(timerOrModeIDLabel.gameObject.GetComponent<Timer>());
			timerOrModeIDLabel.text = "Get Coins";
		}
	}
	
	void ManageProgressBar(bool isGoalLevel){
		if(!isGoalLevel ){
			// The fill runs from 0 to 1 as the fraction done, e.g. 3 of 10 targets destroyed gives
			// 0.3, and the float cast keeps integer division from truncating it to 0.
			progressFlow.fillAmount = ((float)GameManager.instance.targetDestroyed/ totalTargets);
		}else{
			progressFlow.fillAmount = ((float)GameManager.instance.Goals / totalGoals);
		}
	}
	
	
	public  void updateScore(){
		if(scoreLabel != null){
			if(!GameManager.instance.isGoalLevel){
				// Shows progress as the count done over the cached total, e.g. "3 / 10".
				scoreLabel.text = GameManager.instance.targetDestroyed  + " / " + totalTargets;
				teamNameLabel.text = "Targets";
			}else{
				scoreLabel.text = (GameManager.instance.Goals  + " / " + totalGoals);
				teamNameLabel.text = "goal";
			}
		}
		
		updateLevelLabel();
		// The label's English text becomes its localization key, and the language is reloaded so
		// the translated word appears. updateRemainingKicks and ShowLevelDescription repeat this
		// pattern.
		teamNameLabel.GetComponent<UILocalize>().key = teamNameLabel.text;
		Localization.LoadAndSelect(Localization.language);
	}
	
	public UILabel shootOrTimeText;
	public void updateRemainingKicks(){
		if(!isTimeActive){
			shootOrTimeText.text = "Shots";
			// GamePlayManager is used when one exists, otherwise the count comes from GameManager.
			timerOrModeIDLabel.text = (GamePlayManager.instance != null ? GamePlayManager.instance.hitsRemaining : GameManager.instance.hitsRemaining).ToString();
		}else{
			shootOrTimeText.text = "time";
		}
		shootOrTimeText.GetComponent<UILocalize>().key = shootOrTimeText.text;
		Localization.LoadAndSelect(Localization.language);
	}
	
	public void updateLevelLabel(){
		if(levelNumberLabel != null){
			// Shows the score, taken from GamePlayManager when one exists, otherwise from
			// GameManager.
			levelNumberLabel.text = (GamePlayManager.instance != null ? GamePlayManager.instance.score : GameManager.instance.score).ToString();
		}
	}
	
	public void playRewardAnimationForScore(int score){
		string spriteName = "1000Up";
		// Skipped when the cached HUD object is gone, e.g. after Timer destroys the object tagged
		// HUD at time-out.
		if(Hud != null){
			rewardImage.transform.GetChild(0).gameObject.GetComponent<UILabel>().text = score.ToString();
			
			// Child 1 is set to "Good" only for scores 2500, 1500 and 5, and any other score
			// leaves its earlier text.
			if(score == 2500){
				rewardImage.transform.GetChild(1).gameObject.GetComponent<UILabel>().text = "Good";
			}else if(score ==1500){
				rewardImage.transform.GetChild(1).gameObject.GetComponent<UILabel>().text = "Good";
			}else if(score == 5){
				
				rewardImage.transform.GetChild(1).gameObject.GetComponent<UILabel>().text = "Good";
			}
			
			// Grows the image from zero to full size, then rewardAnimationCompleted collapses it
			// and allows throwing again.
			iTween.ScaleTo(rewardImage,iTween.Hash("x", 1, "y",1,"z",1, "Time",1,"oncomplete", "rewardAnimationCompleted","oncompletetarget",this.gameObject));
		}
	}
	

	/*****************
	 * Coins and Stars Panel
	 * 
	 * 
	 * */
	public GameObject LevelCompletePanel;
	public GameObject LevelDescriptionPanel;
	
	public UILabel goalsToMake;
	public UILabel goalsTargets;
	public UILabel secondsShotsLabel;
	public UILabel secondsShots;
	public UILabel levelDescription;
	public UILabel rewardScoreLabel;
	
	public UILabel levelNumber_Complete;
	public UILabel levelNumber_Description;
	
	public UILabel scoreOnComplete ;
	
	public void ShowLevelComplete(){
		// Past level 10, after 4 or more levels played in a row, a user who has not rated sees the
		// rate menu instead of the completion panel, stars and score.
		if(ControllerScript.CURRENT_PLAYING_LEVEL > 10 && ControllerScript.userConstantlyPlayedLevel >= 4){
			Debug.Log("Has user altready rated the app : " + ControllerScript.hasUserRatedApp());
			if(ControllerScript.hasUserRatedApp()){
				ManageStars();
				playAnimation(LevelCompletePanel);

				// The finished level is taken as CURRENT_PLAYING_LEVEL - 1, as in ManageStars.
				levelNumber_Complete.text = (ControllerScript.CURRENT_PLAYING_LEVEL - 1).ToString();
				scoreOnComplete.text = GameManager.instance.score.ToString();
			}else{
				Instantiate(Resources.Load("SubMenus/RateUsMenu"));
			}
		}else{
			ManageStars();
			playAnimation(LevelCompletePanel);

			levelNumber_Complete.text = (ControllerScript.CURRENT_PLAYING_LEVEL - 1).ToString();
			scoreOnComplete.text = GameManager.instance.score.ToString();
		}
	}
	
	/// <summary>
	/// Rates the finished level. starsToenable is an index, so 1 shows two stars and 2 shows three,
	/// and the saved count is starsToenable + 1.
	/// </summary>
	private void ManageStars(){
		
		int starsToenable = 2;
		if(isTimeActive){
			// Integer percent of time left: 15 of 100 seconds gives 15, which is under 21, so two
			// stars show and 2 is saved.
			int timePercentage = ((GameManager.instance.timeRemaining * 100) / GameManager.instance.totalTimeForThisLevel);
		
			if(timePercentage < 21){
				starsToenable = 1;
			}else{
				starsToenable = 2;
			}
		}else{
			//Is Shot Level
			
			int hitsPercentage = ((GameManager.instance.hitsRemaining * 100) / GameManager.instance.totalHitsForThisLevel);
			// Shots follow the same rule with a 35 percent cut: 3 of 10 hits left gives 30 and two
			// stars, while 4 of 10 gives 40 and three stars.
			if(hitsPercentage < 35){
				starsToenable = 1;
			}else{
				starsToenable = 2;
			}
		}
		
		
		 // The saved star count only rises, so a worse replay keeps the stored best.
		 if(ControllerScript.getLevelStars(ControllerScript.CURRENT_PLAYING_LEVEL - 1) < (starsToenable + 1))
			ControllerScript.saveLevelStars((ControllerScript.CURRENT_PLAYING_LEVEL - 1),(starsToenable + 1));
		
		Debug.Log("Stars of level : " + (ControllerScript.CURRENT_PLAYING_LEVEL - 1) + " are : " + (PlayerPrefs.GetInt("Star_OfLevel_" + (ControllerScript.CURRENT_PLAYING_LEVEL - 1))));
		// Covers indexes 0 to starsToenable inclusive, so Stars needs at least starsToenable + 1
		// entries. Each of these stars grows to full scale after a 0.5 second delay.
		for(int i = 0;i <= starsToenable;i++){
			
			Stars[i].SetActive(true);
			iTween.ScaleTo(Stars[i],iTween.Hash("scale",new Vector3(1f,1f,1f),"time",1.2f,"delay",0.5f));
		}
		
		// Hides the star just past the earned ones when one exists, e.g. with 3 stars and
		// starsToenable 1, Stars[2] is turned off.
		if(starsToenable < (Stars.Length - 1)){
			Stars[starsToenable + 1].SetActive(false);
		}
	}
	
	/// <summary>
	/// Zeroes every star's scale so the ScaleTo in ManageStars grows them from nothing.
	/// </summary>
	private void ScaleBack(){
		for(int i = 0;i < Stars.Length;i ++){
			Stars[i].gameObject.transform.localScale = Vector3.zero;
		}
	}
	
	/****
	 * LEVEL DESCRIPTION 
	 * 		Example :
	 * 		GOALS TO MAKE : 7
	 * 		SECONDS : 60
	 * 
	 * */
	public void ShowLevelDescription(){
		// Slides the panel in, and its oncomplete pauses time until StartGameplay resumes it.
		playAnimation(LevelDescriptionPanel);
		
		// Unlike the completion panel, this shows the current level number without subtracting
		// one.
		levelNumber_Description.text = ControllerScript.CURRENT_PLAYING_LEVEL.ToString();
		
		// Four cases: goals or targets as the aim, and seconds or shots as the limit, all read
		// from this level's entry in levelsArray.
		if(GameManager.instance.isGoalLevel){
			if(LevelInstatination.levelsArray[ControllerScript.CURRENT_PLAYING_LEVEL].isTimeEnabled){
				goalsToMake.text = "Goals to Make";
				
				goalsTargets.text = LevelInstatination.levelsArray[ControllerScript.CURRENT_PLAYING_LEVEL].goals.ToString();
				
				secondsShotsLabel.text = "seconds";
				secondsShots.text = LevelInstatination.levelsArray[ControllerScript.CURRENT_PLAYING_LEVEL].levelTime.ToString();
			}else{
				goalsToMake.text = "Goals to Make";
				
				goalsTargets.text = LevelInstatination.levelsArray[ControllerScript.CURRENT_PLAYING_LEVEL].goals.ToString();
				
				secondsShotsLabel.text = "Shots";
				
				secondsShots.text = LevelInstatination.levelsArray[ControllerScript.CURRENT_PLAYING_LEVEL].remainingHits.ToString();
			}
		}else{
			if(LevelInstatination.levelsArray[ControllerScript.CURRENT_PLAYING_LEVEL].isTimeEnabled){
				goalsToMake.text = "Targets to Hit";
				
				goalsTargets.text = LevelInstatination.levelsArray[ControllerScript.CURRENT_PLAYING_LEVEL].targets.ToString();
				secondsShotsLabel.text = "seconds";
				
				secondsShots.text = LevelInstatination.levelsArray[ControllerScript.CURRENT_PLAYING_LEVEL].levelTime.ToString();
			}else{
				goalsToMake.text = "Targets to Hit";
				
				goalsTargets.text = LevelInstatination.levelsArray[ControllerScript.CURRENT_PLAYING_LEVEL].targets.ToString();
				
				secondsShotsLabel.text = "Shots";
				
				secondsShots.text = LevelInstatination.levelsArray[ControllerScript.CURRENT_PLAYING_LEVEL].remainingHits.ToString();
			}
		}
		// Both descriptive labels are localized by using their English text as the key.
		goalsToMake.GetComponent<UILocalize>().key = goalsToMake.text;
		Localization.LoadAndSelect(Localization.language);

		secondsShotsLabel.GetComponent<UILocalize>().key = secondsShotsLabel.text;
		Localization.LoadAndSelect(Localization.language);

		
		// Stars are hidden while the description shows, so stars from the last result do not stay
		// on screen.
		for(int i = 0;i < Stars.Length;i++){
			Stars[i].SetActive(false);
		}
	}
	
	public void StartGameplay(){
		// Time is restored first because the slide-in of the description panel left timeScale at
		// 0.
		Time.timeScale = 1f;
		AnimationCompleted(LevelDescriptionPanel.gameObject);
	}
	
	public void Restart(){
		Time.timeScale = 1f;
		// Steps the level back by one before reloading, matching the - 1 used elsewhere for the
		// finished level.
		ControllerScript.CURRENT_PLAYING_LEVEL--;
		ControllerScript.LoadGamePlayScene();
	}
	
	public void NextLevel(){
		// Above level 100 this does nothing. The played-in-a-row count it raises feeds the rate
		// prompt check in ShowLevelComplete.
		if(ControllerScript.CURRENT_PLAYING_LEVEL <= 100){
			Time.timeScale = 1f;
			ControllerScript.userConstantlyPlayedLevel ++;
			Debug.Log("User Constantly Played Levels  = " + ControllerScript.userConstantlyPlayedLevel);
			ControllerScript.LoadGamePlayScene();
		}
	}
	
	private void pause(){
		Time.timeScale = 0;
	}
	
	private void play(){
		Time.timeScale = 1;
	}
	
	public void playAnimation(GameObject go){
		// Moves the panel to local (0, 70) over 1.5 seconds, then calls pause, which sets
		// timeScale to 0.
		iTween.MoveTo(go,iTween.Hash("x",0f,"y",70f,"Time",1.5f,"islocal",true,"oncomplete","pause","oncompletetarget",this.gameObject));
	}
	
	private void AnimationCompleted(GameObject go){
		// Moves the panel up to local y 950, with no callback.
		iTween.MoveTo(go,iTween.Hash("x",0f,"y",950f,"islocal",true,"Time",1.5f));
	}
	
	public void showReward(){
		// Shows the last score gain with a plus sign, e.g. 50 gives "+50".
		rewardScoreLabel.text = "+" + GameManager.instance.scoreValue.ToString();
		rewardScoreLabel.transform.gameObject.SetActive(true);
		iTween.ScaleTo(rewardScoreLabel.transform.gameObject,iTween.Hash("x", 1, "y",1,"z",1, "Time",1.5f,"oncomplete", "OnRewardAnimCompleted","oncompletetarget",this.gameObject));
	}
	public void OnRewardAnimCompleted(){
		// Collapses and hides the label, so the next showReward grows it from zero.
		rewardScoreLabel.transform.localScale = new Vector3(0f,0f,0f);
		rewardScoreLabel.transform.gameObject.SetActive(false);
	}

	
	private void rewardAnimationCompleted(){
		rewardImage.transform.localScale = new Vector3(0f,0f,0f);
		// Throwing is allowed again only once the reward image animation ends.
		Constants.canthrow = true;
	}
	
	public void playLevelUpAnimation(){
		// Moves the level-up image to local (-25, 244), and revelUpAnimationCompleted then moves
		// it back to y 511.1074.
		iTween.MoveTo(LevelUpImage,iTween.Hash("x",-25f,"y",244f,"Time",1,"islocal",true,"oncomplete","revelUpAnimationCompleted","oncompletetarget",this.gameObject));
	}
	private void revelUpAnimationCompleted(){
		iTween.MoveTo(LevelUpImage,iTween.Hash("x",-25f,"y",511.1074f,"islocal",true,"Time",1));
	}
	
	public void MoreGamesButtonClicked(){
		
	}
	
	
	public void HomeButton(){
		// Starts loading the menu scene in the background.
		Application.LoadLevelAsync("MenuScene");
	}
}
