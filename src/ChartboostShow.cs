/*
 * Requests a Chartboost interstitial ad at the default location once, when this component starts.
 */
using UnityEngine;

public class chartboostshow : MonoBehaviour
{
    public static int instance1 = 0;

    void Awake ()
	{
	}


    void Start()
    {        
        // Unity calls Start once, before this component's first Update.
        showChartboost();
    }


    private void showChartboost()
    {
        ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
    }
}
