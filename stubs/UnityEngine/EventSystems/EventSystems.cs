// Stand-ins for Unity's EventSystem and StandaloneInputModule, which route input to UI controls.
// Here they only mark that a scene has them.
namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour { }

    public class StandaloneInputModule : Behaviour { }
}
