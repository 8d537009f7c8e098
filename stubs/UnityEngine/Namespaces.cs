// Stand-in for the Unity engine namespaces that the nodes only import.
namespace UnityEngine.Audio { public static class NamespaceMarker { } }
namespace UnityEngine.UI { public static class NamespaceMarker { } }
namespace UnityEngine.EventSystems { public static class NamespaceMarker { } }
