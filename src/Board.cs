/*
 * Holds a level's score and star count and shows an advertisement.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Board : MonoBehaviour
{
	public int score;
	public int star;

	public void ShowAds()
	{
		Advertisement.Show();
	}
}
