/*
 * Plays one dialogue FMOD event at a time for each singleton type T, and feeds it a programmer
 * sound chosen by a key string. PlayDialogue stops any current dialogue, creates an instance, and
 * pins the key in a GCHandle stored as the instance's user data. It then registers one static
 * callback for all callback types, starts the instance and releases it. The callback reads the key
 * back. A key containing a dot is loaded as a file under StreamingAssets; any other key is looked
 * up in the Studio audio tables. Stop and destroy callbacks raise OnVOEnded with the key, and
 * DESTROYED frees the handle.
 */
using System;
using System.Runtime.InteropServices;
using AOT;
using FMOD.Studio;
using FMODUnity;
using UnityEngine;

namespace Base
{
    public abstract class VOSoundBase<T> : MonoSingleton<T> where T : MonoSingleton<T>
    {
        /// <summary>
        /// Kept in a field so the delegate passed to FMOD stays reachable while native code may
        /// call it.
        /// </summary>
        private EVENT_CALLBACK dialogueCallback;
        /// <summary>
        /// Static, so all code using the same T shares one handle. Null means no dialogue is
        /// playing.
        /// </summary>
        protected static EventInstance? _currentDialogue = default( EventInstance? );

        #region Mono

        private void Start()
        {
            this.OnStart();
        }

        public virtual void OnStart()
        {
            dialogueCallback = DialogueEventCallback;
            var _ = RuntimeManager.StudioSystem;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            StopDialogue();
        }

        #endregion

        public virtual void PlayDialogue( string key, string dialogueEvent )
        {
            StopDialogue();

            if ( string.IsNullOrEmpty( dialogueEvent ) )
            {
                return;
            }

            _currentDialogue = RuntimeManager.CreateInstance( dialogueEvent );

            // The pinned handle keeps the key string alive while FMOD holds the pointer to it. It
            // is freed only when the DESTROYED callback arrives.
            GCHandle gcHandle = GCHandle.Alloc( key, GCHandleType.Pinned );
            _currentDialogue.Value.setUserData( GCHandle.ToIntPtr( gcHandle ) );
            _currentDialogue.Value.setCallback( dialogueCallback, EVENT_CALLBACK_TYPE.ALL );
            _currentDialogue.Value.start();
            // After release, FMOD destroys the instance once it stops. The handle stays in
            // _currentDialogue so the dialogue can still be stopped or paused.
            _currentDialogue.Value.release();
        }

        public static void StopDialogue()
        {
            if ( !_currentDialogue.HasValue )
            {
                return;
            }

            _currentDialogue.Value.stop( FMOD.Studio.STOP_MODE.IMMEDIATE );
            _currentDialogue.Value.release();
            _currentDialogue = default( EventInstance? );
        }

        /// <summary>
        /// The attribute lets this static method be called back from native code on AOT platforms.
        /// </summary>
        [MonoPInvokeCallback( typeof(EVENT_CALLBACK) )]
        private static FMOD.RESULT DialogueEventCallback( EVENT_CALLBACK_TYPE type, IntPtr instancePtr,
            IntPtr parameterPtr )
        {
            var instance = new EventInstance( instancePtr );
            instance.getUserData( out var userData );

            var gcHandle = GCHandle.FromIntPtr( userData );
            var keyword = gcHandle.Target as string;

            switch ( type )
            {
                case EVENT_CALLBACK_TYPE.CREATE_PROGRAMMER_SOUND:
                    {
                        // NONBLOCKING loads the sound asynchronously. CREATECOMPRESSEDSAMPLE keeps
                        // it compressed in memory.
                        FMOD.MODE mode = FMOD.MODE.LOOP_NORMAL | FMOD.MODE.CREATECOMPRESSEDSAMPLE |
                                         FMOD.MODE.NONBLOCKING;
                        var parameter =
                            (PROGRAMMER_SOUND_PROPERTIES)Marshal.PtrToStructure( parameterPtr,
                                typeof(PROGRAMMER_SOUND_PROPERTIES) );

                        // Example: the key "vo/line1.ogg" opens streamingAssetsPath +
                        // "/vo/line1.ogg". A subsound index of -1 plays the whole file.
                        if ( keyword.Contains( "." ) )
                        {
                            if ( RuntimeManager.CoreSystem.createSound( Application.streamingAssetsPath + "/" + keyword,
                                     mode, out var sound ) == FMOD.RESULT.OK )
                            {
                                parameter.sound = sound.handle;
                                parameter.subsoundIndex = -1;
                                // Writes the struct back so FMOD sees the new sound. When loading
                                // fails, the struct is left unchanged.
                                Marshal.StructureToPtr( parameter, parameterPtr, false );
                            }
                        }
                        else
                        {
                            // Audio-table entries can sit inside a bank, so the entry's own mode
                            // is combined with the flags above and its subsound index is passed
                            // on.
                            if ( RuntimeManager.StudioSystem.getSoundInfo( keyword, out var soundInfo ) ==
                                 FMOD.RESULT.OK )
                            {
                                if ( RuntimeManager.CoreSystem.createSound( soundInfo.name_or_data, mode | soundInfo.mode,
                                        ref soundInfo.exinfo, out var dialogueSound ) == FMOD.RESULT.OK )
                                {
                                    parameter.sound = dialogueSound.handle;
                                    parameter.subsoundIndex = soundInfo.subsoundindex;
                                    Marshal.StructureToPtr( parameter, parameterPtr, false );
                                }
                            }
                        }
                    }
                    break;

                case EVENT_CALLBACK_TYPE.DESTROY_PROGRAMMER_SOUND:
                    {
                        // Releases the sound created for this instance in the
                        // CREATE_PROGRAMMER_SOUND case.
                        var parameter = (PROGRAMMER_SOUND_PROPERTIES)Marshal.PtrToStructure( parameterPtr, typeof(PROGRAMMER_SOUND_PROPERTIES) );
                        var sound = new FMOD.Sound( parameter.sound );
                        sound.release();

                        Events.Sound.VO.OnVOEnded.Invoke( keyword );
                    }
                    break;

                // DESTROYED is the last callback for an instance, so the handle is freed here.
                // OnVOEnded is raised from four callback types, so one dialogue can raise it
                // several times with the same key.
                case EVENT_CALLBACK_TYPE.DESTROYED:
                    gcHandle.Free();
                    Events.Sound.VO.OnVOEnded.Invoke( keyword );
                    break;
                case EVENT_CALLBACK_TYPE.SOUND_STOPPED:
                    Events.Sound.VO.OnVOEnded.Invoke( keyword );
                    break;
                case EVENT_CALLBACK_TYPE.STOPPED:
                    Events.Sound.VO.OnVOEnded.Invoke( keyword );
                    break;
            }

            // Every callback type returns OK, including those the switch ignores.
            return FMOD.RESULT.OK;
        }
    }
}
