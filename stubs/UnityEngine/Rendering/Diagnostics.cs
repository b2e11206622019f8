// Stand-in for the UnityEngine.Profiling and UnityEngine.Assertions namespaces (Unity is not available here):
// the game only names them in `using` lines.
namespace UnityEngine.Profiling
{
    public static class Profiler
    {
    }
}

namespace UnityEngine.Assertions
{
    public static class Assert
    {
    }
}
