namespace Base
{
    /// <summary>
    /// The game's save worker: the whole-game save holds the camera.
    /// </summary>
    public class GameStateSaveWorker : GameSaveWorker
    {
        public GameStateSaveWorker()
        {
            AddContainer(new CameraSaveContainer());
        }
    }
}
