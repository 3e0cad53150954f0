// A plain stand-in for Standard Assets' first-person controller: AnimationController only looks it up.
namespace UnityStandardAssets.Characters.FirstPerson
{
    public class RigidbodyFirstPersonController : UnityEngine.MonoBehaviour
    {
    }
}
