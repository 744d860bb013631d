using UnityEngine;

public class SetShield : MonoBehaviour {

    /// <summary>
    /// PlayerPrefs key whose stored team name selects the Textures/Shield_ sprite.
    /// </summary>
    public string localOrVisiting;

	// Use this for initialization
	void Start () {

        string localName = PlayerPrefs.GetString(localOrVisiting);
        Sprite sprite = Resources.Load<Sprite>("Textures/Shield_" + localName);

	    // Cast needs a SpriteRenderer on this object; any other renderer throws.
	    SpriteRenderer renderer = (SpriteRenderer) GetComponent<Renderer>();
	    renderer.sprite = sprite;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
