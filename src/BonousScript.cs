using UnityEngine;

public class BonousScript : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Any collider whose name starts with Ball removes this bonus on contact.
	/// </summary>
	void OnCollisionEnter(Collision collision)
	{
		if (collision.collider.name.StartsWith ("Ball"))
		 {

			Destroy(gameObject);

				
		
		
		}
	}
}
