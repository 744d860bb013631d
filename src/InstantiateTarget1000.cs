using UnityEngine;

/// <summary>
/// A random target: takes one of three slots side by side under TargetParents (position 1 to 3) and shows
/// its look (sprite 1 to 5; 4 and 5 mark the special target of the clock and easy-coins modes).
/// The round builders mark the slots they give out in Constants.random; once placed, the target frees its
/// slot for the next round, and it leaves when that round is built.
/// </summary>
public class InstantiateTarget1000 : MonoBehaviour
{
	public int position;
	public int sprite;
	public float slotWidth = 2.5f;
	int round;

	void Start()
	{
		round = Constants.randomLevel;
		transform.localPosition = new Vector3((position - 2) * slotWidth, 0, 0);
		GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Textures/Target_" + sprite);
		Constants.random[position - 1] = false;
	}

	void Update()
	{
		if (Constants.randomLevel != round)
		{
			Destroy(gameObject);
		}
	}
}
