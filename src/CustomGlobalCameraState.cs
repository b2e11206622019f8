/*
 * Wraps a camera state in a scene component that switches it on and off through a global
 * custom-state event. Awake subscribes to the event and initializes the state, and the first event
 * received registers the state with RTSCamera. An event carrying stateName turns the state on:
 * time is blocked, any existing pause is lifted and remembered, automatic physics stops and a
 * secondary UI pause is set. Any other name turns it off by undoing those steps. While the state
 * is on and time is stopped, Update steps physics by hand.
 */
using UnityEngine;
using UnityEngine.Events;

namespace Base
{
	/// <summary>
	/// RTSCamera <see cref="CameraState"/> specialized wrapper to easily apply to a scene.
	/// <br/>This component provides both self-initialization, so that the cam state is registered instantly upon self activation, and an event based one.
	/// </summary>
	public abstract class CustomGlobalCameraState<T> : MonoBehaviour where T : CameraState
    {
        [SerializeField] protected string stateName;
        [SerializeField] protected T cameraState;
        [SerializeField] protected UnityEvent OnActivateEvent,OnDeactivateEvent;
        
        private bool _alreadyInitialized;
        private bool _wasPaused;
        private GameSpeedManager.PauseType _pauseMask;
        public bool IsOn { get; private set; }
        private float _physicsStep;
        protected abstract void OnActivate();
        protected abstract void OnDeactivate();

        public virtual void Awake()
        {
	        Events.Generic.Camera.OnCameraCustomStateChange += OnCameraStateToggle;

	        _wasPaused = false;
	        cameraState.Initialize();

            // Listeners are told the state is off before any toggle arrives.
            OnDeactivateEvent?.Invoke();
        }

        public virtual void OnDestroy()
        {
	        Physics.autoSimulation = true;
	        
	        GameSpeedManager.Unpause(GameSpeedManager.PauseType.UI_Secondary);
	        
	        Events.Generic.Camera.OnCameraCustomStateChange -= OnCameraStateToggle;
            // Blocks taken on activation are released if the component is destroyed while on.
            if (IsOn)
            {
	            GameSpeedManager.UndoBlock(this);
	            if (!_wasPaused) GameSpeedManager.UndoBlock(GetType());
            }
        }

        private void OnCameraStateToggle(string name)
        {
			// attempt initialize if not already
	        TryInitialize();

	        if (name == stateName)
	        {
		        if(IsOn) return;

		        IsOn = true;
    
		        GameSpeedManager.BlockTime(this,GameSpeedManager.Preset.Regular);
		        
                OnActivateEvent?.Invoke();

		        // When the game was paused on entry, its pause mask is saved and lifted, and exit
		        // applies it again; otherwise time is blocked by this type, and exit undoes that
		        // block.
		        if (GameSpeedManager.IsPaused)
		        {
			        _pauseMask = GameSpeedManager.PauseMask;
			        GameSpeedManager.Unpause(_pauseMask);
			        _wasPaused = true;
		        }
		        else
		        {
			        GameSpeedManager.BlockTime(GetType(), GameSpeedManager.Preset.Regular);
		        }
		        
		        Physics.autoSimulation = false;
		        GameSpeedManager.Pause(GameSpeedManager.PauseType.UI_Secondary, false);
		        
		        OnActivate();
	        }
	        else if (IsOn)
	        {
                
                IsOn = false;
                GameSpeedManager.UndoBlock(this);
                OnDeactivateEvent?.Invoke();
                
                if (_wasPaused)
                {
                    GameSpeedManager.Pause(_pauseMask, false);
                    _wasPaused = false;
                }
                else
                {
                    GameSpeedManager.UndoBlock(GetType());
                }
		        
		        Physics.autoSimulation = true;
		        GameSpeedManager.Unpause(GameSpeedManager.PauseType.UI_Secondary);
				OnDeactivate();
	        }

        }
        
        private void Update()
        {
	        // Physics is stepped here only while automatic simulation is off, time is stopped and
	        // the state is active.
	        if(Physics.autoSimulation) return;
	        if (!Mathf.Approximately(Time.timeScale,0)) return;
	        if(!cameraState.IsActive) return;
	        
	        // Unscaled time accumulates and is spent in fixed steps; e.g. 0.05 s with a 0.02 s
	        // step runs two steps and carries 0.01 s to the next frame.
	        _physicsStep += Time.unscaledDeltaTime;
	        while (_physicsStep > Time.fixedDeltaTime)
	        {
		        Physics.Simulate(Time.fixedDeltaTime);
		        _physicsStep -= Time.fixedDeltaTime;
	        }
        }

        void TryInitialize()
        {
	        if (_alreadyInitialized) return;
	        _alreadyInitialized = true;
	        
	        RTSCamera.AddCustomState(cameraState, stateName);
        }
    }
}
