// Stand-in for the FMOD Studio API (FMOD is not available here): event instances keep their state, play their
// programmer sound to its end and run their callbacks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using FMODUnity;

namespace FMOD.Studio
{
    public enum STOP_MODE
    {
        IMMEDIATE = 1
    }

    public enum PLAYBACK_STATE
    {
        PLAYING = 0,
        STOPPED = 2
    }

    [Flags]
    public enum EVENT_CALLBACK_TYPE : uint
    {
        DESTROYED = 0x2,
        STOPPED = 0x20,
        CREATE_PROGRAMMER_SOUND = 0x80,
        DESTROY_PROGRAMMER_SOUND = 0x100,
        SOUND_STOPPED = 0x4000,
        ALL = 0xFFFFFFFF
    }

    public delegate RESULT EVENT_CALLBACK( EVENT_CALLBACK_TYPE type, IntPtr _event, IntPtr parameters );

    [StructLayout( LayoutKind.Sequential )]
    public struct PROGRAMMER_SOUND_PROPERTIES
    {
        public IntPtr sound;
        public int subsoundIndex;
    }

    public struct SOUND_INFO
    {
        public string name_or_data;
        public MODE mode;
        public CREATESOUNDEXINFO exinfo;
        public int subsoundindex;
    }

    /// <summary>
    /// The Studio system: global parameters are kept; no banks are loaded, and the audio table is the folder
    /// AudioTable in StreamingAssets (where the banks would be), an entry for each file keyed by its name
    /// without extension.
    /// </summary>
    public struct System
    {
        private static readonly Dictionary<string, float> parameters = new Dictionary<string, float>();

        public RESULT setParameterByName( string name, float value, bool ignoreseekspeed = false )
        {
            parameters[name] = value;
            return RESULT.OK;
        }

        public RESULT getParameterByName( string name, out float value )
        {
            return parameters.TryGetValue( name, out value ) ? RESULT.OK : RESULT.ERR_EVENT_NOTFOUND;
        }

        public RESULT getSoundInfo( string key, out SOUND_INFO info )
        {
            info = default;
            string table = Path.Combine( UnityEngine.Application.streamingAssetsPath, "AudioTable" );
            string file = Directory.Exists( table )
                ? Array.Find( Directory.GetFiles( table ), f => Path.GetFileNameWithoutExtension( f ) == key )
                : null;
            if ( file == null )
            {
                return RESULT.ERR_EVENT_NOTFOUND;
            }
            info.name_or_data = file;
            // -1: the entry is a whole file here, not a subsound of a bank.
            info.subsoundindex = -1;
            return RESULT.OK;
        }

        /// <summary>Advances the playing events by the frame's real time; FMOD for Unity calls it each frame.</summary>
        public RESULT update()
        {
            EventInstance.Advance( UnityEngine.Time.unscaledDeltaTime );
            return RESULT.OK;
        }
    }

    /// <summary>
    /// Plays its programmer sound, when the callback gave one, to its end (while not paused) and then stops;
    /// with no sound (no banks hold its timeline) it plays until stopped. A released instance is destroyed
    /// once stopped; its handle is then invalid.
    /// </summary>
    public struct EventInstance
    {
        private sealed class Data
        {
            public IntPtr handle, userData, sound;
            public string path;
            public EVENT_CALLBACK callback;
            public EVENT_CALLBACK_TYPE mask;
            public bool playing, paused, released;
            public int subsoundIndex;
            public float position;
        }

        private static readonly Dictionary<IntPtr, Data> live = new Dictionary<IntPtr, Data>();
        private static long lastHandle;
        public IntPtr handle;

        public EventInstance( IntPtr ptr )
        {
            handle = ptr;
        }

        internal static EventInstance Create( string path )
        {
            var instance = new EventInstance( (IntPtr)( ++lastHandle ) );
            live[instance.handle] = new Data { handle = instance.handle, path = path };
            return instance;
        }

        private Data D => live.TryGetValue( handle, out var d ) ? d : null;

        private RESULT With( Action<Data> action )
        {
            var d = D;
            if ( d == null )
            {
                return RESULT.ERR_INVALID_HANDLE;
            }
            action( d );
            return RESULT.OK;
        }

        public bool isValid() => D != null;

        public RESULT setUserData( IntPtr userdata ) => With( d => d.userData = userdata );

