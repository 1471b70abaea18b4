// Stand-in for the Unity engine's ad service (UnityEngine.Advertisements): no ad is fetched or played.
// Show prints that an ad is shown and counts it.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static int shownCount;

		public static void Show()
		{
			shownCount++;
			Console.WriteLine("Ads: an ad is shown");
		}
	}
}
