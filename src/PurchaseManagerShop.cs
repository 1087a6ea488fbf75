/*
 * Shop button handlers. Each diamond pack calls the Purchaser method of the same rank, so
 * Buy20Diamonds calls Buy1000Coins and so on up to Buy5000Diamonds, which calls Buy25000Coins.
 * Purchaser later calls back to set the result text.
 */
using UnityEngine;
using UnityEngine.UI;

public class PurchaseManagerShop : MonoBehaviour
{
	public Text failedText;
	
	public void Buy20Diamonds()
	{
		Purchaser.Instance.Buy1000Coins();
	}

	public void Buy50Diamonds()
	{
		Purchaser.Instance.Buy5000Coins();
	}

	public void Buy200Diamonds()
	{
		Purchaser.Instance.Buy10000Coins();
	}

	public void Buy500Diamonds()
	{
		Purchaser.Instance.Buy15000Coins();
	}
	public void Buy1000Diamonds()
	{
		Purchaser.Instance.Buy20000Coins();
	}
	public void Buy5000Diamonds()
	{
		Purchaser.Instance.Buy25000Coins();
	}
	
	public void PurchaseComplete()
	{
		failedText.text = "Purchase Completed";
	}

	public void purchaseFailed()
	{
		failedText.text = "Purchase failed, Try again.";
	}
}
