/*
 * Stores saves as ".bl" files in a per-user folder, and does reads and writes on a dedicated
 * thread that the base class polls. SetSerializationFile sets the path that every later job uses.
 * Serialize and Deserialize start a thread with a fresh cancellation source. Delete and
 * GetSaveInfo run at once on the caller. When Steam is initialised, the folder nests under the
 * Steam user ID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Steamworks;
using UnityEngine;

namespace Base
{
    public class GameSerializerStandalone : GameSerializer
    {
        /// <summary>
        /// Every read checks the folder and creates it if missing. Example result:
        /// persistentDataPath + "/Steam/" + the numeric Steam ID.
        /// </summary>
        public static string SaveDirectory
        {
            get
            {
                string directory = Application.persistentDataPath;
                if ( SteamManager.Initialized )
                {
                    directory = string.Format( "{0}/Steam/{1}", Application.persistentDataPath, SteamUser.GetSteamID().m_SteamID );
                }

                if ( !Directory.Exists( directory ) )
                {
                    Directory.CreateDirectory( directory );
                }

                return directory;
            }
        }

        private Thread _workThread;
        private CancellationTokenSource _stopSource;
        private byte[] _serializationData;
        /// <summary>
        /// Full path including the ".bl" extension, set by SetSerializationFile.
        /// </summary>
        private string _filePath;

        protected override void Deserialize()
        {
            // A missing file yields null data and starts no thread. IsWorking() is then false at
            // once, so the base coroutine reports failure in the same frame.
            if ( !File.Exists( _filePath ) )
            {
                SetDeserializationData( null );
                return;
            }

            _stopSource = new CancellationTokenSource();
            _workThread = new Thread( DeserializationProcess );
            _workThread.Start();
        }

        protected override void Serialize( byte[] data )
        {
            _serializationData = data;
            _stopSource = new CancellationTokenSource();
            _workThread = new Thread( SerializationProcess );
            _workThread.Start();
        }

        /// <summary>
        /// Runs synchronously, so DeletionCoroutine finds IsWorking() false and finishes without
        /// yielding.
        /// </summary>
        protected override void Delete()
        {
            if ( File.Exists( _filePath ) )
            {
                File.Delete( _filePath );
            }
        }

        public override void ForceStop()
        {
            if ( !IsWorking() )
            {
                return;
            }

            // Cancels the file operation and waits for the worker to end, then discards any partial
            // data so the pending callback sees failure.
            _stopSource.Cancel();
            OnFinishWorking();
            SetDeserializationData( null );
        }

        private void SerializationProcess()
        {
            // Written to a file beside the old one and moved over it once whole, so a stopped or
            // failed write leaves the old save in place.
            string tempPath = _filePath + ".tmp";

            try
            {
                // Wait wraps a cancellation in AggregateException, which the filter below matches.
                // File.Move with overwrite replaces the old save in one step.
                File.WriteAllBytesAsync( tempPath, _serializationData, _stopSource.Token ).Wait();
                File.Move( tempPath, _filePath, true );
            }
            catch ( AggregateException e ) when ( e.InnerException is OperationCanceledException )
            {
                // Only cancellation is caught here. Any other exception ends the thread without a
                // move.
                File.Delete( tempPath );
            }
        }

        private void DeserializationProcess()
        {
            try
            {
                // Result blocks this worker thread, not the main thread. On cancellation nothing
                // is set, the field keeps the null left after the previous read, and the load
                // reports failure.
                SetDeserializationData( File.ReadAllBytesAsync( _filePath, _stopSource.Token ).Result );
            }
            catch ( AggregateException e ) when ( e.InnerException is OperationCanceledException )
            {
            }
        }

        public override void GetSaveInfo( string file, System.Action<GameSave.SaveFileInfo> callback )
        {
            callback( GetInfo( file ) );
        }

        /// <summary>
        /// Keeps files whose full path contains GameSave.SaveStateFileName and orders them newest
        /// saveDate first. Each comparison builds two FileInfo objects through GetInfo, and each
        /// GetInfo call reads SaveDirectory again.
        /// </summary>
        public override string[] GetSaveFiles()
        {
            var fileList = new List<string>( Directory.GetFiles( SaveDirectory ) );
            for ( int i = fileList.Count - 1; i >= 0; i-- )
            {
                if ( !fileList[i].Contains( GameSave.SaveStateFileName ) )
                {
                    fileList.RemoveAt( i );
                }
            }

            fileList.Sort( ( f1, f2 ) =>
            {
                var info2 = GetInfo( Path.GetFileNameWithoutExtension( f2 ) );
                var info1 = GetInfo( Path.GetFileNameWithoutExtension( f1 ) );
                // Comparing info2 with info1 reverses the order, so later dates come first.
                return info2.saveDate.CompareTo( info1.saveDate );
            } );
            return fileList.ToArray();
        }

        private GameSave.SaveFileInfo GetInfo( string file )
        {
            // Takes a name without extension and appends ".bl", the same way SetSerializationFile
            // builds the path.
            return new GameSave.SaveFileInfo( new FileInfo( SaveDirectory + "/" + file + ".bl" ) );
        }

        /// <summary>
        /// True only while a thread is alive. A job that started no thread reads as finished.
        /// </summary>
        public override bool IsWorking()
        {
            return _workThread != null && _workThread.IsAlive;
        }

        /// <summary>
        /// Join returns at once for a thread that has ended. Dropping the data buffer lets the
        /// written bytes be collected.
        /// </summary>
        protected override void OnFinishWorking()
        {
            if ( _workThread != null )
            {
                // Join waits for a thread that has ended or was stopped, so the thread reference
                // can be dropped.
                _workThread.Join();
                _workThread = null;
            }

            _serializationData = null;
        }

        /// <summary>
        /// The argument is a bare name. For example, "slot1" becomes SaveDirectory + "/slot1.bl".
        /// </summary>
        public override void SetSerializationFile( string file )
        {
            _filePath = SaveDirectory + "/" + file + ".bl";
        }
    }
}
