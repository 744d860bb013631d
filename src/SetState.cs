using UnityEngine;

/// <summary>
/// Launcher only declares a field of this type; it has no behaviour of its own.
/// </summary>
public class SetState : MonoBehaviour
{
}
