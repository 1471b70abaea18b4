/*
 * Parses level, score and stars as required integers, with cake defaulting to 1 and life left
 * unset so Configure keeps its own default. It then builds the scene through WinScene, advances
 * the simulated clock and reads the popup's fields back as text.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// The example program: loads the win scene for a won level, runs it until the popup is done,
// presses its button and prints what the popup shows.
public static class Program
{
	public static int Main(string[] args)
	{
		// Fewer than three arguments prints the usage line and exits with code 1; a non-number
		// argument makes int.Parse throw.
		if (args.Length < 3)
		{
			Console.WriteLine("usage: dotnet run --project example -- LEVEL SCORE STARS [CAKE] [LIFE]");
			return 1;
		}
		int cake = args.Length > 3 ? int.Parse(args[3]) : 1;
		int? life = args.Length > 4 ? int.Parse(args[4]) : (int?)null;
		UIWinPopup popup = WinScene.Load(int.Parse(args[0]), int.Parse(args[1]), int.Parse(args[2]), cake, life);

		// The loop steps 1/64 s until the clock passes 4, so from 0 it runs 257 frames, times 0
		// through 4 inclusive.
		Engine.Run(4f);
		popup.MapAutoPopup();

		Console.WriteLine("Level text: " + popup.levelText.text);
		Console.WriteLine("Score text: " + popup.scoreText.text);
		Console.WriteLine("Bonus text: " + popup.bonusText.text);
		Console.WriteLine("Cake sprite: " + (popup.cake.sprite == null ? "none" : popup.cake.sprite.name));
		foreach (Image star in new[] { popup.star1, popup.star2, popup.star3 })
		{
			string effects = "";
			// A star's child objects are printed as its effects, so a star with no child prints
			// none.
			for (int i = 0; i < star.transform.childCount; i++)
			{
				effects += " " + star.transform.GetChild(i).name;
			}
			Console.WriteLine(star.name + ": " + (star.gameObject.activeSelf ? "shown" : "hidden") + ", effect:" + (effects == "" ? " none" : effects));
		}
		GameObject button = popup.buttonText.transform.parent.gameObject;
		Console.WriteLine("Button: " + (button.activeSelf ? "shown" : "hidden") + ", text: " + popup.buttonText.text);
		Console.WriteLine("Life: " + Configure.instance.life);
		Console.WriteLine("autoPopup: " + Configure.instance.autoPopup);
		return 0;
	}
}
