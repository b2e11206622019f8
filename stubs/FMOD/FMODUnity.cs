// Stand-in for the FMOD for Unity integration (FMOD is not available here): it keeps what is played and set,
// and updates the Studio system each frame.
using System.Collections.Generic;
using FMOD.Studio;
using UnityEngine;

namespace FMODUnity
{
    /// <summary>Made (kept across scenes) with the first event; each frame it updates the Studio system.</summary>
    public class RuntimeManager : MonoBehaviour
    {
        private static RuntimeManager manager;

        /// <summary>Paths of the events started, in order (one-shots included).</summary>
        public static readonly List<string> PlayedEvents = new List<string>();
        public static readonly List<EventInstance> CreatedInstances = new List<EventInstance>();

        public static FMOD.Studio.System StudioSystem => default;

        public static FMOD.System CoreSystem => default;

        public static EventInstance CreateInstance( string path )
        {
            if ( !manager )
            {
                var go = new GameObject( "FMOD.UnityIntegration.RuntimeManager" );
                DontDestroyOnLoad( go );
                manager = go.AddComponent<RuntimeManager>();
            }
            var instance = EventInstance.Create( path );
            CreatedInstances.Add( instance );
            return instance;
        }

        public static void PlayOneShot( string path, Vector3 position = default )
        {
            var instance = CreateInstance( path );
            instance.start();
            instance.release();
        }

        private void Update()
        {
            StudioSystem.update();
        }
    }

    public class StudioEventEmitter : MonoBehaviour
    {
        public Dictionary<string, float> Params = new Dictionary<string, float>();

        public void SetParameter( string name, float value, bool ignoreseekspeed = false )
        {
            Params[name] = value;
        }
    }

    public class StudioListener : MonoBehaviour
    {
        /// <summary>Whether the camera moved this frame, as RTSCamera reports it.</summary>
        public static bool MainListenerMoved;
    }
}
