using UnityEngine;

/// <summary>
/// The kicker: plays its kick and goes back to where and as it started for the next shot.
/// </summary>
public class PlayerScript : MonoBehaviour
{
	Vector3 initialPosition;
	Quaternion initialRotation;

	void Start()
	{
		initialPosition = transform.position;
		initialRotation = transform.rotation;
	}

	public void playKickAnimation()
	{
		GetComponent<Animation>().Play();
	}

	public void resetPlayerToInitial()
	{
		transform.position = initialPosition;
		transform.rotation = initialRotation;
	}
}
