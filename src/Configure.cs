/*
 * Holds game settings as field defaults and builds Resources paths for cake sprites and the star
 * effect; Awake makes the newest instance the static one.
 */
using UnityEngine;

public class Configure : MonoBehaviour
{
	public static Configure instance;

	public int bonus1Star = 1000;
	public int bonus2Star = 2000;
	public int bonus3Star = 3000;
	public int maxLevel = 134;
	public int life = 5;
	public int maxLife = 5;
	public int autoPopup = 0;

	void Awake()
	{
		instance = this;
	}

	public static string Cake(string name)
	{
		return "Cake/" + name;
	}

	public static string StarExplode()
	{
		return "Effect/StarExplode";
	}
}
