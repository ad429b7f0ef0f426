/*
 * Shows a booster's info panel or spends a stored boost, and lets the player buy more of that
 * boost. ShowBooster remembers the requested type. If the count saved for that type is zero or
 * less, it fills the panel's icons and texts and brings the panel to the front; otherwise it
 * spends one through InitScript. Both PurchaseBooster overloads act on the remembered type, so
 * ShowBooster must run first.
 */
using UnityEngine;
using InitScriptName;
using UnityEngine.UI;

public class BoosterPanel:MonoBehaviour {
	public GameObject	boosterPanel;
	public GameObject	buyCoinsPanel;

	[HideInInspector]
	public Image mainIcon;
	[HideInInspector]
	public Image icon1;
	[HideInInspector]
	public Image icon2;
	[HideInInspector]
	public Image icon3;
	[HideInInspector]
	public Sprite bombIcon;
	[HideInInspector]
	public Sprite rainbowIcon;
	[HideInInspector]
	public Sprite bonusIcon;
	[HideInInspector]
	public string bombTitle;
	[HideInInspector]
	public string rainbowTitle;
	[HideInInspector]
	public string bonusTitle;
	[HideInInspector]
	public string bombDescription;
	[HideInInspector]
	public string rainbowDescription;
	[HideInInspector]
	public string bonusDescription;
	public Text title;
	public Text description;

	BoostType boosterType;

	public void ShowBooster(BoostType boosterType)
	{
		this.boosterType = boosterType;
		// The PlayerPrefs key is the enum's name. A key that was never saved reads as 0, so the
		// panel opens.
		if (PlayerPrefs.GetInt(""+boosterType ) <= 0) 
		{
			// Types not listed here keep the previous sprites and texts, but the panel still
			// opens.
			switch (boosterType) 
			{
			case BoostType.BombBallBoost:
				SetAsPerBooster (bombIcon, bombTitle, bombDescription);
				break;
			case BoostType.ColorBallBoost:
				SetAsPerBooster (rainbowIcon, rainbowTitle, rainbowDescription);
				break;
			case BoostType.FiveBallsBoost:
				SetAsPerBooster (bonusIcon, bonusTitle, bonusDescription);
				break;
			}
			boosterPanel.gameObject.SetActive (true);
			boosterPanel.transform.SetAsLastSibling ();
		}
		else 
		{
			InitScript.Instance.SpendBoost (boosterType);
		}
	}

	void SetAsPerBooster (Sprite Icon, string Title, string Description)
	{
		mainIcon.sprite = Icon;
		icon1.sprite = Icon;
		icon2.sprite = Icon;
		icon3.sprite = Icon;
		title.text = Title;
		description.text = Description;
	}

	public void PurchaseBooster()
	{
		// Passes a fixed amount of 6 with the remembered type.
		AnimationManager.instance.BuyBoost(boosterType, 6);
	}

	public void PurchaseBooster(int price)
	{
		Debug.Log("i have "+InitScript.Gems+", it will cost "+price+" and i'll get "+(price/16)+" boost");
		// The number of boosts comes from integer division by 16: price 48 gives 3, price 20 gives
		// 1, and any price under 16 gives 0.
		if (InitScript.Gems >= price) 
		{
			InitScript.Instance.BuyBoost (boosterType, (price / 16), price);
		}
		else
		{
			// Without enough gems, nothing is bought and the coin-purchase panel opens instead.
			buyCoinsPanel.SetActive(true);
		}
	}
}
