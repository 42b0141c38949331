/*
 * Slides a house-ad panel into view and hides the main menu, coin bar and touch controls while it
 * is shown; closing slides it away and turns them back on.
 */
using UnityEngine;

public class AdsITween : MonoBehaviour {
	private GameObject IntoScript;
	public GameObject TouchControls;
	public GameObject CoinBar;
	public GameObject HouseAds;
	// Use this for initialization
	void Start () {
	// Setup runs only on the object named HouseAds, and the menu is found by its instantiated
	// clone name.
	if(gameObject.name == "HouseAds")
	{
	IntoScript = GameObject.Find("MainMenuScreen(Clone)").gameObject;
	CoinBar = GameObject.Find("Coin").gameObject;
			TouchControls.SetActive (false);
			IntoScript.SetActive (false);
			CoinBar.SetActive (false);
	iTween.MoveTo(HouseAds,iTween.Hash("y",0f,"time",1f,"easeType","spring","loopType","none","delay",.2));
	}
	}
	
	public void btn_Go()
	{
		Application.OpenURL ("market://details?id=com.seldedex.DeadlyShooterWater");
	}
	public void btn_Close()
	{
	iTween.MoveTo(HouseAds,iTween.Hash("y",1000f,"time",0.5f,"easeType","linear","loopType","none","delay",0));
			TouchControls.SetActive (true);
			IntoScript.SetActive (true);
			CoinBar.SetActive (true);
	}
}
