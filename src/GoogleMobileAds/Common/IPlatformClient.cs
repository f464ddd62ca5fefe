#if UNITY_ANDROID


namespace GoogleMobileAds.Common
{
    using UnityEngine;

    using GoogleMobileAds.Api;

    internal interface IAdListener 
    {
        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();
        
        void FireAdClosed();

        void FireAdLeftApplication();
    }

    internal interface IGoogleMobileAdsBannerClient
    {
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
        
        void LoadAd(AdRequest request);
        
        void ShowBannerView();
        
        void HideBannerView();
        
        void DestroyBannerView();
    }

    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);
        
        void LoadAd(AdRequest request);
        
        bool IsLoaded();
        
        void ShowInterstitial();       
        
        void DestroyInterstitial();
    }
}
#endif
