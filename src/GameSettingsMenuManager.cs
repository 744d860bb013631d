using UnityEngine;

/// <summary>
/// The settings menu; the store hands it the bought or restored ad removal.
/// </summary>
public class GameSettingsMenuManager : MonoBehaviour
{
	public void adRemovalInappSuccessfull()
	{
		GameConstants.turnOffAds();
	}
}
