/*
 * Slides the object named OfferBar between y 0 and y 1000 with iTween, and stores an Offer
 * preference before opening a store page.
 */
using System;
using UnityEngine;

public class OfferScript : MonoBehaviour
{
	GameObject OfferBar;

	// Use this for initialization
	void Start()
	{
		OfferBar = GameObject.Find("OfferBar");
	
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}


	public void btn_Download()
	{
		PlayerPrefs.SetInt ("Offer", 5);
		Application.OpenURL("market://details?id=com.example.BallDashNew");

	}

	public void CloseOffer()
	{
		try
		{
			// Exceptions from the tween, such as a missing OfferBar, are caught and ignored.
			iTween.MoveTo(OfferBar, iTween.Hash("y", 1000f, "easeType", "easeInOutExpo", "loopType", "none", "delay", .1f));
		}
		catch (Exception)
		{
			
		}
	}

	public void btn_Bonus()
	{
		iTween.MoveTo(OfferBar, iTween.Hash("y", 0, "easeType", "easeInOutExpo", "loopType", "none", "delay", .3f));
	}

}
