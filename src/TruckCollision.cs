using UnityEngine;

/// <summary>
/// The truck's script: counts the crash hits that CarCollision takes off the life bar.
/// </summary>
public class TruckCollision : MonoBehaviour
{
    public int c;
}
