// Stand-in for NGUI's UIWidget, UILabel, UISprite, UILocalize and Localization. No language table ships,
// so a localized label shows its key.
using StandIn;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	/// <summary>The nearest widget above this one in the hierarchy.</summary>
	public UIWidget parent
	{
		get
		{
			for (Transform t = transform.parent; t != null; t = t.parent)
			{
				UIWidget w = t.gameObject.GetComponent<UIWidget>();
				if (w != null)
					return w;
			}
			return null;
		}
	}
}

public class UILabel : UIWidget
{
	public string text = string.Empty;
}

public class UISprite : UIWidget
{
	public string spriteName = string.Empty;
	public float fillAmount = 1f;
}

public class UILocalize : MonoBehaviour
{
	public string key;

	internal void Localize()
	{
		UILabel label = GetComponent<UILabel>();
		if (label != null && key != null)
			label.text = key;
	}
}

public static class Localization
{
	public static string language = "English";

	public static void LoadAndSelect(string value)
	{
		language = value;
		foreach (GameObject go in Engine.Objects)
		{
			UILocalize l = go.GetComponent<UILocalize>();
			if (l != null)
				l.Localize();
		}
	}
}
