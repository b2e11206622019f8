/*
 * Save participant tied to a GameSaveWorker; SetData returns an IEnumerator, so restoring can run
 * in steps.
 */
using System.Collections;

namespace Base
{
    public interface IGameSaveContainer
    {
        void AssignWorkerParent(GameSaveWorker worker);
        void GatherData();
        IEnumerator SetData();
        void SetRawData(string data);
        string GetRawData();
    }
}
