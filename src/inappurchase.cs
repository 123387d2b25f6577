using UnityEngine;

/// <summary>
/// The truck in play, set by the truck choice: 0 the car transporter, 1 the trailer truck.
/// </summary>
public class inappurchase : MonoBehaviour
{
    public static int count;
}
