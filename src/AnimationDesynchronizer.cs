/*
 * Restarts layer 0 of the Animator at a random normalized time in 0 to 1, so copies of one
 * animation don't play in step.
 */
using UnityEngine;

namespace Base{
    public class AnimationDesynchronizer : MonoBehaviour{
        private Animator _animator;
        void Start(){
            _animator = GetComponent<Animator>();
            _animator.Play(0,0,Random.Range(0,1f));
        }
    }
}
