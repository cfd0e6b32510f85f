/*
 * Holds the star objects and score label; Awake publishes the static instance.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour
{
    public static LevelComplete instance;
    public GameObject[] stars;
    public UILabel score;

    void Awake()
    {
        instance = this;
    }
}
