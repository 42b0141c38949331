using ChartboostSDK;
using UnityEngine;
using Xunit;

// The stand-ins keep static state, which each Scene.Load starts anew: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Given
{
	/// <summary>
	/// Loads a new device from the arguments and runs every Start, as Program.Main does before it
	/// prints its first status line.
	/// </summary>
	public static Scene Started(params string[] args)
	{
		Scene scene = Scene.Load(args);
		scene.Start();
		return scene;
	}
}

public class ShopTests
{
	[Fact]
	public void CoinBarShowsTheSavedBalanceAtStart()
	{
		Assert.Equal("37", Given.Started("UserCoin=37").Script<AddCoins>().TxtCoin2.text);
	}

	[Theory]
	[InlineData("Coin AddCoin")]
	[InlineData("Shop WatchVideo")]
	public void CoinBundleIsAskedOnlyWhenBillingIsReadyAndAnsweredUnpaid(string tap)
	{
		Scene scene = Given.Started("UserCoin=5");
		scene.Tap(tap);
		Assert.Equal("bundle", GameBillingManagerExample.lastPurchase);
		Assert.Equal(5, PlayerPrefs.GetInt("UserCoin"));

		// Offline, the tap shows the toast and billing stays unconnected.
		scene = Given.Started("offline");
		scene.Tap(tap);
		Assert.Equal("Oops! No Internet Connention Found.", AndroidNotificationManager.lastToast);
		Assert.False(GameBillingManagerExample.isInited);

		// Back online, the first tap only connects billing.
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		scene.Tap(tap);
		Assert.True(GameBillingManagerExample.isInited);
		// Scene.Load set lastPurchase to null, so null here shows that this tap asked for no
		// bundle.
		Assert.Null(GameBillingManagerExample.lastPurchase);
	}

	[Fact]
	public void WatchingAVideoEarnsOneCoinAndClosesTheRewardBar()
	{
		Scene scene = Given.Started("UserCoin=3");
		// 3 coins are short of fighter 8's price, so the tap moves the reward bar from 1000 to 0.
		scene.Script<DefaultCharacterSelectionScreen>().Character_8_Click(7);
		Assert.Equal(0f, scene.Object("RewardBar").transform.position.y);

		Rewards rewards = scene.Script<Rewards>();
		// Online, with its zone configured, AdColony plays the video at once and calls
		// OnVideoFinished(true); that adds one coin, so 3 becomes 4, and sends the bar back to
		// 1000.
		rewards.WatchVideo();
		Assert.Equal(rewards.zoneString, AdColony.lastVideoZone);
		Assert.Equal(4, PlayerPrefs.GetInt("UserCoin"));
		Assert.Equal("4", rewards.TxtCoin.text);
		Assert.Equal(1000f, scene.Object("RewardBar").transform.position.y);

		// A skipped or failed video earns nothing.
		AdColony.OnVideoFinished(false);
		Assert.Equal(4, PlayerPrefs.GetInt("UserCoin"));
		Assert.Equal("4", rewards.TxtCoin.text);
	}

	[Fact]
	public void WithoutAVideoTheInterstitialIsAskedForAndNoCoinIsGiven()
	{
		// Offline, no video is available and Chartboost caches nothing, so the interstitial
		// reports none cached and lastVideoZone keeps the null that Load set.
		Given.Started("UserCoin=3", "offline").Script<Rewards>().WatchVideo();
		Assert.Null(AdColony.lastVideoZone);
		Assert.Equal("no interstitial cached at Default", Chartboost.lastResult);
		Assert.Equal(3, PlayerPrefs.GetInt("UserCoin"));
	}

	[Fact]
	public void WatchButtonFollowsTheAvailabilityOfItsOwnZone()
	{
		Rewards rewards = Given.Started().Script<Rewards>();
		// Only news for the bar's own zone switches the button to Watch; the same news for another
		// zone leaves it at NoAds.
		AdColony.OnAdAvailabilityChange(false, rewards.zoneString);
		Assert.Same(rewards.NoAds, rewards.btn_Watch.sprite);
		AdColony.OnAdAvailabilityChange(true, rewards.zoneString);
		Assert.Same(rewards.Watch, rewards.btn_Watch.sprite);
		AdColony.OnAdAvailabilityChange(true, "another zone");
		Assert.Same(rewards.NoAds, rewards.btn_Watch.sprite);
	}

