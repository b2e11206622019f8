// Stand-in for the FMOD core API (FMOD is not available here): sounds are handles, nothing is heard.
using System;
using System.Collections.Generic;

namespace FMOD
{
    public enum RESULT
    {
        OK,
        ERR_EVENT_NOTFOUND,
        ERR_INVALID_HANDLE
    }

    [Flags]
    public enum MODE : uint
    {
        LOOP_NORMAL = 0x2,
        CREATECOMPRESSEDSAMPLE = 0x200,
        NONBLOCKING = 0x10000
    }

    public struct CREATESOUNDEXINFO
    {
    }

    public struct Sound
    {
        private static readonly HashSet<IntPtr> live = new HashSet<IntPtr>();
        private static long lastHandle;
        public IntPtr handle;

        public Sound( IntPtr ptr )
        {
            handle = ptr;
        }

        internal static Sound Create()
        {
            var sound = new Sound( (IntPtr)( ++lastHandle ) );
            live.Add( sound.handle );
            return sound;
        }

        public RESULT release()
        {
            return live.Remove( handle ) ? RESULT.OK : RESULT.ERR_INVALID_HANDLE;
        }
    }

    /// <summary>The core system; a non-blocking load returns at once, and nothing is decoded here.</summary>
    public struct System
    {
        public RESULT createSound( string name, MODE mode, out Sound sound )
        {
            sound = Sound.Create();
            return RESULT.OK;
        }

        public RESULT createSound( string name, MODE mode, ref CREATESOUNDEXINFO exinfo, out Sound sound )
        {
            return createSound( name, mode, out sound );
        }
    }
}
