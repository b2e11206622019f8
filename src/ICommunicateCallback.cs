/*
 * One contract receives string markers and carries a CallbackParam; the other gives a choice
 * prompt's header, body, image and timer.
 */
using UnityEngine;

namespace Base
{
    public interface ICommunicateCallback
    {
        void OnCallback(string marker);
        CallbackParam       Param { get; }
    }

    public interface ICommunicateChoiceCallback
    {
        string          Header { get; }
        string          Body { get; }
        Sprite          Image { get; }
        int             Timer { get; }
    }
}
