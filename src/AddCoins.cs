/*
 * Shows the player's coin count from the "UserCoin" preference and starts a "bundle" purchase on
 * request. Update redraws the text each frame from the cached field, so a changed preference
 * appears only after UpdateCoins rereads it.
 */
using UnityEngine;
using UnityEngine.UI;

public class AddCoins : MonoBehaviour {

	int UserCoins;
	public Text TxtCoin2;
	// Use this for initialization
	void Start () {
		try{
		if(Application.internetReachability != NetworkReachability.NotReachable && GameBillingManagerExample.isInited==false){
		GameBillingManagerExample.init();
		}
		}catch(System.Exception){}
		UserCoins = PlayerPrefs.GetInt("UserCoin");
		TxtCoin2.text = UserCoins.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		TxtCoin2.text = UserCoins.ToString();
	}
	public void UpdateCoins()
	{
		UserCoins = PlayerPrefs.GetInt("UserCoin");

		TxtCoin2.text = UserCoins.ToString();

	}
	public void AddCoin()
	{
		try{
		// Buys when billing is ready and shows a toast when offline; otherwise this press only
		// starts billing setup and does not buy anything.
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
}
