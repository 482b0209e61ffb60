// Part of the stand-in for the Unity engine: the UnityEngine.UI namespace, which a src file imports (using UnityEngine.UI) but uses nothing from.
namespace UnityEngine.UI
{
    internal static class NamespaceMarker { }
}