	[Fact]
	public void RewardedViewAddsOneCoinOnlyOnSuccess()
	{
		Scene scene = Given.Started("UserCoin=7");
		// The reward counts only when the first argument is true, so the second call alone adds
		// one coin, from 7 to 8.
		AdColony.OnV4VCResult(false, "coin", 1);
		Assert.Equal(7, PlayerPrefs.GetInt("UserCoin"));
		AdColony.OnV4VCResult(true, "coin", 1);
		Assert.Equal(8, PlayerPrefs.GetInt("UserCoin"));
		Assert.Equal("8", scene.Script<Ads>().TxtCoin.text);
	}

	[Fact]
	public void UnlockAsksBillingForTheTappedFighterAndGrantsNothing()
	{
		Scene scene = Given.Started("UserCoin=0");
		scene.Script<DefaultCharacterSelectionScreen>().Character_9_Click(8);
		scene.Script<Rewards>().Btn_Unlock();
		Assert.Equal("player9", GameBillingManagerExample.lastPurchase);
		Assert.Equal(0, PlayerPrefs.GetInt("Character_9"));
	}

	[Fact]
	public void TakingTheOfferUnlocksFighter7OnceItsAppIsInstalled()
	{
		Scene scene = Given.Started();
		scene.Script<OfferScript>().btn_Bonus();
		Assert.Equal(0f, scene.Object("OfferBar").transform.position.y);
		scene.Script<OfferScript>().CloseOffer();
		Assert.Equal(1000f, scene.Object("OfferBar").transform.position.y);

		scene.Script<OfferScript>().btn_Download();
		// The saved offer, and the package cut out of the store link, are passed to a new start
		// that checks whether that package is installed.
		string offer = "Offer=" + PlayerPrefs.GetInt("Offer");
		string package = Application.lastOpenedURL.Substring("market://details?id=".Length);
		Assert.Equal("Offer=5", offer);

		// getLaunchIntentForPackage answers only for packages given as installed:, so only this
		// start unlocks fighter 7.
		scene = Given.Started(offer, "installed:" + package);
		Assert.Equal(7, PlayerPrefs.GetInt("Character_7"));
		DefaultCharacterSelectionScreen screen = scene.Script<DefaultCharacterSelectionScreen>();
		Assert.Same(screen.Character_7_Unlocked, screen.btn_Character_7.sprite);

		screen = Given.Started(offer).Script<DefaultCharacterSelectionScreen>();
		Assert.Equal(0, PlayerPrefs.GetInt("Character_7"));
		Assert.Same(screen.Character_7_Locked, screen.btn_Character_7.sprite);
	}

	[Fact]
	public void HouseAdCoversTheMenuUntilClosed()
	{
		// Start runs HouseAds last; it switches the menu, the coin bar and the stick off and
		// brings its own bar to y 0.
		Scene scene = Given.Started();
		string[] covered = { "MainMenuScreen(Clone)", "Coin", "CF-Stick-And-4-Buttons" };
		Assert.All(covered, name => Assert.False(scene.Object(name).activeSelf));
		Assert.Equal(0f, scene.Object("HouseAds").transform.position.y);

		AdsITween houseAd = scene.Script<AdsITween>();
		houseAd.btn_Go();
		Assert.StartsWith("market://details?id=", Application.lastOpenedURL);
		houseAd.btn_Close();
		Assert.All(covered, name => Assert.True(scene.Object(name).activeSelf));
		Assert.Equal(1000f, scene.Object("HouseAds").transform.position.y);
	}

	[Fact]
	public void SocialButtonsOpenPagesAndShareTheStoreLink()
	{
		SocialNetwork social = Given.Started().Script<SocialNetwork>();
		social.btn_facebook();
		Assert.StartsWith("https://www.facebook.com/", Application.lastOpenedURL);
		social.btn_google();
		Assert.StartsWith("https://play.google.com/store/apps/developer", Application.lastOpenedURL);

		social.btn_Share();
		var sent = AndroidJavaObject.startedIntent.values;
		Assert.Equal("android.intent.action.SEND", sent["action"]);
		Assert.Equal("text/plain", sent["type"]);
		Assert.Equal("Best Fighting Game", sent["android.intent.extra.SUBJECT"]);
		Assert.StartsWith("https://play.google.com/store/apps/details?id=", (string)sent["android.intent.extra.TEXT"]);
	}
}
