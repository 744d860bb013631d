/*
 * Links in-app purchases to native iOS code: PurchaseItem and RestoreProducts call functions
 * linked into the app. The handler methods get results as a product name string. Successful
 * purchases go by product ID to either the settings menu or the coin shop listener, each found by
 * tag. The object persists across scene loads, so it remains available after menus change.
 */
using UnityEngine;
using System.Runtime.InteropServices;  // For DLLImport

public class IOS_StoreKitManagerScript : MonoBehaviour
{

    /// <summary>
    /// "__Internal" binds to functions statically linked into the iOS build, so these calls work
    /// only there.
    /// </summary>
    [DllImport ("__Internal")]
    private static extern void _purchaseItem(string inApp_id);

    [DllImport ("__Internal")]
    private static extern void _restoreNonConsumableItems();

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public static void PurchaseItem(string itemID)
    {
        _purchaseItem(itemID);
        
    }

    public static void RestoreProducts()
    {
        _restoreNonConsumableItems();
    }

    void InAppSuccessfull(string name)
    {
        Debug.Log(name + " InAppSuccessfull KEY " + name);
        // One product ID goes to the settings menu's ad removal handler. Every other ID goes to
        // the coin shop listener, which needs an object tagged MenuListener in the scene.
        if(name.Equals("com.realfootball.removeads"))
        {
            GameObject.FindGameObjectWithTag("SettingsMenuListener").GetComponent<GameSettingsMenuManager>().adRemovalInappSuccessfull();
        }
        else
        {
            GameObject.FindGameObjectWithTag("MenuListener").GetComponent<CoinsShopMenuListener>().insappPurcahseSuccessfull(name);
        }
    }

    void InAppFailed(string name)
    {
        Debug.Log(name + " InAppFailed KEY " + name);
    }

    void RestoreSuccessfull(string name)
    {
        Debug.Log (name + " RestoreSuccessfull");
        // A successful restore is always treated as the ad removal purchase.
        GameObject.FindGameObjectWithTag ("SettingsMenuListener").GetComponent<GameSettingsMenuManager> ().adRemovalInappSuccessfull ();
    }
    
    void RestoreFailed(string name)
    {
        Debug.Log (name + " RestoreFailed");
    }
}