        public RESULT getUserData( out IntPtr userdata )
        {
            userdata = D?.userData ?? IntPtr.Zero;
            return isValid() ? RESULT.OK : RESULT.ERR_INVALID_HANDLE;
        }

        public RESULT setCallback( EVENT_CALLBACK callback, EVENT_CALLBACK_TYPE callbackmask = EVENT_CALLBACK_TYPE.ALL ) =>
            With( d =>
            {
                d.callback = callback;
                d.mask = callbackmask;
            } );

        public RESULT setPaused( bool paused ) => With( d => d.paused = paused );

        public RESULT getPaused( out bool paused )
        {
            paused = D?.paused ?? false;
            return isValid() ? RESULT.OK : RESULT.ERR_INVALID_HANDLE;
        }

        public RESULT getPlaybackState( out PLAYBACK_STATE state )
        {
            state = D?.playing == true ? PLAYBACK_STATE.PLAYING : PLAYBACK_STATE.STOPPED;
            return isValid() ? RESULT.OK : RESULT.ERR_INVALID_HANDLE;
        }

        /// <summary>Starts (or restarts) the event; its programmer instrument asks the callback for a sound.</summary>
        public RESULT start() => With( d =>
        {
            StopSound( d );
            d.playing = true;
            d.position = 0f;
            RuntimeManager.PlayedEvents.Add( d.path );
            var props = Properties( d, EVENT_CALLBACK_TYPE.CREATE_PROGRAMMER_SOUND,
                new PROGRAMMER_SOUND_PROPERTIES { subsoundIndex = -1 } );
            d.sound = props.sound;
            d.subsoundIndex = props.subsoundIndex;
        } );

        public RESULT stop( STOP_MODE mode ) => With( d =>
        {
            if ( !d.playing )
            {
                return;
            }
            StopSound( d );
            d.playing = false;
            Fire( d, EVENT_CALLBACK_TYPE.STOPPED, IntPtr.Zero );
            if ( d.released )
            {
                Destroy( d );
            }
        } );

        public RESULT release() => With( d =>
        {
            d.released = true;
            if ( !d.playing )
            {
                Destroy( d );
            }
        } );

        /// <summary>Moves the playing, unpaused events with a sound on; those past its length end.</summary>
        internal static void Advance( float seconds )
        {
            foreach ( var d in new List<Data>( live.Values ) )
            {
                if ( !d.playing || d.paused || d.sound == IntPtr.Zero )
                {
                    continue;
                }
                d.position += seconds;
                if ( d.position >= new Sound( d.sound ).Length )
                {
                    new EventInstance( d.handle ).stop( STOP_MODE.IMMEDIATE );
                }
            }
        }

        private static void StopSound( Data d )
        {
            if ( d.sound == IntPtr.Zero )
            {
                return;
            }
            Fire( d, EVENT_CALLBACK_TYPE.SOUND_STOPPED, d.sound );
            Properties( d, EVENT_CALLBACK_TYPE.DESTROY_PROGRAMMER_SOUND,
                new PROGRAMMER_SOUND_PROPERTIES { sound = d.sound, subsoundIndex = d.subsoundIndex } );
            d.sound = IntPtr.Zero;
        }

        private static void Destroy( Data d )
        {
            Fire( d, EVENT_CALLBACK_TYPE.DESTROYED, IntPtr.Zero );
            live.Remove( d.handle );
        }

        /// <summary>Passes the properties to the callback in native memory and reads back what it wrote.</summary>
        private static PROGRAMMER_SOUND_PROPERTIES Properties( Data d, EVENT_CALLBACK_TYPE type, PROGRAMMER_SOUND_PROPERTIES props )
        {
            IntPtr ptr = Marshal.AllocHGlobal( Marshal.SizeOf<PROGRAMMER_SOUND_PROPERTIES>() );
            try
            {
                Marshal.StructureToPtr( props, ptr, false );
                Fire( d, type, ptr );
                return Marshal.PtrToStructure<PROGRAMMER_SOUND_PROPERTIES>( ptr );
            }
            finally
            {
                Marshal.FreeHGlobal( ptr );
            }
        }

        private static void Fire( Data d, EVENT_CALLBACK_TYPE type, IntPtr parameters )
        {
            if ( d.callback != null && ( d.mask & type ) != 0 )
            {
                d.callback( type, d.handle, parameters );
            }
        }
    }
}
