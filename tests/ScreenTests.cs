using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests
{
	[Fact]
	public void StartPaintsSavedUnlocksFreesFighters4To6AndHidesAlertAndStick()
	{
		// Fighters 9 and 6 start saved under their own numbers, and fighter 10 has no key, so it
		// stays locked; Start still saves 5 under Character_4, hides the alert bar and turns the
		// stick's controller off.
		Scene scene = Given.Started("Character_9=9", "Character_6=6");
		DefaultCharacterSelectionScreen screen = scene.Script<DefaultCharacterSelectionScreen>();
		Assert.Same(screen.Character_9_Unlocked, screen.btn_Character_9.sprite);
		Assert.Same(screen.Character_10_Locked, screen.btn_Character_10.sprite);
		Assert.Same(screen.Character_4_Unlocked, screen.btn_Character_4.sprite);
		Assert.Equal(5, PlayerPrefs.GetInt("Character_4"));
		Assert.Equal(6, PlayerPrefs.GetInt("Character_6"));
		Assert.False(scene.Object("AlertBar").activeSelf);
		Assert.False(scene.Object("CF-Stick-And-4-Buttons").GetComponent<TouchController>().enabled);
	}

	[Theory]
	[InlineData(20, AIDifficultyLevel.Easy, "EasyAI")]
	[InlineData(21, AIDifficultyLevel.Hard, "HardAI")]
	[InlineData(50, AIDifficultyLevel.VeryHard, "VeryHardAI")]
	public void DifficultyFollowsTheCoinBandOncePerBand(int coins, AIDifficultyLevel level, string flag)
	{
		// With 20 coins the difficulty is Easy, with 21 it is Hard and with 50 VeryHard; each band
		// also saves its flag as 10.
		Given.Started("UserCoin=" + coins);
		Assert.Equal(level, UFE.aiDifficulty);
		Assert.Equal(10, PlayerPrefs.GetInt(flag));

		// Scene.Load's UFE.Reset sets aiDifficulty back to null, so null here means Start set no
		// difficulty once the flag was already 10.
		Given.Started("UserCoin=" + coins, flag + "=10");
		Assert.Null(UFE.aiDifficulty);
	}

	[Fact]
	public void FreeFighterIsSelectedAndALaterPickReplacesIt()
	{
		DefaultCharacterSelectionScreen screen = Given.Started().Script<DefaultCharacterSelectionScreen>();
		// Index 1 is fighter 2 and index 3 is fighter 4, Sonia in the roster; after the second
		// pick, fighter 2's button goes back to its unlocked sprite.
		screen.Character_2_Click(1);
		screen.Character_4_Click(3);
		Assert.Equal("Sonia", screen.CharacterTitle.text);
		Assert.Same(screen.Character_4_Big, screen.Character_Big.sprite);
		Assert.Same(screen.Character_4_Selected, screen.btn_Character_4.sprite);
		Assert.Same(screen.Character_2_Unlocked, screen.btn_Character_2.sprite);
		Assert.True(screen.btn_Start.interactable);
		Assert.Equal("Sonia", UFE.config.player1Character.characterName);
	}

	[Fact]
	public void LockedFighterIsBoughtOnlyWithItsFullPrice()
	{
		// Exactly 160 coins buys fighter 8: Character_8 is saved as 8 and the balance drops to 0,
		// which the reward bar's text also shows.
		Scene scene = Given.Started("UserCoin=160");
		DefaultCharacterSelectionScreen screen = scene.Script<DefaultCharacterSelectionScreen>();
		screen.Character_8_Click(7);
		Assert.Equal(8, PlayerPrefs.GetInt("Character_8"));
		Assert.Equal(0, PlayerPrefs.GetInt("UserCoin"));
		Assert.Equal("0", scene.Script<Rewards>().TxtCoin.text);
		Assert.Same(screen.Character_8_Big, screen.Character_Big.sprite);

		// One coin short, nothing is spent or saved; the reward bar moves from the 1000 that Load
		// set to 0, and with no fighter set, Start stays off.
		scene = Given.Started("UserCoin=159");
		screen = scene.Script<DefaultCharacterSelectionScreen>();
		screen.Character_8_Click(7);
		Assert.Equal(0, PlayerPrefs.GetInt("Character_8"));
		Assert.Equal(159, PlayerPrefs.GetInt("UserCoin"));
		Assert.Same(screen.Character_Big_Locked, screen.Character_Big.sprite);
		Assert.Equal(0f, scene.Object("RewardBar").transform.position.y);
		Assert.False(screen.btn_Start.interactable);
		Assert.Null(UFE.config.player1Character);
	}

	[Theory]
	[InlineData("Screen Character_11_Click 0")]
	[InlineData("Screen Character_12_Click 0")]
	public void ComingSoonSlotsShowTheAlertAndKeepStartOff(string tap)
	{
		Scene scene = Given.Started();
		// Tap parses the trailing 0 as an int, so it looks up the click method that takes one int
		// parameter.
		scene.Tap(tap);
		Assert.True(scene.Object("AlertBar").activeSelf);
		Assert.False(scene.Script<DefaultCharacterSelectionScreen>().btn_Start.interactable);
	}

	[Fact]
	public void StartGameOpensTheFightOnlyWithAFighter()
	{
		DefaultCharacterSelectionScreen screen = Given.Started().Script<DefaultCharacterSelectionScreen>();
		screen.StartGame();
		Assert.Null(UFE.currentScreen);
		screen.Character_1_Click(0);
		screen.StartGame();
		Assert.Equal("fight", UFE.currentScreen);
	}

	[Fact]
	public void CursorWrapsWithinTheGridAndTheHudFollows()
	{
		DefaultCharacterSelectionScreen screen = Given.Started().Script<DefaultCharacterSelectionScreen>();
		Assert.True(screen.hudPlayer1.GetBool("IsHidden"));
		Assert.False(screen.hudBothPlayers.GetBool("IsHidden"));

		// The hover starts at 0: left wraps it to 3 and right brings it back to 0; up takes it
		// from 0 to 8 and down back to 0. The shown name is the roster entry at the hover index.
		screen.MoveCursorLeft();
		Assert.Equal(3, screen.GetHoverIndex(1));
		Assert.Equal("Sonia", screen.namePlayer1.text);
		Assert.False(screen.hudPlayer1.GetBool("IsHidden"));
		Assert.True(screen.hudBothPlayers.GetBool("IsHidden"));
		screen.MoveCursorRight();
		Assert.Equal(0, screen.GetHoverIndex(1));
		screen.MoveCursorUp();
		Assert.Equal(8, screen.GetHoverIndex(1));
		Assert.Equal("Women America", screen.namePlayer1.text);
		screen.MoveCursorDown();
		Assert.Equal(0, screen.GetHoverIndex(1));
	}

	[Fact]
	public void OnceAFighterIsPickedOnlyVersusMovesPlayer2()
	{
		DefaultCharacterSelectionScreen screen = Given.Started().Script<DefaultCharacterSelectionScreen>();
		screen.Character_1_Click(0);
		screen.MoveCursorRight();
		Assert.Equal(1, screen.GetHoverIndex(2));

		// The mode is set after Load, whose UFE.Reset puts it back to VersusMode, and before
		// Start.
		Scene scene = Scene.Load();
		UFE.gameMode = GameMode.StoryMode;
		scene.Start();
		screen = scene.Script<DefaultCharacterSelectionScreen>();
		screen.Character_1_Click(0);
		screen.MoveCursorRight();
		Assert.Equal(0, screen.GetHoverIndex(2));
	}

	[Fact]
	public void OnShowFillsTheSlotsPlaysTheDelayedSoundsAndHidesTheStoryOpponent()
	{
		Scene scene = Given.Started();
		DefaultCharacterSelectionScreen screen = scene.Script<DefaultCharacterSelectionScreen>();
		// Slot sprites take the names of the roster's small textures from Scene.Load, so slot 1
		// shows Antman small.
		Assert.Equal("Antman small", screen.characters[0].sprite.name);

		// With 8 fighters, the tenth slot has none to show and takes noCharacterSprite.
		UFE.config.characters = UFE.config.characters.Take(8).ToArray();
		screen.stopPreviousSoundEffectsOnLoad = true;
		screen.Character_1_Click(0);
		screen.OnShow();
		// UFE.DelayLocalAction only queues the action, and the frame's DoFixedUpdate runs the
		// queue, so the load sound plays during this frame, not in OnShow.
		scene.Frame();
		Assert.DoesNotContain(screen.selectSound, UFE.soundEffects);
		Assert.Same(screen.noCharacterSprite, screen.characters[9].sprite);
		Assert.Same(screen.music, UFE.music);
		Assert.Contains(screen.onLoadSound, UFE.soundEffects);

		screen.noCharacterSprite = null;
		UFE.gameMode = GameMode.StoryMode;
		screen.OnShow();
		Assert.False(screen.characters[9].gameObject.activeSelf);
		Assert.Equal("???", screen.namePlayer2.text);
		Assert.False(screen.portraitPlayer2.gameObject.activeSelf);
	}
}
