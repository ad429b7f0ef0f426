/*
 * Buys one booster of a type, and only when Gems cover the price.
 */
using InitScriptName;

public class AnimationManager
{
	public static AnimationManager instance = new ();

	public void BuyBoost (BoostType type, int price)
	{
		if (InitScript.Gems >= price)
			InitScript.Instance.BuyBoost (type, 1, price);
	}
}
