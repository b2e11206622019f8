/*
 * The concrete dialogue singleton. It falls back to a serialised default event when the caller
 * names none, and pauses or resumes the current dialogue on the game's pause events. It subscribes
 * to those events in OnStart and unsubscribes in OnDestroy.
 */
using FMODUnity;
using UnityEngine;

namespace Base
{
    public class VOSoundManager : VOSoundBase<VOSoundManager>
    {
        /// <summary>
        /// Used when PlayDialogue receives a null or empty event.
        /// </summary>
        [SerializeField] private string defaultEvent;

        #region Mono

        public override void OnStart()
        {
            base.OnStart();
            Events.Generic.Time.OnPause += OnGamePaused;
            Events.Generic.Time.OnUnpause += OnGameUnpaused;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            Events.Generic.Time.OnPause -= OnGamePaused;
            Events.Generic.Time.OnUnpause -= OnGameUnpaused;
        }

        #endregion

        public override void PlayDialogue( string key, string dialogueEvent = null )
        {
            if ( string.IsNullOrEmpty( dialogueEvent ) )
            {
                dialogueEvent = defaultEvent;
            }
            base.PlayDialogue( key, dialogueEvent );
        }
        
        private void OnGamePaused( bool state )
        {
            // state is the pause's toggle-UI flag; the dialogue pauses either way.
            ToggleDialogueState( true );
        }

        private void OnGameUnpaused( bool state )
        {
            // Resumes the dialogue once no pause is left.
            if ( !GameSpeedManager.IsPaused )
            {
                ToggleDialogueState( false );
            }
        }

        /// <summary>
        /// True pauses and false resumes the current dialogue. With no dialogue playing, nothing
        /// happens.
        /// </summary>
        public void ToggleDialogueState( bool state )
        {
            if ( _currentDialogue.HasValue )
            {
                _currentDialogue.Value.setPaused( state );
            }
        }
    }
}
