/*
 * Builds a fresh scene with one object per singleton the popup reads: Board with score and stars,
 * LevelLoader with level and cake, Configure, AudioManager with three star clips from Resources,
 * and the popup with its texts, images and button. Each AddComponent runs Awake at once, so every
 * static instance is set before Load returns, while Start waits for Engine.Run's first frame.
 */
using UnityEngine;
using UnityEngine.UI;

// What the win scene holds, laid out as the Unity scene would: the engine's part, not the game's.
public static class WinScene
{
	public static UIWinPopup Load(int level, int score, int star, int cake, int? life)
	{
		Engine.NewScene();

		Board board = new GameObject("Board").AddComponent<Board>();
		board.score = score;
		board.star = star;

		LevelLoader levelLoader = new GameObject("LevelLoader").AddComponent<LevelLoader>();
		levelLoader.level = level;
		levelLoader.cake = cake;

		Configure configure = new GameObject("Configure").AddComponent<Configure>();
		// Without a life value Configure keeps its field default of 5.
		if (life.HasValue)
		{
			configure.life = life.Value;
		}

		GameObject audio = new GameObject("AudioManager");
		AudioManager audioManager = audio.AddComponent<AudioManager>();
		audioManager.audioSource = audio.AddComponent<AudioSource>();
		audioManager.star1Clip = Resources.Load<AudioClip>("Audio/star1");
		audioManager.star2Clip = Resources.Load<AudioClip>("Audio/star2");
		audioManager.star3Clip = Resources.Load<AudioClip>("Audio/star3");

		UIWinPopup popup = new GameObject("UIWinPopup").AddComponent<UIWinPopup>();
		popup.levelText = Child<Text>(popup.gameObject, "LevelText");
		popup.scoreText = Child<Text>(popup.gameObject, "ScoreText");
		popup.bonusText = Child<Text>(popup.gameObject, "BonusText");
		popup.cake = Child<Image>(popup.gameObject, "Cake");
		popup.star1 = Child<Image>(popup.gameObject, "Star1");
		popup.star2 = Child<Image>(popup.gameObject, "Star2");
		popup.star3 = Child<Image>(popup.gameObject, "Star3");
		GameObject button = new GameObject("Button");
		button.transform.SetParent(popup.transform, false);
		// ButtonText sits under Button, not under the popup, so its parent is what Program reports
		// as the button.
		popup.buttonText = Child<Text>(button, "ButtonText");
		popup.buttonText.text = "Next";
		return popup;
	}

	/// <summary>
	/// Makes a named child under the parent, keeping local position, and returns its new component.
	/// </summary>
	static T Child<T>(GameObject parent, string name) where T : Component, new()
	{
		GameObject child = new GameObject(name);
		child.transform.SetParent(parent.transform, false);
		return child.AddComponent<T>();
	}
}
