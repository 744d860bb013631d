using UnityEngine;

public class Area_Script : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// A keeper that leaves this trigger volume is sent back to its origin.
    /// </summary>
    void OnTriggerExit(Collider coll)
    {
        if (coll.gameObject.tag == "GoalKeeper" ||
            coll.gameObject.tag == "GoalKeeper_Oponent")
        {
            // Both keeper tags must carry GoalKeeper_Script, or GetComponent returns null here.
            coll.gameObject.GetComponent<GoalKeeper_Script>().state =
                                        GoalKeeper_Script.GoalKeeper_State.GO_ORIGIN;
        }
    }
}
