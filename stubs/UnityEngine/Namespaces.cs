// Stand-in for engine namespaces that src/ imports without using a type from them; a namespace
// exists for `using` only when it holds a type, so each holds an empty marker.
namespace UnityEngine.Video { internal static class Namespace { } }
namespace UnityEngine.Timeline { internal static class Namespace { } }
namespace UnityEngine.Playables { internal static class Namespace { } }
namespace UnityEngine.AI { internal static class Namespace { } }
namespace UnityEngine.Networking { internal static class Namespace { } }
namespace UnityEngine.EventSystems { internal static class Namespace { } }
