/*
 * A MonoBehaviour exposing static achievement checks for targets, score, level, item unlocks and
 * coins; every method here, Start and Update included, has an empty body, so calling any of them
 * changes nothing.
 */
using UnityEngine;

public class AchievmentHandlingManager : MonoBehaviour
{
    public AchievmentHandlingManager()
    {
    }

    // Use this for initialization
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
        
    }

    public static void isTargetAchievementUnlock()
    {
    }

    public static void isScoreAchievementUnlock(long score)
    {
    }

    public static void isLevelAchievementUnlock()
    {
    }

    public static void isUnlockItemAchievementUnlock(string value)
    {
    }

    public static void isCoinsAchievementUlock(int coins)
    {
    }

   
}
