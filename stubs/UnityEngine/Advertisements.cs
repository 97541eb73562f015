// Stand-in for the Unity Ads service (UnityEngine.Advertisements): no ad is fetched; the ad is a blank placeholder.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool ready = true; // a test may say that no ad is ready

		public static bool IsReady() { return ready; }

		/// <summary>
		/// Show prints one line and returns; Unity Ads would play an ad over the game.
		/// </summary>
		public static void Show() { Console.WriteLine("ad: a blank placeholder is shown"); }
	}
}
