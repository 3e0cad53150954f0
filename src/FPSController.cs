/// <summary>
/// The player's state for this frame. The player's movement and combat code sets these flags, and
/// AnimationController reads them in Update to pick the clip. Neither standing nor walking means
/// running.
/// </summary>
public class FPSController {
    public static bool isEating;
    public static bool isStanding;
    public static bool isWalkingOrRunning;
    public static bool walkingBack;
    public static bool isDead;
    public static bool isBite;
    public static bool isHit;
    public static float v_Magnitude;
}
