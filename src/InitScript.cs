/*
 * Keeps booster stock in PlayerPrefs under each BoostType's name, plus a static gem count;
 * SpendBoost is BuyBoost with count -1 and price 0.
 */
using UnityEngine;

namespace InitScriptName
{
	public enum BoostType
	{
		BombBallBoost,
		ColorBallBoost,
		FiveBallsBoost
	}

	public class InitScript
	{
		public static InitScript Instance = new ();
		public static int Gems;

		public void SpendBoost (BoostType type)
		{
			BuyBoost (type, -1, 0);
		}

		public void BuyBoost (BoostType type, int count, int price)
		{
			PlayerPrefs.SetInt ("" + type, PlayerPrefs.GetInt ("" + type) + count);
			Gems -= price;
		}
	}
}
