/*
 * Fills in a level-complete popup when it starts, then plays its star reveal over time. Start
 * reads the star count and score from the object named "Board" and the level from LevelLoader. It
 * writes the level, bonus and score texts and loads a cake sprite. It posts the score to a
 * per-level leaderboard and, for a few levels, an achievement, and adds one life capped at the
 * maximum. It hides all three stars and the parent of the button label, then launches ShowStars,
 * which re-reads the board, reveals the earned stars with sound and an effect, calls the board's
 * ShowAds and finally shows the button object again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Popup component whose setup is all driven from Start and the ShowStars coroutine, so its values
/// reflect the board's state at the moment the popup is first enabled.
/// </summary>
public class UIWinPopup : MonoBehaviour
{

    /// <summary>
    /// Shows "Level " plus the current level. None of these UI fields are assigned in this class,
    /// so they must be wired up from outside, or Start fails with a null reference on first use.
    /// </summary>
    public Text levelText;
    /// <summary>
    /// Shows "Score: " followed by the board's score, written only after the leaderboard chain has
    /// run.
    /// </summary>
    public Text scoreText;
    /// <summary>
    /// Shows the configured bonus for the star count, or "0" for any count other than 1 to 3; it is
    /// display text only.
    /// </summary>
    public Text bonusText;
    /// <summary>
    /// Receives a sprite loaded by a name built from the current cake index.
    /// </summary>
    public Image cake;
    /// <summary>
    /// Star images are hidden in Start and revealed in order by ShowStars; each gets an effect
    /// object parented under it when shown.
    /// </summary>
    public Image star1;
    public Image star2;
    public Image star3;
    /// <summary>
    /// Label of the popup's button. Its parent object, not the label itself, is what gets hidden in
    /// Start and shown at the end of ShowStars. On the last level the label text becomes "Close".
    /// </summary>
    public Text buttonText;
    /// <summary>
    /// Runs once when the popup first becomes active, before its first frame update, so every value
    /// here is taken from the board and singletons at that moment.
    /// </summary>
    void Start()
    {
    	// GameObject.Find only returns an active object with this exact name; if none exists it
    	// returns null and GetComponent throws, stopping Start before any text is set.
    	Board board = GameObject.Find("Board").GetComponent<Board>();
		// Star count read once here for the bonus text. ShowStars reads it again a second later,
		// so both agree only if the board does not change it in between.
		int star = board.star;

		// For level 12 this shows "Level 12".
		levelText.text = "Level " + LevelLoader.instance.level;

		// Stars start hidden so none is visible before the delayed reveal. ShowStars yields on its
		// very first statement, so it cannot touch a star before these lines have run.
		star1.gameObject.SetActive(false);
		star2.gameObject.SetActive(false);
		star3.gameObject.SetActive(false);
		// Started here, but because ShowStars waits a second before doing anything, the texts,
		// leaderboard calls and life update below all finish before the first star appears. The
		// coroutine stops if the popup's GameObject is deactivated or destroyed.
		StartCoroutine(ShowStars());

		// Hides the parent of the button label for the whole reveal; ShowStars reactivates this
		// same object as its last step.
		buttonText.gameObject.transform.parent.gameObject.SetActive(false);
		// Picks the bonus text from the star count. 1, 2 and 3 map to the matching Configure
		// values, and any other count, such as 0, a negative value or a value above 3, shows "0".
		// Nothing is added to any balance here.
		if (star == 1)
		{
			bonusText.text = Configure.instance.bonus1Star.ToString();
		}
		else if (star == 2)
		{
			bonusText.text = Configure.instance.bonus2Star.ToString();
		}
		else if (star == 3)
		{
			bonusText.text = Configure.instance.bonus3Star.ToString();
		}
		else
		{
			// Fallback for every count outside 1 to 3; the stars for these counts are all kept
			// hidden by ShowStars as well.
			bonusText.text = "0";
		}

		// Posts the board's score to the leaderboard whose id ends in the level number. The chain
		// covers levels 1 to 134 only. Both values are turned into text and parsed back to int, so
		// a score beyond the int range throws OverflowException and stops Start here, leaving
		// score text, cake, button label and life untouched.
		if (int.Parse(LevelLoader.instance.level.ToString()) == 1)
        {
            // ReportScore is asynchronous and the callback is empty, so Start neither waits for
            // nor reacts to success or failure. The parsed int is widened to the long the method
            // takes. For example, finishing level 1 with 2400 points sends 2400 to
            // "LEADERBOARD_ID_LEVEL_1".
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_1", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 2)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_2", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 3)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_3", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 4)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_4", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 5)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_5", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 6)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_6", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 7)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_7", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 8)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_8", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 9)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_9", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 10)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_10", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 11)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_11", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 12)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_12", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 13)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_13", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 14)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_14", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 15)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_15", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 16)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_16", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 17)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_17", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 18)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_18", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 19)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_19", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 20)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_20", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 21)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_21", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 22)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_22", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 23)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_23", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 24)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_24", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 25)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_25", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 26)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_26", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 27)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_27", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 28)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_28", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 29)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_29", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 30)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_30", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 31)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_31", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 32)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_32", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 33)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_33", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 34)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_34", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 35)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_35", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 36)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_36", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 37)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_37", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 38)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_38", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 39)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_39", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 40)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_40", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 41)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_41", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 42)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_42", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 43)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_43", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 44)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_44", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 45)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_45", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 46)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_46", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 47)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_47", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 48)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_48", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 49)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_49", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 50)
        {
            // Every branch follows the same pattern and differs only in the level compared and the
            // id suffix. Adding a level means adding a branch where both numbers match.
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_50", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 51)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_51", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 52)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_52", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 53)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_53", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 54)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_54", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 55)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_55", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 56)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_56", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 57)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_57", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 58)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_58", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 59)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_59", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 60)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_60", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 61)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_61", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 62)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_62", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 63)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_63", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 64)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_64", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 65)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_65", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 66)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_66", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 67)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_67", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 68)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_68", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 69)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_69", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 70)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_70", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 71)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_71", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 72)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_72", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 73)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_73", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 74)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_74", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 75)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_75", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 76)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_76", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 77)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_77", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 78)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_78", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 79)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_79", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 80)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_80", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 81)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_81", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 82)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_82", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 83)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_83", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 84)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_84", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 85)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_85", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 86)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_86", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 87)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_87", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 88)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_88", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 89)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_89", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 90)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_90", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 91)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_91", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 92)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_92", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 93)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_93", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 94)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_94", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 95)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_95", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 96)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_96", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 97)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_97", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 98)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_98", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 99)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_99", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 100)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_100", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 101)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_101", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 102)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_102", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 103)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_103", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 104)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_104", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 105)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_105", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 106)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_106", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 107)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_107", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 108)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_108", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 109)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_109", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 110)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_110", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 111)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_111", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 112)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_112", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 113)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_113", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 114)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_114", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 115)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_115", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 116)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_116", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 117)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_117", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 118)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_118", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 119)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_119", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 120)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_120", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 121)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_121", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 122)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_122", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 123)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_123", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 124)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_124", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 125)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_125", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 126)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_126", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 127)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_127", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 128)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_128", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 129)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_129", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 130)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_130", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 131)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_131", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 132)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_132", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 133)
        {
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_133", (bool success) =>
            {
            });
        }
        else if (int.Parse(LevelLoader.instance.level.ToString()) == 134)
        {
            // Last level with a leaderboard. Level 135 or higher, or 0, matches no branch and
            // posts no score.
            Social.ReportScore(int.Parse(board.score.ToString()), "LEADERBOARD_ID_LEVEL_134", (bool success) =>
            {
            });
        }

        // Separate achievement chain. Only levels 2, 16, 39, 63, 89 and 109 report one, in
        // addition to their leaderboard score. Any other level skips this chain.
        if(LevelLoader.instance.level == 2)
        {
            // Progress 100.0 reports the achievement as fully complete. It is sent again each time
            // this popup opens for that level, and the empty callback ignores the result.
            Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_2", 100.0f, (bool success) =>
            {
            });
        }
        else if(LevelLoader.instance.level == 16)
        {
            // Level 16 also posted its score above; the two chains are independent, so a level can
            // send both reports.
            Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_16", 100.0f, (bool success) =>
            {
            });
        }
        else if(LevelLoader.instance.level == 39)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_39", 100.0f, (bool success) =>
            {
            });
        }
        else if(LevelLoader.instance.level == 63)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_63", 100.0f, (bool success) =>
            {
            });
        }
        else if(LevelLoader.instance.level == 89)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_89", 100.0f, (bool success) =>
            {
            });
        }
        else if(LevelLoader.instance.level == 109)
        {
            // Last achievement level. A new achievement needs its own branch here, apart from the
            // leaderboard chain.
            Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_109", 100.0f, (bool success) =>
            {
            });
        }

		// For a score of 1500 the text reads "Score: 1500". It is only reached if the parsing in
		// the leaderboard chain succeeded.
		scoreText.text = "Score: " + board.score;

		// Builds a resource name from the current cake index with the fixed suffix 4; cake 3 gives
		// "cake_3_4".
		string cakeName = "cake_" + LevelLoader.instance.cake + "_" + 4;
        // The name goes through Configure.Cake, and the result is used as the Resources path. If
        // nothing loads, Resources.Load returns null and the image is left with no sprite.
        cake.sprite = Resources.Load<Sprite>(Configure.Cake(cakeName));

        // On the level equal to Configure.maxLevel the button reads "Close". On any other level
        // the label keeps the text it already has.
        if(LevelLoader.instance.level == Configure.instance.maxLevel)
        {
        	buttonText.text = "Close";
        }		

        // Each win adds one life, then clamps it to maxLife. With maxLife 5, a life of 3 becomes
        // 4, and a life of 5 goes to 6 and back to 5. A life already above the maximum, such as 7,
        // becomes 8 and is then pulled down to 5.
        Configure.instance.life++;
		if (Configure.instance.life > Configure.instance.maxLife)
		{
			Configure.instance.life = Configure.instance.maxLife;
		}
	}

	/// <summary>
	/// Stores the level after the current one in Configure.autoPopup, for example 8 after winning
	/// level 7. It is public and not called inside this class. It does not compare against
	/// maxLevel, so on the last level it stores maxLevel + 1.
	/// </summary>
	public void MapAutoPopup()
	{
		Configure.instance.autoPopup = LevelLoader.instance.level + 1;
	}

	/// <summary>
	/// Times the reveal in scaled game time. With three stars, the first appears at 1.0 s, the
	/// second at 1.5 s and the third at 2.0 s; ShowAds runs at 3.0 s and the button returns at 4.0
	/// s. With two stars those last steps come at 2.5 s and 3.5 s. With one star or none they come
	/// at 2.0 s and 3.0 s.
	/// </summary>
	IEnumerator ShowStars() 
	{
		// The opening pause lets the popup show its texts with every star hidden before the first
		// one lands.
		yield return new WaitForSeconds(1f);

		// Looks the board up again instead of keeping the reference from Start, so the count used
		// is the one at the end of the pause. If no "Board" exists by now, this throws and nothing
		// later runs, including re-showing the button object.
		Board board = GameObject.Find("Board").GetComponent<Board>();
		int star = board.star;
		// Each branch shows stars 1 up to the count, in order, each with its sound and effect. It
		// also hides the stars above the count.
		if (star == 1)
		{
			star1.gameObject.SetActive(true);
			AudioManager.instance.Star1Audio();
			// Loads the effect prefab from the path Configure.StarExplode returns and clones it.
			// If the load gives null, Instantiate throws and the coroutine ends, so ads are never
			// requested and the button object stays hidden.
			GameObject explosion1 = Instantiate(Resources.Load(Configure.StarExplode()) as GameObject, transform.position, Quaternion.identity) as GameObject;
            // Parents the effect under the star with worldPositionStays false, so the values it
            // was created with are kept as local values under the star rather than recomputed to
            // hold its world placement. The effect is then hidden or destroyed along with its
            // star.
            explosion1.transform.SetParent(star1.gameObject.transform, false);
            // Start already hid these, so this only matters if something else turned them on
            // during the first second.
            star2.gameObject.SetActive(false);
			star3.gameObject.SetActive(false);
		}
		else if (star == 2)
		{
			star1.gameObject.SetActive(true);
			// Each star position has its own sound: Star1Audio for the first, Star2Audio for the
			// second and Star3Audio for the third. The sound follows the star being shown, not the
			// total count.
			AudioManager.instance.Star1Audio();
        	GameObject explosion1 = Instantiate(Resources.Load(Configure.StarExplode()) as GameObject, transform.position, Quaternion.identity) as GameObject;
            explosion1.transform.SetParent(star1.gameObject.transform, false);
            // Half-second gap between stars so each sound and effect plays in turn rather than all
            // at once.
            yield return new WaitForSeconds(0.5f);
			star2.gameObject.SetActive(true);
			AudioManager.instance.Star2Audio();
        	GameObject explosion2 = Instantiate(Resources.Load(Configure.StarExplode()) as GameObject, transform.position, Quaternion.identity) as GameObject;
            explosion2.transform.SetParent(star2.gameObject.transform, false);
            // Keeps the third star off for a two-star result even if it was switched on elsewhere
            // during the reveal.
            star3.gameObject.SetActive(false);
		}
		else if (star == 3)
		{
			star1.gameObject.SetActive(true);
			AudioManager.instance.Star1Audio();
        	GameObject explosion1 = Instantiate(Resources.Load(Configure.StarExplode()) as GameObject, transform.position, Quaternion.identity) as GameObject;
            explosion1.transform.SetParent(star1.gameObject.transform, false);
    		// Same half-second gaps as the two-star case, so three stars take one second from
    		// first to last.
    		yield return new WaitForSeconds(0.5f);
			star2.gameObject.SetActive(true);
			AudioManager.instance.Star2Audio();
        	GameObject explosion2 = Instantiate(Resources.Load(Configure.StarExplode()) as GameObject, transform.position, Quaternion.identity) as GameObject;
            explosion2.transform.SetParent(star2.gameObject.transform, false);
            yield return new WaitForSeconds(0.5f);
			star3.gameObject.SetActive(true);
			AudioManager.instance.Star3Audio();
        	GameObject explosion3 = Instantiate(Resources.Load(Configure.StarExplode()) as GameObject, transform.position, Quaternion.identity) as GameObject;
            explosion3.transform.SetParent(star3.gameObject.transform, false);
        }	
		else
		{
			// Any count other than 1, 2 or 3, such as 0, shows no star and goes straight to the
			// wait before ShowAds.
			star1.gameObject.SetActive(false);
			star2.gameObject.SetActive(false);
			star3.gameObject.SetActive(false);
		}	

		// Runs for every star count, so ads are requested one second after the last star, or two
		// seconds after the popup starts when no star is shown.
		yield return new WaitForSeconds(1f);	
		// What ShowAds does is left to Board. The coroutine carries on once it returns and waits a
		// further second before the button object comes back.
		board.ShowAds();

		yield return new WaitForSeconds(1f);	
		// Reactivates the parent of the button label hidden in Start, as the final step, so it
		// appears only after ShowAds has been called.
		buttonText.gameObject.transform.parent.gameObject.SetActive(true);
	}
}
