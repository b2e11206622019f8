/*
 * Exposes the CutsceneCamera that an object holds.
 */
namespace Base
{
    public interface ICutsceneCameraContainer
    {
        CutsceneCamera CutsceneCamera { get; }
    }
}
