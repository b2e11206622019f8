/*
 * Specialises SceneObjectsCollection for FMOD StudioEventEmitter components and adds no members.
 */
using FMODUnity;

namespace Base
{
    public class FMODEmitterCollection : SceneObjectsCollection<StudioEventEmitter>
    {
    }
}
