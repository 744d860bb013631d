/*
 * Moves the camera after each frame's updates, following the state in the InGameState_Script on
 * the same object. During play, goal kicks and kick-off preparation it eases toward the target
 * plus targetOffsetPos and looks at the target. In the corner states it jumps behind and above the
 * player chosen to throw in.
 */
using UnityEngine;

public class Camera_Script : MonoBehaviour
{
    public Transform target;
    public Vector3 targetOffsetPos;
    Vector3 oldPos;

    // Use this for initialization
    void Start()
    {

    }

    void LateUpdate()
    {
        if (GetComponent<InGameState_Script>().state == 
            InGameState_Script.InGameState.PLAY ||
            GetComponent<InGameState_Script>().state == 
            InGameState_Script.InGameState.GOAL_KICK_RUNNING ||
            GetComponent<InGameState_Script>().state ==
            InGameState_Script.InGameState.GOAL_KICK_KICKING ||
            GetComponent<InGameState_Script>().state ==
            InGameState_Script.InGameState.PREPARE_TO_KICK_OFF)
        {
            oldPos = transform.position;
            Vector3 newPos = new Vector3(target.position.x + targetOffsetPos.x,
                                         target.position.y + targetOffsetPos.y,
                                         target.position.z + targetOffsetPos.z);

            // Each frame closes 5% of the remaining gap: heading from 0 toward 10, the camera sits
            // at 0.5, then 0.975, approaching without snapping.
            float x = Mathf.Lerp(oldPos.x, newPos.x, 0.05f);
            float y = Mathf.Lerp(oldPos.y, newPos.y, 0.05f);
            float z = Mathf.Lerp(oldPos.z, newPos.z, 0.05f);

            transform.position = new Vector3(x, y, z);
            transform.LookAt(target);
        }

        if (GetComponent<InGameState_Script>().state == 
            InGameState_Script.InGameState.CORNER_CHASING ||
            GetComponent<InGameState_Script>().state ==
            InGameState_Script.InGameState.CORNER_DOING)
        {
            GameObject playerToThrowIn =
                        GetComponent<InGameState_Script>().candidateToThrowIn;
            if (playerToThrowIn)
            {
                // Placed 15 units behind and 3 above the thrower; with no candidate the camera
                // stays where it was.
                transform.position = playerToThrowIn.transform.position -
                                     playerToThrowIn.transform.forward * 15.0f +
                                     playerToThrowIn.transform.up * 3.0f;
                transform.LookAt(target);
            }
        }
    }
}
