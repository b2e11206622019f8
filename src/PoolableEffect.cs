/*
 * Effect object that returns itself to its pool when a countdown ends; each enable restarts the
 * countdown from timeOverride when above 0.01, otherwise from the child particle system's main
 * duration.
 */
using UnityEngine;

namespace Base
{
    public class PoolableEffect : MonoBehaviour, IAutoPoolable
    {
        [SerializeField]
        private float timeOverride;

        //visual effect progress
        float timer = -1;
        float TimerMax { get 
            { 
                if(timeOverride > 0.01f)
                {
                    return timeOverride;
                }

                return particles.main.duration;
            } 
        }

        ParticleSystem particles;

        private void Awake()
        {
            particles = GetComponentInChildren<ParticleSystem>();
        }

        //RETURN TO POOL
        void OnEnable()
        {
            timer = TimerMax;
        }
        void Update()
        {
            // -1 marks a countdown that is not running; returning deactivates the object, and
            // OnEnable restarts the count on its next use.
            if (timer > -0.5f)
            {
                timer -= Time.deltaTime;
                if (timer <= 0f)
                {
                    ObjectPool.ReturnToPool(Poolable);
                }
            }
        }

        public PoolableObject Poolable { get; private set; }
        public void AssignPoolable(PoolableObject poolable) { Poolable = poolable; }
    }
}
