/*
 * Counts down a level's time limit on its label. When the time runs out, it removes the HUD,
 * pauses and opens the summary menu.
 */
using UnityEngine;


public class Timer : MonoBehaviour
{
	private UILabel time;
	static public float timer = 199;
	// Use this for initialization
	void Start ()
	{
		// With episode 1 the index is the level number itself, and later episodes skip a whole
		// episode's worth of levels each.
		int lvlArrayIndex = ControllerScript.CURRENT_PLAYING_LEVEL + (((ControllerScript.CURRENT_PLAYING_EPISODE - 1) * Constants.TOTAL_NUMBER_OF_LEVELS_PER_EPISODE)); 
		// Two extra seconds are added to the level's time. timer is static, so every Timer shares
		// it.
		timer = LevelInstatination.levelsArray[lvlArrayIndex].levelTime + 2;
		time = gameObject.GetComponent<UILabel>();
		time.text = "20";
	}

    private void Update()
    {
        // Paused time freezes the countdown, and after time-out the pause set below stops the
        // summary menu from being spawned again.
        if (Time.timeScale == 0)
        {
            return;
        }

        timer -= Time.deltaTime;
        if(timer > 0){
            // "F0" rounds to whole seconds, e.g. 12.6 shows "13".
            time.text = timer.ToString("F0");
        }else{
            if(!ControllerScript.isGameEnd){
                Destroy(GameObject.FindGameObjectWithTag("HUD"));
                Time.timeScale = 0;
                Instantiate(Resources.Load("SubMenus/SummaryMenu"));
            }
        }
    }
}
