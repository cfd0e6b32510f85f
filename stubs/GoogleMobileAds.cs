// Stand-in for Google Mobile Ads (AdMob): no ad network; a banner loads while the device is online.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdSize
    {
        SmartBanner
    }

    public enum AdPosition
    {
        Top,
        Bottom
    }

    public enum Gender
    {
        Unknown,
        Male,
        Female
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class BannerView
    {
        public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        /// <summary>
        /// Raises AdLoaded or AdFailedToLoad at once, during the call, based only on
        /// Application.internetReachability; the real SDK loads over the network and raises them
        /// later.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
                AdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "Network Error" });
            else
                AdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void Destroy() => Debug.Log("Banner destroyed");
    }

    public class InterstitialAd
    {
    }

    public class AdRequest
    {
        public class Builder
        {
            public Builder AddTestDevice(string deviceId) => this;
            public Builder AddKeyword(string keyword) => this;
            public Builder SetGender(Gender gender) => this;
            public Builder SetBirthday(DateTime birthday) => this;
            public Builder TagForChildDirectedTreatment(bool tag) => this;
            public Builder AddExtra(string key, string value) => this;
            public AdRequest Build() => new AdRequest();
        }
    }
}
