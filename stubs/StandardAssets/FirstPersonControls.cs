/*
 * Stands in for the engine's first-person controller scripts. The game only switches them on and
 * off to freeze the player, so each is a plain MonoBehaviour.
 */
public class MouseLook : UnityEngine.MonoBehaviour
{
}

public class FPSInputController : UnityEngine.MonoBehaviour
{
}

public class CharacterMotor : UnityEngine.MonoBehaviour
{
}
