/*
 * Holds the level and cake number; Awake sets the static instance.
 */
using UnityEngine;

public class LevelLoader : MonoBehaviour
{
	public static LevelLoader instance;

	public int level = 1;
	public int cake = 1;

	void Awake()
	{
		instance = this;
	}
}
