/*
 * Animator state behaviour that, near the end of each loop of its state, may set an integer
 * Animator parameter to a random value from a configured range.
 */
using UnityEngine;

namespace Base{
    public class AnimationRandomizer : StateMachineBehaviour{
        [SerializeField] private string randomSeedName = "Seed";
        [SerializeField] private Vector2Int randomRange;
        [SerializeField] private float changeChance;
        
        private int _randomSeedHash = 0;
        private bool _randomChecked = false;

        public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex,
            UnityEngine.Animations.AnimatorControllerPlayable controller){
            base.OnStateUpdate(animator, stateInfo, layerIndex, controller);
            // The fractional part of normalizedTime is the progress within the current loop; for
            // example, 2.93 gives 0.93.
            var progress = stateInfo.normalizedTime - (int) stateInfo.normalizedTime;
            if (progress < 0.9f){
                _randomChecked = false;
                return;
            }

            if (progress >= 0.9f && _randomChecked) return;
            // A failed roll is retried on every update in the last tenth of the loop until one
            // passes. The chance per loop is therefore higher than changeChance: with 0.1 and six
            // updates in that window, it is about 47%.
            var random = Random.Range(0f, 1f);
            if (random < changeChance){
                if (_randomSeedHash == 0){
                    _randomSeedHash = Animator.StringToHash(randomSeedName);
                }
                _randomChecked = true;
                // The int overload of Random.Range excludes its maximum, hence the +1, so a range
                // of (1, 3) yields 1, 2 or 3.
                var randomValue = Random.Range(randomRange.x, randomRange.y + 1);
                animator.SetInteger(_randomSeedHash,randomValue);
            }
        }
    }
}
