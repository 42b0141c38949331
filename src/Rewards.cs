/*
 * Drives a reward screen that configures AdColony video ads, switches the watch button's sprite
 * with ad availability, and adds one coin per successful video. The coin count lives in UserCoins,
 * is saved in PlayerPrefs under "UserCoin" and is shown in TxtCoin. Start assigns the AdColony
 * callbacks, finds RewardBar and loads the coins, so it must run before the callbacks or
 * CloseReward can do their work. WatchVideo falls back to a Chartboost interstitial when no
 * AdColony video is ready, and Btn_Unlock buys an item named from SelectedIndex.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Rewards : MonoBehaviour
{
    private int UserCoins;
    public Text TxtCoin;
    public Sprite NoAds;
    public Sprite Watch;
    public Image btn_Watch;
    private GameObject RewardBar;

    public static int SelectedIndex;
    public string appVersion = "1.0";
    public string appId = "YOUR_ADCOLONY_APP_ID";
    public string zoneString = "YOUR_ADCOLONY_ZONE_ID";

    void Start()
    {
        // In-App
        try
        {
            // Billing setup is attempted only when a network is reachable and setup has not
            // already happened; any exception is swallowed so the rest of Start still runs.
            if (Application.internetReachability != NetworkReachability.NotReachable && !GameBillingManagerExample.isInited)
            {
                GameBillingManagerExample.init();
            }
        }
        catch (Exception) { }

        // SelectedIndex is static, so this reset affects every instance and makes the next
        // purchase id "player1".
        SelectedIndex = 1;
        // This call comes before Configure so that the IDs passed are the ones ConfigureZoneString
        // assigns, replacing any inspector values.
        ConfigureZoneString();
        AdColony.Configure(appVersion, appId, zoneString);
        AdColony.OnAdAvailabilityChange = OnAdAvailabilityChange;
        AdColony.OnVideoFinished = FinishedVideo;

        RewardBar = GameObject.Find("RewardBar");
        UserCoins = PlayerPrefs.GetInt("UserCoin");
        btn_Watch.sprite = Watch;
    }

    public void ConfigureZoneString()
    {
        // Replace the Ad Zone below with the one you created on the AdColony site
        appId = "YOUR_ADCOLONY_APP_ID";
        zoneString = "YOUR_ADCOLONY_ZONE_ID";
    }
    /// <summary>
    /// Only availability for this screen's zone shows the Watch sprite; a report for any other zone
    /// switches the button to NoAds.
    /// </summary>
    public void OnAdAvailabilityChange(bool availability, string zoneId)
    {
        // We want to double-check that the advertisement is for this ad zone, and available
        if (availability && zoneId == zoneString)
        {
            btn_Watch.sprite = Watch;
        }
        else
        {
            btn_Watch.sprite = NoAds;
        }
    }
    public void WatchVideo()
    {
        if (AdColony.IsVideoAvailable(zoneString))
        {
            AdColony.ShowVideoAd(zoneString);
        }
        else
        {
            // The interstitial is cached and shown in the same step, and nothing in this class
            // adds a coin for it.
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default); 
        }
    }

    public void Btn_Unlock()
    {

        try
        {
            // Buys "player" plus SelectedIndex when billing is ready, shows a toast when offline,
            // and otherwise retries billing setup.
            if (GameBillingManagerExample.isInited)
            {
                GameBillingManagerExample.purchase("player" + SelectedIndex);
            }
            else if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                SA_Singleton<AndroidNotificationManager>.Instance.ShowToastNotification("Oops! No Internet Connention Found.");
            }
            else
            {
                GameBillingManagerExample.init();
            }

        }
        catch (Exception) { }
    }

    /// <summary>
    /// A successful video raises the coins by one, so 4 becomes 5, which is saved and shown; the
    /// bar is moved to y 1000 whatever the result.
    /// </summary>
    public void FinishedVideo(bool success)
    {
        if (success)
        {
            UserCoins = UserCoins + 1;
            PlayerPrefs.SetInt("UserCoin", UserCoins);
            TxtCoin.text = UserCoins.ToString();
        }
        iTween.MoveTo(RewardBar, iTween.Hash("y", 1000f, "easeType", "easeInOutExpo", "loopType", "none", "delay", 0f));
        AdColony.OnAdAvailabilityChange = OnAdAvailabilityChange;
    }

    /// <summary>
    /// One coin is added regardless of currencyAwarded, so an award of 10 still yields +1.
    /// </summary>
    public void UpdateCurrencyText(bool success, string currencyName, int currencyAwarded)
    {
        if (success)
        {
            UserCoins = UserCoins + 1;
            PlayerPrefs.SetInt("UserCoin", UserCoins);
            TxtCoin.text = UserCoins.ToString();
        }
        iTween.MoveTo(RewardBar, iTween.Hash("y", 1000f, "easeType", "easeInOutExpo", "loopType", "none", "delay", 0f));
        AdColony.OnAdAvailabilityChange = OnAdAvailabilityChange;
    }
    public void CloseReward()
    {
        try
        {
            iTween.MoveTo(RewardBar, iTween.Hash("y", 1000f, "easeType", "easeInOutExpo", "loopType", "none", "delay", .1f));
        }
        catch (Exception) { }

        AdColony.OnAdAvailabilityChange = OnAdAvailabilityChange;

    }

    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
        }
    }
    /// <summary>
    /// Reloads the count from PlayerPrefs, discarding the in-memory value, so a value saved since
    /// Start is picked up.
    /// </summary>
    public void UpdateCoinText()
    {
        UserCoins = PlayerPrefs.GetInt("UserCoin");
        TxtCoin.text = UserCoins.ToString();
    }
}
