/*
 * Runs save, load and delete jobs as coroutines on GameSave.CoroutineDummy, over a worker that a
 * subclass provides. Each public entry refuses to start while IsWorking() is true, stores its
 * callbacks and starts a coroutine. The coroutine calls the abstract operation, polls IsWorking()
 * once per frame, then calls OnFinishWorking, clears IsBusy and reports. Text is converted with
 * Encoding.Default in both directions. A subclass hands back the bytes it read through
 * SetDeserializationData, and null means failure.
 */
using System.Collections;
using System.Text;
using UnityEngine;

namespace Base
{
    public abstract class GameSerializer
    {
        public bool IsBusy { get; private set; }

        private System.Action onSerializedCallback;
        private System.Action<string> onDeserializedCallback;
        /// <summary>
        /// Only TryDeserialize sets this callback. Deserialize clears it, so a failure callback
        /// from an earlier call cannot fire.
        /// </summary>
        private System.Action onFailedCallback;

        /// <summary>
        /// Written by the subclass's worker and read once, after the worker has stopped.
        /// </summary>
        private byte[] _deserializedData;

        public abstract void SetSerializationFile( string file );
        public abstract void GetSaveInfo( string file, System.Action<GameSave.SaveFileInfo> callback );

        protected abstract void Serialize( byte[] data );
        protected abstract void Deserialize();
        protected abstract void Delete();
        public abstract void ForceStop();
        public abstract bool IsWorking();
        protected abstract void OnFinishWorking();

        /// <summary>
        /// Returns false without starting when the worker is busy. The callback carries no result
        /// and runs once the write job ends.
        /// </summary>
        public bool Serialize( string data, System.Action onSerializedCallback )
        {
            if ( IsWorking() )
            {
                Debug.LogError( "Trying to Serialize while work in progress!" );
                return false;
            }

            this.onSerializedCallback = onSerializedCallback;
            // The bytes are decoded with the same Encoding.Default in DeserializationCoroutine, so
            // the text round-trips through this pair.
            var dataBytes = Encoding.Default.GetBytes( data );
            GameSave.CoroutineDummy.StartCoroutine( this.SerializationCoroutine( dataBytes ) );
            return true;
        }

        public bool Deserialize( System.Action<string> onDeserializedCallback )
        {
            if ( IsWorking() )
            {
                Debug.LogError( "Trying to Deserialize while work in progress!" );
                return false;
            }

            this.onDeserializedCallback = onDeserializedCallback;
            this.onFailedCallback = null;
            GameSave.CoroutineDummy.StartCoroutine( this.DeserializationCoroutine() );
            return true;
        }

        /// <summary>
        /// Same as Deserialize, but returns nothing and adds a callback that runs when no data came
        /// back.
        /// </summary>
        public void TryDeserialize( System.Action<string> onDeserializedCallback, System.Action onFailedCallback )
        {
            if ( IsWorking() )
            {
                Debug.LogError( "Trying to Deserialize while work in progress!" );
                return;
            }

            this.onDeserializedCallback = onDeserializedCallback;
            this.onFailedCallback = onFailedCallback;
            GameSave.CoroutineDummy.StartCoroutine( this.DeserializationCoroutine() );
        }

        /// <summary>
        /// Takes no callback, so completion shows only through IsBusy turning false.
        /// </summary>
        public void DeleteFile()
        {
            if ( IsWorking() )
            {
                Debug.LogError( "Trying to Delete while work in progress!" );
                return;
            }

            GameSave.CoroutineDummy.StartCoroutine( DeletionCoroutine() );
        }

        /// <summary>
        /// The base returns null for serializers that cannot list saves.
        /// </summary>
        public virtual string[] GetSaveFiles()
        {
            return null;
        }

        private IEnumerator SerializationCoroutine( byte[] data )
        {
            // IsBusy covers the whole coroutine up to the callback, while IsWorking() only covers
            // the worker itself.
            IsBusy = true;
            Serialize( data );

            while ( IsWorking() )
            {
                yield return null;
            }

            // OnFinishWorking runs and IsBusy clears before the callback, so the worker is released
            // and a job the callback starts keeps its own IsBusy.
            OnFinishWorking();
            IsBusy = false;
            onSerializedCallback?.Invoke();
        }

        private IEnumerator DeserializationCoroutine()
        {
            IsBusy = true;
            Deserialize();

            while ( IsWorking() )
            {
                yield return null;
            }

            OnFinishWorking();
            var data = _deserializedData;
            // Cleared before the callbacks, so a later read that fails cannot hand back this
            // read's bytes, and a job they start keeps its own data and IsBusy.
            _deserializedData = null;
            IsBusy = false;
            // The failure branch also runs when data arrived but no success callback was given.
            // After Deserialize, that branch does nothing because onFailedCallback was cleared.
            if ( data != null && onDeserializedCallback != null )
            {
                onDeserializedCallback( Encoding.Default.GetString( data ) );
            }
            else
            {
                onFailedCallback?.Invoke();
            }    
        }

        private IEnumerator DeletionCoroutine()
        {
            IsBusy = true;
            Delete();

            while ( IsWorking() )
            {
                yield return null;
            }

            OnFinishWorking();

            IsBusy = false;
        }

        /// <summary>
        /// Called by subclasses, possibly from their worker, before the coroutine sees IsWorking()
        /// turn false.
        /// </summary>
        protected void SetDeserializationData( byte[] data )
        {
            _deserializedData = data;
        }
    }
}
