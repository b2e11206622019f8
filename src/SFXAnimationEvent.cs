/*
 * Plays a given FMOD event once at this GameObject's current position.
 */
using FMODUnity;
using UnityEngine;

namespace Base
{
    public class SFXAnimationEvent : MonoBehaviour
    {
        public virtual void Play( string sound )
        {
            RuntimeManager.PlayOneShot( sound, transform.position );
        }
    }
}
