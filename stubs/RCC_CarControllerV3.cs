// A plain stand-in of the third-party vehicle controller asset: the car's driving is not rebuilt
// here. CarCollision only switches it off through `enabled`.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
}
