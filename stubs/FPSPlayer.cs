// Stand-in for the player controller of the shooter kit: only the health that the level reads,
// set by the player (here, by the host).
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
    public static float playerhealth;
}
