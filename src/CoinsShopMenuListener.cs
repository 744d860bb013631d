/*
 * Adds the coins of a bought pack, chosen by its product id, to the saved balance through
 * ControllerScript.
 */
using UnityEngine;

/// <summary>
/// The coin shop; the store hands it each bought coin pack.
/// </summary>
public class CoinsShopMenuListener : MonoBehaviour
{
	public void insappPurcahseSuccessfull(string productId)
	{
		// An id that matches none of the six packs leaves this at 0, so the balance is saved
		// unchanged.
		int coins = 0;
		switch (productId)
		{
		case Constants.INAPPKEY_100COINS:
			coins = 100;
			break;
		case Constants.INAPPKEY_250COINS:
			coins = 250;
			break;
		case Constants.INAPPKEY_500COINS:
			coins = 500;
			break;
		case Constants.INAPPKEY_1000COINS:
			coins = 1000;
			break;
		case Constants.INAPPKEY_5000COINS:
			coins = 5000;
			break;
		case Constants.INAPPKEY_10000COINS:
			coins = 10000;
			break;
		}
		ControllerScript.updateCoins(ControllerScript.getCoins() + coins);
	}
}
