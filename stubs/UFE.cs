// Stand-in for the fighting-engine asset (UFE): the static engine state and the base of the
// fighter-selection screen, with only what the screen and the example call. No fight is run: the
// next screen is only recorded, and sounds are printed.
using System;
using System.Collections.Generic;
using UnityEngine;

public class CharacterInfo
{
	public string characterName;
	public Texture2D profilePictureSmall;
	public Texture2D profilePictureBig;
}

public enum GameMode
{
	VersusMode,
	StoryMode
}

public enum AIDifficultyLevel
{
	Easy,
	Hard,
	VeryHard
}

public abstract class AbstractInputController
{
	public string horizontalAxis;
	public string verticalAxis;

	public abstract float GetAxisRaw(string axis);
}

public class UFEConfig
{
	// The selectable fighters.
	public CharacterInfo[] characters = new CharacterInfo[0];
	public CharacterInfo player1Character;
	public CharacterInfo player2Character;
}

public static class UFE
{
	public static UFEConfig config = new UFEConfig();
	public static GameMode gameMode;
	// Set by the host: the player of this device in a network match.
	public static int localPlayer = 1;
	// Null until a difficulty is set.
	public static AIDifficultyLevel? aiDifficulty;
	// The screen now showing, once the selection screen has handed on.
	public static string currentScreen;
	public static AudioClip music;
	public static readonly List<AudioClip> soundEffects = new List<AudioClip>();
	static readonly List<Action> delayedActions = new List<Action>();

	public static int GetLocalPlayer()
	{
		return localPlayer;
	}

	public static void SetAIDifficulty(AIDifficultyLevel level)
	{
		aiDifficulty = level;
		Console.WriteLine("UFE: AI difficulty " + level);
	}

	public static void PlaySound(AudioClip sound)
	{
		soundEffects.Add(sound);
		Console.WriteLine("UFE: sound " + (sound == null ? "none" : sound.name));
	}

	public static void PlayMusic(AudioClip clip)
	{
		music = clip;
		Console.WriteLine("UFE: music " + clip.name);
	}

	public static void StopSounds()
	{
		soundEffects.Clear();
	}

	// The action runs on the next fixed frame, whatever the delay.
	public static void DelayLocalAction(Action action, float seconds)
	{
		delayedActions.Add(action);
	}

	public static void RunDelayedActions()
	{
		Action[] due = delayedActions.ToArray();
		delayedActions.Clear();
		foreach (Action action in due)
		{
			action();
		}
	}

	public static void ShowScreen(string screen)
	{
		currentScreen = screen;
		Console.WriteLine("UFE: " + screen + " screen showing");
	}

	// The engine starts anew with the app.
	public static void Reset()
	{
		config = new UFEConfig();
		gameMode = GameMode.VersusMode;
		localPlayer = 1;
		aiDifficulty = null;
		currentScreen = null;
		music = null;
		soundEffects.Clear();
		delayedActions.Clear();
	}
}

public class CharacterSelectionScreen : MonoBehaviour
{
	public AudioClip selectSound;
	protected int p1HoverIndex;
	protected int p2HoverIndex;
	protected bool closing;

	public CharacterInfo[] GetSelectableCharacters()
	{
		return UFE.config.characters;
	}

	public int GetHoverIndex(int player)
	{
		return player == 1 ? p1HoverIndex : p2HoverIndex;
	}

	public virtual void SetHoverIndex(int player, int characterIndex)
	{
		if (player == 1)
		{
			p1HoverIndex = characterIndex;
		}
		else
		{
			p2HoverIndex = characterIndex;
		}
	}

	public void PlayerSelectMethod(int characterIndex)
	{
		if (!closing)
		{
			OnCharacterSelectionAllowed(characterIndex, 1);
		}
	}

	public virtual void OnCharacterSelectionAllowed(int characterIndex, int player)
	{
		CharacterInfo character = GetSelectableCharacters()[characterIndex];
		if (player == 1)
		{
			UFE.config.player1Character = character;
		}
		else
		{
			UFE.config.player2Character = character;
		}
	}

	public void GoToNextScreen()
	{
		closing = true;
		UFE.ShowScreen("fight");
	}

	public virtual void OnShow()
	{
	}

	public virtual void DoFixedUpdate()
	{
		UFE.RunDelayedActions();
	}
}
