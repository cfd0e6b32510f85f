using UnityEngine;

public static class DataManager
{
    // Level i+1's button is locked above the reached level; the video badge is on the level after it.
    public static void OnStart(int reachedLevelNumber)
    {
        for (int i = 0; i < UIManager.instance.Levels.Length; i++)
        {
            LevelEditor level = UIManager.instance.Levels[i].GetComponent<LevelEditor>();
            level.levelLock.SetActive(i + 1 > reachedLevelNumber);
            level.UnlockLevel.SetActive(i + 1 == reachedLevelNumber + 1);
        }
    }

    // Keeps the best stars of the level; returns the level reached next.
    public static int OnLevelComplete(int reachedLevelNumber, string levelName, int stars)
    {
        int level = int.Parse(levelName.Substring(5));
        if (stars > PlayerPrefs.GetInt(levelName))
            PlayerPrefs.SetInt(levelName, stars);
        if (level < reachedLevelNumber)
            return reachedLevelNumber;
        PlayerPrefs.SetInt("LevelCompleted", level);
        return level + 1;
    }
}
