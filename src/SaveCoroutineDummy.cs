using UnityEngine;

namespace Base
{
    /// <summary>
    /// Makeshift class to enable coroutines in static manner.
    /// </summary>
    public class SaveCoroutineDummy : MonoBehaviour
    {
    }
}
