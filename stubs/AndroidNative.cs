// Stand-in for the Android billing and notification plug-in. The store always answers "not paid":
// nothing is granted and no saved value changes.
using System;

public class GameBillingManagerExample
{
	public static bool isInited;
	// The product of the last purchase asked.
	public static string lastPurchase;

	public static void init()
	{
		isInited = true;
		Console.WriteLine("Billing: connected to the store");
	}

	public static void purchase(string productId)
	{
		lastPurchase = productId;
		Console.WriteLine("Billing: purchase of " + productId + " asked; the store answers: not paid");
	}

	// The plug-in starts anew with the app.
	public static void Reset()
	{
		isInited = false;
		lastPurchase = null;
	}
}

public class SA_Singleton<T> where T : new()
{
	static T instance;

	public static T Instance
	{
		get
		{
			if (instance == null) instance = new T();
			return instance;
		}
	}
}

public class AndroidNotificationManager
{
	public static string lastToast;

	public void ShowToastNotification(string text)
	{
		lastToast = text;
		Console.WriteLine("Toast: " + text);
	}
}
