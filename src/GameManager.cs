/*
 * Awake publishes the static instance; GenrateNewBike reactivates the bike and moves it to this
 * object's local position.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager instance;

    void Awake()
    {
        instance = this;
    }

    public void GenrateNewBike()
    {
        BikeController.instance.gameObject.SetActive(true);
        BikeController.instance.transform.localPosition = transform.localPosition;
    }
}
