/*
 * Runs a character-selection screen that combines a fixed roster of ten buttons, whose unlock
 * state and coin balance are stored in PlayerPrefs, with the inherited grid-cursor selection
 * driven by input and network role. Start re-enables UI bars, grants some characters, sets the AI
 * difficulty once by coin count and repaints the buttons. Each Character_N_Click then buys,
 * selects or refuses a character and updates the big preview, title and Start button. Cursor moves
 * wrap a grid index by row and column and pass it through MoveCursor to SetHoverIndex, which moves
 * names, portraits and HUD markers; UpdateHud sets the HUD animator flags.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using ChartboostSDK;
#pragma warning disable 618, 612
public class DefaultCharacterSelectionScreen : CharacterSelectionScreen {

	/// <summary>
	/// Start overwrites any inspector value with the scene object found by name, so this ends up
	/// null if no such object exists.
	/// </summary>
	public GameObject AlertBar;
    public Button btn_Start;
    public Image Character_Big;
    /// <summary>
    /// Shown in the big preview for the two entries with no playable character (clicks 11 and 12).
    /// </summary>
    public Sprite Character_Big_Unknown;
    /// <summary>
    /// Shown in the big preview when a character is locked and the coin balance cannot pay for it.
    /// </summary>
    public Sprite Character_Big_Locked;

    /// <summary>
    /// Buttons 1 to 3 have no locked sprite because Characterbtn always paints them unlocked.
    /// </summary>
    public Image btn_Character_1;
    public Sprite Character_1_Unlocked;
    public Sprite Character_1_Selected;
    public Sprite Character_1_Big;

    public Image btn_Character_2;
    public Sprite Character_2_Unlocked;
    public Sprite Character_2_Selected;
    public Sprite Character_2_Big;

    public Image btn_Character_3;
    public Sprite Character_3_Unlocked;
    public Sprite Character_3_Selected;
    public Sprite Character_3_Big;

    public Image btn_Character_4;
    /// <summary>
    /// Buttons 4 to 10 each have a locked, unlocked and selected sprite, chosen from the
    /// PlayerPrefs key Character_N: a value above 0 means unlocked.
    /// </summary>
    public Sprite Character_4_Locked;
    public Sprite Character_4_Unlocked;
    public Sprite Character_4_Selected;
    public Sprite Character_4_Big;

    public Image btn_Character_5;
    public Sprite Character_5_Locked;
    public Sprite Character_5_Unlocked;
    public Sprite Character_5_Selected;
    public Sprite Character_5_Big;

    public Image btn_Character_6;
    public Sprite Character_6_Locked;
    public Sprite Character_6_Unlocked;
    public Sprite Character_6_Selected;
    public Sprite Character_6_Big;

    public Image btn_Character_7;
    public Sprite Character_7_Locked;
    public Sprite Character_7_Unlocked;
    public Sprite Character_7_Selected;
    public Sprite Character_7_Big;

    public Image btn_Character_8;
    public Sprite Character_8_Locked;
    public Sprite Character_8_Unlocked;
    public Sprite Character_8_Selected;
    public Sprite Character_8_Big;

    public Image btn_Character_9;
    public Sprite Character_9_Locked;
    public Sprite Character_9_Unlocked;
    public Sprite Character_9_Selected;
    public Sprite Character_9_Big;

    public Image btn_Character_10;
    public Sprite Character_10_Locked;
    public Sprite Character_10_Unlocked;
    public Sprite Character_10_Selected;
    public Sprite Character_10_Big;

    public Sprite Character_11_Selected;	
	public Text CharacterTitle;

    /// <summary>
    /// These three are not inspector fields; Start looks them up by scene name, and click handlers
    /// that move RewardBar assume the lookup succeeded.
    /// </summary>
    GameObject RewardBar;
    GameObject OfferBar;
    GameObject BonusButton;
    /// <summary>
    /// Read from the PlayerPrefs key Offer in Start; a value above 3 is one of the two conditions
    /// for granting character 7.
    /// </summary>
    int Offer = 0;

    bool IsOfferClicked = false;

	public AudioClip moveCursorSound;
	public AudioClip onLoadSound;
	public AudioClip music;
	public bool stopPreviousSoundEffectsOnLoad;
	public Text namePlayer1;
	public Text namePlayer2;
	public Image portraitPlayer1;
	public Image portraitPlayer2;
	/// <summary>
	/// Grid slot images indexed like GetSelectableCharacters(); OnShow fills them and SetHoverIndex
	/// places HUD markers on them.
	/// </summary>
	public Image[] characters;
	public Animator hudPlayer1;
	public Animator hudPlayer2;
	public Animator hudBothPlayers;
	public Sprite noCharacterSprite;
	/// <summary>
	/// Delay in seconds applied to both the music and the on-load sound in OnShow.
	/// </summary>
	public float delayBeforePlayingMusic = 0.1f;
	/// <summary>
	/// Grid width used by every cursor move; a value of 0 or less makes numberOfRows 0 and disables
	/// all cursor movement.
	/// </summary>
	public int charactersPerRow = 4;

    public void Start()
    {
        // Repaints the buttons first so locked and unlocked sprites are correct before any later
        // step can throw and end the try block early.
        Characterbtn();
        AlertBar = GameObject.Find("AlertBar");
        RewardBar = GameObject.Find("RewardBar");
        OfferBar = GameObject.Find("OfferBar");
        BonusButton = GameObject.Find("Bonus");

        // Turning an object off and straight back on makes Unity run OnDisable and then OnEnable
        // on its components, which re-initialises each bar without changing its final state.
        if (RewardBar != null)
        {
            RewardBar.SetActive(false);
            RewardBar.SetActive(true);
        }
        if (OfferBar != null)
        {
            OfferBar.SetActive(false);
            OfferBar.SetActive(true);
        }
        // The alert bar starts hidden and is only shown by the click handlers for entries 11 and
        // 12.
        if (AlertBar != null)
        {
            AlertBar.SetActive(false);
        }
        if (BonusButton != null)
        {
            BonusButton.SetActive(false);
            BonusButton.SetActive(true);
            // Slides the bonus button to the origin after half a second; StartGame later moves it
            // away again.
            iTween.MoveTo(BonusButton, iTween.Hash("y", 0f, "x", 0, "easeType", "easeInOutExpo", "loopType", "none", "delay", .5f));

        }
        GameObject coin = GameObject.Find("Coin");
        if (coin != null)
        {
            coin.SetActive(false);
            coin.SetActive(true);
            coin.transform.position = new Vector3(0, 0, 0);
        }

        // This lookup sits outside the try block, so the named controller object must exist or
        // Start stops here with an exception; touch input is switched off while this screen is up.
        GameObject ConReference = GameObject.Find("CF-Stick-And-4-Buttons").gameObject;
        ConReference.GetComponent<TouchController>().enabled = false;

        // Any stored value below 4, including the default 0 for a missing key, becomes 5, so after
        // Start characters 4 to 6 always count as unlocked and their purchase branch is never
        // reached.
        if (PlayerPrefs.GetInt("Character_4") < 4)
        {
            PlayerPrefs.SetInt("Character_4", 5);
        }
        if (PlayerPrefs.GetInt("Character_5") < 4)
        {
            PlayerPrefs.SetInt("Character_5", 5);
        }
        if (PlayerPrefs.GetInt("Character_6") < 4)
        {
            PlayerPrefs.SetInt("Character_6", 5);
        }

        // Any exception from here on, for example from IsAppInstalled or a missing button image,
        // is swallowed and skips the remaining unlock sprites, the difficulty setup and the ad
        // setting.
        try {
        Offer = PlayerPrefs.GetInt("Offer");
            // Character 7 is granted only when the stored Offer is above 3 and the package lookup
            // finds a launch intent; the short-circuit means the Android query is skipped when
            // Offer is 3 or less.
            if (Offer > 3 && IsAppInstalled())
            {
                PlayerPrefs.SetInt("Character_7", 7);
                btn_Character_7.sprite = Character_7_Unlocked;
            }

        if (PlayerPrefs.GetInt("Character_4") > 0)
		{
			btn_Character_4.sprite = Character_4_Unlocked;
		}
        if (PlayerPrefs.GetInt("Character_5") > 0)
		{
			btn_Character_5.sprite = Character_5_Unlocked;
		}
        if (PlayerPrefs.GetInt("Character_6") > 0)
		{
			btn_Character_6.sprite = Character_6_Unlocked;
		}
        if (PlayerPrefs.GetInt("Character_7") > 0)
		{
			btn_Character_7.sprite = Character_7_Unlocked;
		}
        if (PlayerPrefs.GetInt("Character_8") > 0)
		{
			btn_Character_8.sprite = Character_8_Unlocked;
		}
        if (PlayerPrefs.GetInt("Character_9") > 0)
		{
			btn_Character_9.sprite = Character_9_Unlocked;
		}
        if (PlayerPrefs.GetInt("Character_10") > 0)
		{
			btn_Character_10.sprite = Character_10_Unlocked;
		}

        // The difficulty is set once per tier from the coin balance: 21 to 49 gives Hard, 50 or
        // more gives VeryHard, and 20 or fewer gives Easy. Each tier writes 10 to its own flag, so
        // it fires again only if that flag is below 5. For example, 30 coins with HardAI 0 sets
        // Hard and HardAI 10, and a later Start with 30 coins changes nothing.
        int coins = PlayerPrefs.GetInt("UserCoin");
        int hard = PlayerPrefs.GetInt("HardAI");
        int veryhard = PlayerPrefs.GetInt("VeryHardAI");
        int easy = PlayerPrefs.GetInt("EasyAI");

        if (coins > 20 && coins < 50)
        {
                if (hard < 5) {
                UFE.SetAIDifficulty(AIDifficultyLevel.Hard);
                PlayerPrefs.SetInt("HardAI", 10);
            }
        }
        else if (coins > 49)
        {
                if (veryhard < 5) {

                UFE.SetAIDifficulty(AIDifficultyLevel.VeryHard);
                PlayerPrefs.SetInt("VeryHardAI", 10);
            }
        }
        else
            {
                if (easy < 5)
                {
                    UFE.SetAIDifficulty(AIDifficultyLevel.Easy);
                    PlayerPrefs.SetInt("EasyAI", 10);
                }
            }

            // Asks the Chartboost SDK to cache ads automatically; this is skipped if an earlier
            // line in the try block threw.
            Chartboost.setAutoCacheAds(true);
        }
        catch (System.Exception) { }
    }
	/// <summary>
	/// Rounds up so a partly filled last row still counts. For example, 10 characters with 4 per
	/// row gives 10 / 4 = 2 with remainder 2, so 3 rows.
	/// </summary>
	public int numberOfRows {
		get {
			int totalCharacters = GetSelectableCharacters().Length;
			int rows = 0;
			if (charactersPerRow > 0) {
				rows = totalCharacters / charactersPerRow;
				if (totalCharacters % charactersPerRow != 0) rows++;
			}
			return rows;
		}
	}

	/// <summary>
	/// Offline, player 1 moves until a character is picked, then player 2 moves unless in story
	/// mode, where only player 1 picks. Online, only the local player's cursor moves, and only
	/// while that player has not picked. The Left, Right and Up variants below follow the same
	/// dispatch.
	/// </summary>
	public virtual void MoveCursorDown() {
		if (Network.peerType == NetworkPeerType.Disconnected) {
			if (UFE.config.player1Character == null) {
				MoveCursorDown(1);
			}
			else if (UFE.config.player2Character == null && UFE.gameMode != GameMode.StoryMode) {
				MoveCursorDown(2);
			}
		}
		else {
			int localPlayer = UFE.GetLocalPlayer();
			if (localPlayer == 1 && UFE.config.player1Character == null) {
				MoveCursorDown(1);
			}
			else if (localPlayer == 2 && UFE.config.player2Character == null) {
				MoveCursorDown(2);
			}
		}
	}

	public virtual void MoveCursorDown(int player) {
	    // Moves are ignored once this player has a character; the && groups bind tighter than ||,
	    // so each player is checked only against its own selection.
	    if (player == 1 && UFE.config.player1Character == null || player == 2 && UFE.config.player2Character == null)
	    {
	        if (charactersPerRow > 0 && numberOfRows > 0) {
	            int index = GetHoverIndex(player);
	            int currentRow = index / charactersPerRow;
	            int currentCol = index % charactersPerRow;

	            // Wraps vertically within the same column. For example, 3 rows, 4 per row and
	            // index 9 gives row 2, column 1; the next row is (2 + 1) % 3 = 0, so the new index
	            // is 1. On a short last row the computed index can point past the last character.
	            currentRow = (currentRow + 1) % numberOfRows;

	            MoveCursor(player, currentRow * charactersPerRow + currentCol);
	        }
	    }
	}

	public virtual void MoveCursorLeft() {
		if (Network.peerType == NetworkPeerType.Disconnected) {
			if (UFE.config.player1Character == null) {
				MoveCursorLeft(1);
			}
			else if (UFE.config.player2Character == null && UFE.gameMode != GameMode.StoryMode) {
				MoveCursorLeft(2);
			}
		}
		else {
			int localPlayer = UFE.GetLocalPlayer();
			if (localPlayer == 1 && UFE.config.player1Character == null) {
				MoveCursorLeft(1);
			}
			else if (localPlayer == 2 && UFE.config.player2Character == null) {
				MoveCursorLeft(2);
			}
		}
	}

	public virtual void MoveCursorLeft(int player) {
	    if (player == 1 && UFE.config.player1Character == null || player == 2 && UFE.config.player2Character == null)
	    {
	        if (charactersPerRow > 0) {
	            int index = GetHoverIndex(player);
	            int currentRow = index / charactersPerRow;
	            int currentCol = index % charactersPerRow;

	            // Adding charactersPerRow before subtracting keeps the modulo non-negative, so
	            // column 0 with 4 per row wraps to (0 + 4 - 1) % 4 = 3 on the same row.
	            currentCol = (currentCol + charactersPerRow - 1) % charactersPerRow;

	            MoveCursor(player, currentRow * charactersPerRow + currentCol);
	        }
	    }
	}

	public virtual void MoveCursorRight() {
		if (Network.peerType == NetworkPeerType.Disconnected) {
			if (UFE.config.player1Character == null) {
				MoveCursorRight(1);
			}
			else if (UFE.config.player2Character == null && UFE.gameMode != GameMode.StoryMode) {
				MoveCursorRight(2);
			}
		}
		else {
			int localPlayer = UFE.GetLocalPlayer();
			if (localPlayer == 1 && UFE.config.player1Character == null) {
				MoveCursorRight(1);
			}
			else if (localPlayer == 2 && UFE.config.player2Character == null) {
				MoveCursorRight(2);
			}
		}
	}

	public virtual void MoveCursorRight(int player) {
	    if (player == 1 && UFE.config.player1Character == null || player == 2 && UFE.config.player2Character == null)
	    {
	        if (charactersPerRow > 0) {
	            int index = GetHoverIndex(player);
	            int currentRow = index / charactersPerRow;
	            int currentCol = index % charactersPerRow;

	            // Wraps to column 0 of the same row after the last column. For example, with 4 per
	            // row, index 7 (row 1, column 3) becomes row 1, column 0, which is index 4.
	            currentCol = (currentCol + 1) % charactersPerRow;

	            MoveCursor(player, currentRow * charactersPerRow + currentCol);
	        }
	    }
	}

	public virtual void MoveCursorUp() {
		if (Network.peerType == NetworkPeerType.Disconnected) {
			if (UFE.config.player1Character == null) {
				MoveCursorUp(1);
			}
			else if (UFE.config.player2Character == null && UFE.gameMode != GameMode.StoryMode) {
				MoveCursorUp(2);
			}
		}
		else {
			int localPlayer = UFE.GetLocalPlayer();
			if (localPlayer == 1 && UFE.config.player1Character == null) {
				MoveCursorUp(1);
			}
			else if (localPlayer == 2 && UFE.config.player2Character == null) {
				MoveCursorUp(2);
			}
		}
	}

	public virtual void MoveCursorUp(int player) {
	    if (player == 1 && UFE.config.player1Character == null || player == 2 && UFE.config.player2Character == null)
	    {
	        if (charactersPerRow > 0 && numberOfRows > 0) {
	            int index = GetHoverIndex(player);
	            int currentRow = index / charactersPerRow;
	            int currentCol = index % charactersPerRow;

	            // Adding numberOfRows before subtracting wraps row 0 to the last row. With 3 rows,
	            // row 0 becomes (0 + 3 - 1) % 3 = 2.
	            currentRow = (currentRow + numberOfRows - 1) % numberOfRows;

	            MoveCursor(player, currentRow * charactersPerRow + currentCol);
	        }
	    }
	}

	/// <summary>
	/// The try block is empty, so the only effect is the base fixed update.
	/// </summary>
	public override void DoFixedUpdate() {
		try {



		}
		catch (System.Exception) { }


        base.DoFixedUpdate();
	}

	/// <summary>
	/// Selects the given roster index through the inherited selection method and plays the select
	/// sound, without the unlock or coin checks the click handlers apply.
	/// </summary>
	public void SelectPlayer(int index) {
		PlayerSelectMethod(index);
		UFE.PlaySound(selectSound);
	}

    /// <summary>
    /// Uses Android JNI to get the current activity's PackageManager and asks it for a launch
    /// intent for one fixed package. A thrown lookup or a null intent both count as not installed.
    /// </summary>
    bool IsAppInstalled()
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject packageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager");

        AndroidJavaObject launchIntent = null;
        try
        {
            launchIntent = packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", "com.example.BallDashNew");
        }
        catch (System.Exception)
        {
            return false;
        }
        if (launchIntent == null)
            return false;
        return true;
    }



    public void Character_1_Click(int index)
    {
        // The same preamble appears in every handler: record the chosen entry, then reset all
        // button sprites so only the clicked one is painted as selected below.
        Rewards.SelectedIndex = 1;

        Characterbtn();
        PlayerSelectMethod(index);

        UFE.PlaySound(selectSound);

        Character_Big.sprite = Character_1_Big;
        btn_Character_1.sprite = Character_1_Selected;

        CharacterTitle.text = "Antman";
// Characters 1 to 3 are always playable, so selection happens right away and Start is enabled.
btn_Start.interactable = true;

    }

    public void Character_2_Click(int index)
    {
        Rewards.SelectedIndex = 2;

        Characterbtn();
        PlayerSelectMethod(index);

        UFE.PlaySound(selectSound);


        Character_Big.sprite = Character_2_Big;
        btn_Character_2.sprite = Character_2_Selected;

        CharacterTitle.text = "Natalia";

btn_Start.interactable = true;


}

    public void Character_3_Click(int index)
    {
        Rewards.SelectedIndex = 3;

        Characterbtn();
        PlayerSelectMethod(index);

        UFE.PlaySound(selectSound);

        Character_Big.sprite = Character_3_Big;
        btn_Character_3.sprite = Character_3_Selected;
        CharacterTitle.text = "Jack";
btn_Start.interactable = true;

    }

    public void Character_4_Click(int index)
    {
        Rewards.SelectedIndex = 4;

        Characterbtn();
        // Start is enabled before the lock check; only the locked branch below turns it off again.
        btn_Start.interactable = true;
        int Character_4 = PlayerPrefs.GetInt("Character_4");

        CharacterTitle.text = "Sonia";

        int coin = PlayerPrefs.GetInt("UserCoin");
        // coin > 9 means the balance covers the price of 10. For example, 25 coins buys the
        // character, leaving 15 stored in UserCoin. Buying does not call PlayerSelectMethod, so
        // the character is only selected on a later click, which takes the owned branch.
        if (Character_4 < 1 && coin > 9)
        {
            PlayerPrefs.SetInt("Character_4", 4);
            coin = coin - 10;
            PlayerPrefs.SetInt("UserCoin", coin);

             Character_Big.sprite = Character_4_Big;
            btn_Character_4.sprite = Character_4_Selected;

            // Tells the reward bar to refresh its displayed balance after the deduction is stored.
            RewardBar.SendMessage("UpdateCoinText");
        }
        else if (Character_4 > 0)
        {
            PlayerSelectMethod(index);

            UFE.PlaySound(selectSound);
             Character_Big.sprite = Character_4_Big;
            btn_Character_4.sprite = Character_4_Selected;

        }else {
            // Not owned and not affordable: the preview shows the locked sprite, the reward bar
            // slides in, and Start is disabled so the player cannot start with this entry.
            Character_Big.sprite = Character_Big_Locked;
            btn_Character_4.sprite = Character_4_Selected;

            iTween.MoveTo(RewardBar, iTween.Hash("y", 0f, "easeType", "easeInOutExpo", "loopType", "none", "delay", .1f));
        btn_Start.interactable = false;
}
    }

    public void Character_5_Click(int index)
    {
        Rewards.SelectedIndex = 5;

        Characterbtn();
        CharacterTitle.text = "Lui";
        int Character_5 = PlayerPrefs.GetInt("Character_5");
btn_Start.interactable = true;

int coin = PlayerPrefs.GetInt("UserCoin");
        // Price 20: buying needs at least 20 coins. Because Start already raised Character_5 to at
        // least 4, this branch only runs if the key drops below 1 after Start.
        if (Character_5 < 1 && coin > 19)
        {
            PlayerPrefs.SetInt("Character_5", 5);
            coin = coin - 20;
            PlayerPrefs.SetInt("UserCoin", coin);

            Character_Big.sprite = Character_5_Big;
            btn_Character_5.sprite = Character_5_Selected;

            RewardBar.SendMessage("UpdateCoinText");
        }
        else if (Character_5 > 0)
        {
            PlayerSelectMethod(index);

            UFE.PlaySound(selectSound);
            Character_Big.sprite = Character_5_Big;
            btn_Character_5.sprite = Character_5_Selected;

        }
        else
        {
            btn_Start.interactable = false;


            Character_Big.sprite = Character_Big_Locked;
            btn_Character_5.sprite = Character_5_Selected;

            iTween.MoveTo(RewardBar, iTween.Hash("y", 0f, "easeType", "easeInOutExpo", "loopType", "none", "delay", .1f));
        }


    }

    public void Character_6_Click(int index)
    {
        Rewards.SelectedIndex = 6;

        Characterbtn();
        CharacterTitle.text = "C.Women";
      int Character_6 = PlayerPrefs.GetInt("Character_6");
btn_Start.interactable = true;

        int coin = PlayerPrefs.GetInt("UserCoin");
        // Price 40: coin > 39 means at least 40. The three branches mirror Character_4_Click.
        if (Character_6 < 1 && coin > 39)
        {
            PlayerPrefs.SetInt("Character_6", 6);
            coin = coin - 40;
            PlayerPrefs.SetInt("UserCoin", coin);

            Character_Big.sprite = Character_6_Big;
            btn_Character_6.sprite = Character_6_Selected;

            RewardBar.SendMessage("UpdateCoinText");
        }
        else if (Character_6 > 0)
        {
            PlayerSelectMethod(index);

            UFE.PlaySound(selectSound);
            Character_Big.sprite = Character_6_Big;
            btn_Character_6.sprite = Character_6_Selected;

        }
        else
        {
            btn_Start.interactable = false;
            Character_Big.sprite = Character_Big_Locked;
            btn_Character_6.sprite = Character_6_Selected;

            iTween.MoveTo(RewardBar, iTween.Hash("y", 0f, "easeType", "easeInOutExpo", "loopType", "none", "delay", .1f));
        }

    }

    public void Character_7_Click(int index)
    {
        Rewards.SelectedIndex = 7;

        Characterbtn();
        CharacterTitle.text = "J.Jax";
        int Character_7 = PlayerPrefs.GetInt("Character_7");
        int coin = PlayerPrefs.GetInt("UserCoin");
btn_Start.interactable = true;

        // Price 80: buying needs at least 80 coins. This character can also be granted by the
        // offer check in Start, which writes the same value 7 as a purchase.
        if (Character_7 < 1 && coin > 79)
        {
            PlayerPrefs.SetInt("Character_7", 7);
            coin = coin - 80;
            PlayerPrefs.SetInt("UserCoin", coin);

            Character_Big.sprite = Character_7_Big;
            btn_Character_7.sprite = Character_7_Selected;

            RewardBar.SendMessage("UpdateCoinText");
        }
        else if (Character_7 > 0)
        {
            PlayerSelectMethod(index);

            UFE.PlaySound(selectSound);
            Character_Big.sprite = Character_7_Big;
            btn_Character_7.sprite = Character_7_Selected;

        }
        else
        {
            btn_Start.interactable = false;
            Character_Big.sprite = Character_Big_Locked;
            btn_Character_7.sprite = Character_7_Selected;

            iTween.MoveTo(RewardBar, iTween.Hash("y", 0f, "easeType", "easeInOutExpo", "loopType", "none", "delay", .1f));
        }

    }

    public void Character_8_Click(int index)
    {
        Rewards.SelectedIndex = 8;

        Characterbtn();
        CharacterTitle.text = "DarkHunter";
        int Character_8 = PlayerPrefs.GetInt("Character_8");
        int coin = PlayerPrefs.GetInt("UserCoin");
btn_Start.interactable = true;


// Price 160: buying needs at least 160 coins. A balance of 200 leaves 40 after purchase.
if (Character_8 < 1 && coin > 159)
        {
            PlayerPrefs.SetInt("Character_8", 8);
            coin = coin - 160;
            PlayerPrefs.SetInt("UserCoin", coin);

            Character_Big.sprite = Character_8_Big;
            btn_Character_8.sprite = Character_8_Selected;

            RewardBar.SendMessage("UpdateCoinText");
        }
        else if (Character_8 > 0)
        {
            PlayerSelectMethod(index);

            UFE.PlaySound(selectSound);
            Character_Big.sprite = Character_8_Big;
            btn_Character_8.sprite = Character_8_Selected;

        }
        else
        {
            btn_Start.interactable = false;
            Character_Big.sprite = Character_Big_Locked;
            btn_Character_8.sprite = Character_8_Selected;

            iTween.MoveTo(RewardBar, iTween.Hash("y", 0f, "easeType", "easeInOutExpo", "loopType", "none", "delay", .1f));
        }

    }

    public void Character_9_Click(int index)
    {
        Rewards.SelectedIndex = 9;
btn_Start.interactable = true;

        Characterbtn();
        CharacterTitle.text = "Women America";
        int Character_9 = PlayerPrefs.GetInt("Character_9");
        int coin = PlayerPrefs.GetInt("UserCoin");
        // Price 320: buying needs at least 320 coins. Start was already enabled above, before
        // Characterbtn, and only the locked branch disables it.
        if (Character_9 < 1 && coin > 319)
        {
            PlayerPrefs.SetInt("Character_9", 9);
            coin = coin - 320;
            PlayerPrefs.SetInt("UserCoin", coin);

            Character_Big.sprite = Character_9_Big;
            btn_Character_9.sprite = Character_9_Selected;

            RewardBar.SendMessage("UpdateCoinText");
        }
        else if (Character_9 > 0)
        {
            PlayerSelectMethod(index);

            UFE.PlaySound(selectSound);
            Character_Big.sprite = Character_9_Big;
            btn_Character_9.sprite = Character_9_Selected;

        }
        else
        {
            btn_Start.interactable = false;
            Character_Big.sprite = Character_Big_Locked;
            btn_Character_9.sprite = Character_9_Selected;

            iTween.MoveTo(RewardBar, iTween.Hash("y", 0f, "easeType", "easeInOutExpo", "loopType", "none", "delay", .1f));
        }

    }

    public void Character_10_Click(int index)
    {
        Rewards.SelectedIndex = 10;

        Characterbtn();
        CharacterTitle.text = "Akuu";
        int Character_10 = PlayerPrefs.GetInt("Character_10");
        int coin = PlayerPrefs.GetInt("UserCoin");
btn_Start.interactable = true;

        // Price 500: buying needs at least 500 coins, the highest price in the roster.
        if (Character_10 < 1 && coin > 499)
        {
            PlayerPrefs.SetInt("Character_10", 10);
            coin = coin - 500;
            PlayerPrefs.SetInt("UserCoin", coin);

            Character_Big.sprite = Character_10_Big;
            btn_Character_10.sprite = Character_10_Selected;

            RewardBar.SendMessage("UpdateCoinText");
        }
        else if (Character_10 > 0)
        {
            PlayerSelectMethod(index);

            UFE.PlaySound(selectSound);
            Character_Big.sprite = Character_10_Big;
            btn_Character_10.sprite = Character_10_Selected;

        }
        else
        {
            btn_Start.interactable = false;
            Character_Big.sprite = Character_Big_Locked;
            btn_Character_10.sprite = Character_10_Selected;

            iTween.MoveTo(RewardBar, iTween.Hash("y", 0f, "easeType", "easeInOutExpo", "loopType", "none", "delay", .1f));
        }

    }

    public void Character_11_Click(int index)
    {
        Rewards.SelectedIndex = 11;

        Characterbtn();
        // Entry 11 has no character of its own; roster index 0 is selected instead, the preview
        // shows the unknown sprite, and Start stays disabled.
        PlayerSelectMethod(0);

        UFE.PlaySound(selectSound);

        Character_Big.sprite = Character_Big_Unknown;
        CharacterTitle.text = "Werewolf";
btn_Start.interactable = false;
        try
        {
            AlertBar.SetActive(true);
            // Both tweens are queued at once: the first slides the alert in over one second after
            // 0.1 s, and the second slides it back out to y 1000 after a 5 s delay. A null
            // AlertBar is absorbed by the catch.
            iTween.MoveTo(AlertBar, iTween.Hash("y", 0, "time", 1f, "easeType", "easeInOutExpo", "loopType", "none", "delay", .1f));

            iTween.MoveTo(AlertBar, iTween.Hash("y", 1000f, "easeType", "easeInOutExpo", "loopType", "none", "delay", 5.0f));
        }
        catch (System.Exception) { }
    }

    public void Character_12_Click(int index)
    {
        Rewards.SelectedIndex = 12;

        Characterbtn();
        // Same behaviour as entry 11: it selects roster index 0, shows the alert briefly and keeps
        // Start disabled.
        PlayerSelectMethod(0);

        UFE.PlaySound(selectSound);

        Character_Big.sprite = Character_Big_Unknown;
        CharacterTitle.text = "Golem";
        btn_Start.interactable = false;

        try
        {
            AlertBar.SetActive(true);
            iTween.MoveTo(AlertBar, iTween.Hash("y", 0, "time", 1f, "easeType", "easeInOutExpo", "loopType", "none", "delay", .1f));

            iTween.MoveTo(AlertBar, iTween.Hash("y", 1000f, "easeType", "easeInOutExpo", "loopType", "none", "delay", 5.0f));
        }
        catch (System.Exception) { }
    }

    /// <summary>
    /// Paints every button in its resting state from PlayerPrefs, unlocked when Character_N is
    /// above 0 and locked otherwise. The click handlers call this before painting their own button
    /// as selected.
    /// </summary>
    private void Characterbtn()
    {
        btn_Character_1.sprite = Character_1_Unlocked;
        btn_Character_2.sprite = Character_2_Unlocked;
        btn_Character_3.sprite = Character_3_Unlocked;

        if (PlayerPrefs.GetInt("Character_4") > 0)
        {
            btn_Character_4.sprite = Character_4_Unlocked;
        }
        else
        {
            btn_Character_4.sprite = Character_4_Locked;
        }

        if (PlayerPrefs.GetInt("Character_5") > 0)
        {
            btn_Character_5.sprite = Character_5_Unlocked;
        }
        else
        {
            btn_Character_5.sprite = Character_5_Locked;
        }

        if (PlayerPrefs.GetInt("Character_6") > 0)
        {
            btn_Character_6.sprite = Character_6_Unlocked;
        }
        else
        {
            btn_Character_6.sprite = Character_6_Locked;
        }
        if (PlayerPrefs.GetInt("Character_7") > 0)
        {
            btn_Character_7.sprite = Character_7_Unlocked;
        }
        else
        {
            btn_Character_7.sprite = Character_7_Locked;
        }
        if (PlayerPrefs.GetInt("Character_8") > 0)
        {
            btn_Character_8.sprite = Character_8_Unlocked;
        }
        else
        {
            btn_Character_8.sprite = Character_8_Locked;
        }
        if (PlayerPrefs.GetInt("Character_9") > 0)
        {
            btn_Character_9.sprite = Character_9_Unlocked;
        }
        else
        {
            btn_Character_9.sprite = Character_9_Locked;
        }
        if (PlayerPrefs.GetInt("Character_10") > 0)
        {
            btn_Character_10.sprite = Character_10_Unlocked;
        }
        else
        {
            btn_Character_10.sprite = Character_10_Locked;
        }


    }

    public void StartGame()
    {
        // Does nothing until player 1 has a character; the bonus button is moved away before the
        // screen changes.
        if (UFE.config.player1Character != null)
        {
            iTween.MoveTo(BonusButton, iTween.Hash("y", -150f, "x", 150, "time", .1f, "easeType", "easeInOutExpo", "loopType", "none", "delay", 0.0f));
           GoToNextScreen();
        }




    }

    public override void SetHoverIndex(int player, int characterIndex) {
		// While the screen is closing, hover changes are ignored entirely, including the HUD
		// refresh.
		if (!closing) {
			// The base call runs first, so the p1HoverIndex and p2HoverIndex read below reflect
			// the index just set.
			base.SetHoverIndex(player, characterIndex);
			CharacterInfo[] characterList = GetSelectableCharacters();
			// The index must fit both the roster and the slot images. An index past either one,
			// such as one produced by wrapping onto a short last row, skips the name, portrait and
			// marker updates but still refreshes the HUD.
			if (characterIndex >= 0 && characterIndex < characterList.Length && characterIndex < characters.Length) {
				CharacterInfo ci = characterList[characterIndex];
				if (player == 1) {
					if (namePlayer1 != null) {
						namePlayer1.text = ci.characterName;
					}
					if (portraitPlayer1 != null) {
						// Builds a sprite covering the whole big profile texture each time the
						// hover changes.
						portraitPlayer1.sprite = Sprite.Create(ci.profilePictureBig, new Rect(0, 0, ci.profilePictureBig.width, ci.profilePictureBig.height), new Vector2(0.5f * ci.profilePictureBig.width, 0.5f * ci.profilePictureBig.height));
					}
				}
				else if (player == 2) {
					if (namePlayer2 != null) {
						namePlayer2.text = ci.characterName;
					}
					if (portraitPlayer2 != null) {
						portraitPlayer2.sprite = Sprite.Create(ci.profilePictureBig, new Rect(0, 0, ci.profilePictureBig.width, ci.profilePictureBig.height), new Vector2(0.5f * ci.profilePictureBig.width, 0.5f * ci.profilePictureBig.height));
					}
				}

				// UI markers are positioned by anchoredPosition; a non-UI marker copies the slot's
				// world position instead.
				if (hudPlayer1 != null) {
					RectTransform r1 = hudPlayer1.transform as RectTransform;
					if (r1 != null) {
						r1.anchoredPosition = characters[p1HoverIndex].rectTransform.anchoredPosition;
					}
					else {
						hudPlayer1.transform.position = characters[p1HoverIndex].transform.position;
					}
				}
				if (hudPlayer2 != null) {
					RectTransform r2 = hudPlayer2.transform as RectTransform;
					if (r2 != null) {
					
						r2.anchoredPosition = characters[p2HoverIndex].rectTransform.anchoredPosition;
					}
					else {
						hudPlayer2.transform.position = characters[p2HoverIndex].transform.position;
					}
				}
				// The combined marker follows player 2's slot; UpdateHud shows it only when both
				// cursors share a slot.
				if (hudBothPlayers != null) {
					RectTransform r = hudBothPlayers.transform as RectTransform;
					if (r != null) {
						r.anchoredPosition = characters[p2HoverIndex].rectTransform.anchoredPosition;
					}
					else {
						hudBothPlayers.transform.position = characters[p2HoverIndex].transform.position;
					}
				}
			}
			// Runs even when the index was out of range, so the animator flags always match the
			// current selections and hover indices.
			UpdateHud();
		}
	}

	public override void OnCharacterSelectionAllowed(int characterIndex, int player) {
		// Refreshes the HUD after the base class accepts a selection so the IsSelected flags
		// update at once.
		base.OnCharacterSelectionAllowed(characterIndex, player);
		UpdateHud();
	}

	public override void OnShow() {
		if (characters != null) {
			CharacterInfo[] characterList = GetSelectableCharacters();
			// The first slots get the small portraits in roster order; the loop stops at whichever
			// list is shorter.
			for (int i = 0; i < characterList.Length && i < characters.Length; i++) {
				characters[i].gameObject.SetActive(true);
				characters[i].sprite = Sprite.Create(characterList[i].profilePictureSmall, new Rect(0, 0, characterList[i].profilePictureSmall.width, characterList[i].profilePictureSmall.height), new Vector2(0.5f * characterList[i].profilePictureSmall.width, 0.5f * characterList[i].profilePictureSmall.height));
			}
			// Extra slots show the placeholder sprite if one is set, otherwise they are hidden.
			// For example, 10 characters in 12 slots leaves slots 10 and 11 to this loop.
			for (int i = characterList.Length; i < characters.Length; i++) {
				if (noCharacterSprite != null) {
					characters[i].gameObject.SetActive(true);
					characters[i].sprite = noCharacterSprite;
				}
				else {
					characters[i].gameObject.SetActive(false);
				}
			}
		}
		base.OnShow();
		if (music != null) {
			// Music and the load sound are delayed by the same amount, while StopSounds runs at
			// once, so the delayed sounds play after earlier sound effects are stopped.
			UFE.DelayLocalAction(()=>UFE.PlayMusic(music), delayBeforePlayingMusic);
		}
		if (stopPreviousSoundEffectsOnLoad) {
			UFE.StopSounds();
		}
		if (onLoadSound != null) {
			UFE.DelayLocalAction(()=>UFE.PlaySound(onLoadSound), delayBeforePlayingMusic);
		}
		// Story mode has no second human picker, so player 2's name is masked and the portrait
		// hidden.
		if (UFE.gameMode == GameMode.StoryMode) {
			if (namePlayer2 != null) {
				namePlayer2.text = "???";
			}
			if (portraitPlayer2 != null) {
				portraitPlayer2.gameObject.SetActive(false);
			}
			UpdateHud();
		}
		else {
			// Clamps player 2's cursor into the first row. For example, hover index 6 with 4 per
			// row becomes min(6, 3) = 3.
			SetHoverIndex(2, Mathf.Min(GetHoverIndex(2), charactersPerRow - 1));
			if (portraitPlayer2 != null) {
				portraitPlayer2.gameObject.SetActive(true);
			}
		}
	}

    protected virtual void UpdateHud() {
		// In story mode only player 1's marker is shown. In versus mode the individual markers
		// hide and the combined one shows whenever both hover the same slot.
		if (UFE.gameMode == GameMode.StoryMode) {
			if (hudPlayer1 != null) {
				hudPlayer1.SetBool("IsHidden", false);
				hudPlayer1.SetBool("IsSelected", UFE.config.player1Character != null);
			}
			if (hudPlayer2 != null) {
				hudPlayer2.SetBool("IsHidden", true);
				hudPlayer2.SetBool("IsSelected", UFE.config.player2Character != null);
			}
			if (hudBothPlayers != null) {
				hudBothPlayers.SetBool("IsHidden", true);
				hudBothPlayers.SetBool("IsSelected", UFE.config.player1Character != null && UFE.config.player2Character != null);
			}
		}
		else {
			if (hudPlayer1 != null) {
				hudPlayer1.SetBool("IsHidden", p1HoverIndex == p2HoverIndex);
				hudPlayer1.SetBool("IsSelected", UFE.config.player1Character != null);
			}
			if (hudPlayer2 != null) {
				hudPlayer2.SetBool("IsHidden", p1HoverIndex == p2HoverIndex);
				hudPlayer2.SetBool("IsSelected", UFE.config.player2Character != null);
			}
			if (hudBothPlayers != null) {
				hudBothPlayers.SetBool("IsHidden", p1HoverIndex != p2HoverIndex);
				hudBothPlayers.SetBool("IsSelected", UFE.config.player1Character != null && UFE.config.player2Character != null);
			}
		}
	}

	/// <summary>
	/// Plays the move sound only if the hover index actually changed, so a move ignored while
	/// closing makes no sound.
	/// </summary>
	protected virtual void MoveCursor(int player, int characterIndex) {
		int prevHoverIndex = GetHoverIndex(player);
		SetHoverIndex(player, characterIndex);
		int newHoverIndex = GetHoverIndex(player);
		if (prevHoverIndex != newHoverIndex && moveCursorSound != null) {
			UFE.PlaySound(moveCursorSound);
		}
	}

	/// <summary>
	/// Same player dispatch as the MoveCursorDirection methods, driven by a controller instead.
	/// </summary>
	protected virtual void MoveCursor(AbstractInputController controller) {
		if (Network.peerType == NetworkPeerType.Disconnected) {
			if (UFE.config.player1Character == null) {
				MoveCursor(controller, 1);
			}
			else if (UFE.config.player2Character == null && UFE.gameMode != GameMode.StoryMode) {
				MoveCursor(controller, 2);
			}
		}
		else {
			int localPlayer = UFE.GetLocalPlayer();
			if (localPlayer == 1 && UFE.config.player1Character == null) {
				MoveCursor(controller, 1);
			}
			else if (localPlayer == 2 && UFE.config.player2Character == null) {
				MoveCursor(controller, 2);
			}
		}
	}

	protected virtual void MoveCursor(AbstractInputController controller, int player) {
		// Only the sign of each raw axis matters. Horizontal and vertical are handled
		// independently, so a diagonal input moves both ways in one call, horizontal first.
		float horizontalAxis = controller.GetAxisRaw(controller.horizontalAxis);
		float verticalAxis = controller.GetAxisRaw(controller.verticalAxis);
		if (horizontalAxis > 0) {
			MoveCursorRight(player);
		}
		else if (horizontalAxis < 0) {
			MoveCursorLeft(player);
		}
		if (verticalAxis > 0) {
			MoveCursorUp(player);
		}
		else if (verticalAxis < 0) {
			MoveCursorDown(player);
		}
	}
}
