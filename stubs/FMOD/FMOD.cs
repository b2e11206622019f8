// Stand-in for the FMOD core API (FMOD is not available here): sounds are handles with the length of their
// PCM WAV file, nothing is heard.
using System;
using System.Collections.Generic;
using System.IO;

namespace FMOD
{
    public enum RESULT
    {
        OK,
        ERR_EVENT_NOTFOUND,
        ERR_FILE_NOTFOUND,
        ERR_FORMAT,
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
        /// <summary>Length in seconds of each live sound.</summary>
        private static readonly Dictionary<IntPtr, float> live = new Dictionary<IntPtr, float>();
        private static long lastHandle;
        public IntPtr handle;

        public Sound( IntPtr ptr )
        {
            handle = ptr;
        }

        internal static Sound Create( float length )
        {
            var sound = new Sound( (IntPtr)( ++lastHandle ) );
            live[sound.handle] = length;
            return sound;
        }

        /// <summary>Seconds the sound plays for; 0 for a released or unknown handle.</summary>
        internal float Length => live.TryGetValue( handle, out float length ) ? length : 0f;

        public RESULT release()
        {
            return live.Remove( handle ) ? RESULT.OK : RESULT.ERR_INVALID_HANDLE;
        }
    }

    /// <summary>The core system; a sound is a PCM WAV file, read only for its length (its data chunk over its byte rate).</summary>
    public struct System
    {
        public RESULT createSound( string name, MODE mode, out Sound sound )
        {
            sound = default;
            if ( !File.Exists( name ) )
            {
                return RESULT.ERR_FILE_NOTFOUND;
            }
            using var reader = new BinaryReader( File.OpenRead( name ) );
            string Tag() => new string( Array.ConvertAll( reader.ReadBytes( 4 ), b => (char)b ) );
            // The chunks follow the 12-byte "RIFF" size "WAVE" header.
            reader.BaseStream.Position = 12;
            uint byteRate = 0;
            while ( reader.BaseStream.Length - reader.BaseStream.Position >= 8 )
            {
                string chunk = Tag();
                uint size = reader.ReadUInt32();
                long next = reader.BaseStream.Position + size + ( size & 1 );
                if ( chunk == "fmt " && size >= 12 )
                {
                    reader.ReadUInt32();
                    reader.ReadUInt32();
                    byteRate = reader.ReadUInt32();
                }
                else if ( chunk == "data" && byteRate > 0 )
                {
                    sound = Sound.Create( (float)size / byteRate );
                    return RESULT.OK;
                }
                reader.BaseStream.Position = next;
            }
            return RESULT.ERR_FORMAT;
        }

        public RESULT createSound( string name, MODE mode, ref CREATESOUNDEXINFO exinfo, out Sound sound )
        {
            return createSound( name, mode, out sound );
        }
    }
}
