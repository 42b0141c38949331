/*
 * Sets up AdColony, shows the saved coin count and adds one coin for each successful video reward.
 * Start runs ConfigureZoneString before AdColony.Configure, so the ids that method assigns replace
 * the inspector values, and it registers UpdateCurrencyText to receive reward results.
 */
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;
using System;

public class Ads : MonoBehaviour {
	int UserCoins;
	public Text TxtCoin;
	public string appVersion = "1.0";
	public string appId = "YOUR_ADCOLONY_APP_ID";
	public string zoneString = "YOUR_ADCOLONY_DEFAULT_ZONE_ID";
	// Use this for initialization
	void Start () {
		ConfigureZoneString();
		AdColony.Configure(
			appVersion,
			appId,
			zoneString );
		AdColony.OnV4VCResult = UpdateCurrencyText;
		
		UserCoins = PlayerPrefs.GetInt("UserCoin");
		TxtCoin.text = UserCoins.ToString();

			try{
			if(Application.internetReachability != NetworkReachability.NotReachable && GameBillingManagerExample.isInited==false){
			GameBillingManagerExample.init();
			}
			}catch(System.Exception){}
	}

	public void UpdateCurrencyText(bool success, string currencyName, int currencyAwarded)
	{
		if(!success){
			return;
		}
		// Adds exactly one coin per successful reward whatever currencyAwarded holds, then saves
		// the total so AddCoins and later sessions read it.
		UserCoins = UserCoins + 1;
		PlayerPrefs.SetInt("UserCoin",UserCoins);
		TxtCoin.text = UserCoins.ToString();
	}
	public void ConfigureZoneString ()
	{
		appId = "YOUR_ADCOLONY_APP_ID";
		zoneString = "YOUR_ADCOLONY_ZONE_ID";
	}
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Button Presses
	/// </summary>
	#region --BUTTON CALLBACKS--

	public void WatchVideo()
	{
			// WatchVideo plays no ad here; it follows the same billing path as AddCoins.AddCoin.
			try{
			if(GameBillingManagerExample.isInited==true){
			
			GameBillingManagerExample.purchase("bundle");

			}else if(Application.internetReachability == NetworkReachability.NotReachable)
			{
			SA_Singleton<AndroidNotificationManager>.Instance.ShowToastNotification("Oops! No Internet Connention Found.");
			}
			else{
			GameBillingManagerExample.init();
			}
			}catch(System.Exception){}
	}
	#endregion
}
