using System.Collections.Generic;
using FMODUnity;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;
using static Base.Events;
using UnityEngine.UI;

namespace Base
{
	/// <summary>
	/// Singleton camera rig. Holds the prioritised list of camera states, blends their weights each
	/// frame and forwards input only to states that carry almost full weight.
	/// </summary>
	public abstract class RTSCamera : MonoSingleton<RTSCamera>
	{


        public static bool CameraMoved { get; private set; }
		/// <summary>
		/// Sorted ascending by prioryty after every registration, so index 0 holds the lowest
		/// prioryty value and the Update weight pass begins from the last entry.
		/// </summary>
		private static List<CameraState> _controllers = new List<CameraState>(4);
		private static Dictionary<string, CameraState> _customStates = new Dictionary<string, CameraState>();

		[Header("States")]
		public CameraFreeControls freeControls;
		public CameraMainControls strategicControls;
		
		[Header("Components")]

		[SerializeField] private Transform audioListener;
		public Camera cam;
		public Transform camTr;
		public Volume baseVolume;
		public Volume focusVolume;
		public Volume filteredVolume;

		private static string _currentCustomState = "";

		public abstract float GetTargetHeightAt(Vector3 pos);

		public abstract void InitializeInputs();

		public static Camera GameCamera
		{
			get { return MonoSingleton<RTSCamera>.Instance ? MonoSingleton<RTSCamera>.Instance.cam : Camera.main; }
		}

		private static System.Action<Camera> onMainCameraAssigned;
		
		public static void RegisterMainCameraAssigned(System.Action<Camera> action)
		{
			onMainCameraAssigned += action;
		}
		
		public static void UnregisterMainCameraAssigned(System.Action<Camera> action)
		{
			onMainCameraAssigned -= action;
		}

		/// <summary>
		/// Every registered state resets its inputs before the sort, so a held pan or rotate button
		/// does not carry over into the new arrangement. Registering the same state twice adds it
		/// twice.
		/// </summary>
		public static void RegisterControler(CameraState stateControler)
		{
			_controllers.Add(stateControler);

			foreach (var state in _controllers)
			{
				state.OnResetInputs();
			}

			_controllers.Sort((p, q) => p.prioryty.CompareTo(q.prioryty));
		}
		
		/// <summary>
		/// Inputs reset before removal, so the removed state also clears its held buttons. A state
		/// removed while active exits.
		/// </summary>
		public static void UnregisterControler(CameraState stateControler)
		{
			foreach (var state in _controllers)
			{
				state.OnResetInputs();
			}

			if (_controllers.Remove(stateControler) && stateControler.IsActive) stateControler.OnExit();
		}
		
		/// <summary>
		/// True only when the strategic controls sit at index 0 of the sorted list. False when no
		/// state is registered.
		/// </summary>
		public static bool StrategicCameraEnabled => _controllers.Count > 0 && _controllers[0] == MonoSingleton<RTSCamera>.Instance.strategicControls;
		
		
		public static void EnableFreeCamera()
		{
			foreach (var dropped in _controllers) if (dropped.IsActive) dropped.OnExit();
			_controllers.Clear();
			RegisterControler(MonoSingleton<RTSCamera>.Instance.freeControls);
		}

		public static void ResetStrategicCameraOffsets()
		{
			MonoSingleton<RTSCamera>.Instance.strategicControls.ResetInputs();
            MonoSingleton<RTSCamera>.Instance.strategicControls.ResetRotation();
            MonoSingleton<RTSCamera>.Instance.strategicControls.LookAtPoint(MonoSingleton<RTSCamera>.Instance.cam.transform.position);
        }

		/// <summary>
		/// With findCameraBounds, the first camera space whose bounds contain pos is applied, and
		/// that also looks at the space root. The zoom and look-at below then override that view. A
		/// zoom or rotation of about 0 means "keep current", so a yaw of exactly 0 cannot be
		/// requested here.
		/// </summary>
		public static void TeleportTo(Vector3 pos, float rotation = 0, float zoom = 0, bool findCameraBounds = true)
		{
			if (findCameraBounds)
			{
				for (var index = 0; index < MonoSingleton<RTSCamera>.Instance._cameraSpaces.Count; index++)
				{
					if (MonoSingleton<RTSCamera>.Instance._cameraSpaces[index].Key.IsPointWithinBounds(pos))
					{
						ApplyCameraBounds(index);
						break;
					}
				}
			}

			if (!Mathf.Approximately(zoom, 0)) MonoSingleton<RTSCamera>.Instance.strategicControls.SetTargetHeight(zoom);

			if (Mathf.Approximately(rotation, 0))
				MonoSingleton<RTSCamera>.Instance.strategicControls.LookAtPoint(pos);
			else
				MonoSingleton<RTSCamera>.Instance.strategicControls.Jump(pos, rotation, false);
		}

		public static void GetCameraDataForSerialization(out Vector3 pos, out float yaw, out float zoom)
		{
			MonoSingleton<RTSCamera>.Instance.strategicControls.GetCameraDataForSerialization(out pos, out yaw, out zoom);
		}

		// We want to interpolate manually because we need all rotations to properly lerp, cant do local/base calls.
		// Things are already behind multiple layers of encapsulation anyway, this lets us control things more.
		public static void LerpCameraState(Vector3 p1, Vector3 p2, float r1, float r2, float z1, float z2, float lerp)
		{
			MonoSingleton<RTSCamera>.Instance.strategicControls.LerpState(p1, p2, r1, r2, z1, z2, lerp);
        }

		public static void EnableStrategicCamera()
		{
			foreach (var dropped in _controllers) if (dropped.IsActive) dropped.OnExit();
			_controllers.Clear();
			RegisterControler(MonoSingleton<RTSCamera>.Instance.strategicControls);
		}

		public static void ForceState(CameraState state)
		{
			foreach (var dropped in _controllers) if (dropped.IsActive) dropped.OnExit();
			_controllers.Clear();
			RegisterControler(state);
		}

		/// <summary>
		/// Toggling the name that is already active clears it. An empty name falls back to the
		/// strategic camera. A name never added through AddCustomState still fires the change event
		/// and is stored as current, but leaves the states untouched.
		/// </summary>
		public static void ToggleCustomState(string name)
		{
			if (_currentCustomState == name) name = "";
			_currentCustomState = name;
			Events.Generic.Camera.OnCameraCustomStateChange.Invoke(name);
			if (string.IsNullOrEmpty(name))
			{
				EnableStrategicCamera();
				return;
			}

			if (_customStates.TryGetValue(name, out var state))
			{
				ForceState(state);
			}
		}
		
		public static string CurrentCustomState => _currentCustomState;

		public static void AddCustomState(CameraState state, string name)
		{
			// Indexer assignment, so a repeated name replaces the earlier state.
			_customStates[name] = state;
		}

		public static void SetZoomRanges(float min, float max)
		{
			MonoSingleton<RTSCamera>.Instance.strategicControls.SetZoomRanges(min, max);
		}

		/// <summary>
		/// The frustum cache is marked stale so the first IsVisible call recomputes it.
		/// </summary>
		public override void Awake()
		{
			base.Awake();
            frustumDirty = true;
			
			_currentCustomState = "";
			
			freeControls.Initialize();
			strategicControls.Initialize();
		}

		/// <summary>
		/// Listeners of onMainCameraAssigned get the camera before inputs and states are set up.
		/// </summary>
		void Start()
		{
			onMainCameraAssigned?.Invoke(cam);
			InitializeInputs();
			EnableStrategicCamera();
			
			Generic.OnOptionsChanged.Subscribe("Antialiasing", OnAntiAliasingSettingsChanged);
			RefreshAntiAliasingSettings();
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			Generic.OnOptionsChanged.Unsubscribe("Antialiasing", OnAntiAliasingSettingsChanged);
			// Emptied without exits, as the states belong to the scene being unloaded.
			_controllers.Clear();
		}

		private int _shaderPivotHash = Shader.PropertyToID("CAMERA_PIVOT");

        /// <summary>
        /// Runs once per frame: assign blend weights, update states, apply transforms, publish the
        /// pivot, then PostUpdate.
        /// </summary>
        private void Update()
        {
			frustumDirty = true;

            // Unscaled time keeps the camera moving while the game is paused. The 0.1 s cap stops
            // a frame hitch from jumping the camera.
            float deltaTime = Mathf.Clamp(Time.unscaledDeltaTime, 0f, 0.1f);
			
			float globalWeight = 0;
			
			// Assign local weights
			for (int i = _controllers.Count - 1; i >=0 ; i--)
			{
				// already at the max
				if (globalWeight >= 1)
				{
					_controllers[i].localWeight = 0;
				}
								
				if (_controllers[i].weight > 0)
				{
					_controllers[i].localWeight = Mathf.Clamp01(_controllers[i].weight - globalWeight);
					globalWeight += _controllers[i].weight;
				}
			}
			//-- Update all states; a state still active at weight 0 gets this Update too, where
			// its exit test runs.
			foreach (var state in _controllers)
			{
				if (state.weight <= 0 && !state.IsActive) continue;
				state.Update(deltaTime);
			}

			//-- Now apply all the transforms
			Vector3 pivot = Vector3.zero;
			// The first weighted state sets the pivot outright. Each later one lerps toward its
			// own pivot by its weight, so later states in the list win more.
			bool first = false;

			CameraMoved = false;
			
			foreach (var state in _controllers)
			{
				if (state.weight <= 0) continue;
				
				state.ApplyTransform();

				if (first)
					pivot = Vector3.Lerp(pivot, state.CameraPivot, state.weight);
				else
				{
					first = true;
					pivot = state.CameraPivot;
				}

				if (state.CameraMoved) CameraMoved = true;
			}

			// Tells the FMOD listener whether the camera moved this frame.
			StudioListener.MainListenerMoved = CameraMoved;
			
			Shader.SetGlobalVector(_shaderPivotHash, pivot);
			
			// Cached after the transforms are applied, so the static Position and Rotation report
			// this frame's final camera pose.
			_position = camTr.position;
			_rotation = camTr.rotation;
			
			// post update cleanup
			for (var i = _controllers.Count - 1; i >= 0; i--)
			{
				_controllers[i].PostUpdate();
			}

		}

		void FixedUpdate()
		{
			foreach (var state in _controllers)
			{
				if (state.weight <= 0) continue;
				state.FixedUpdate();
			}
		}

		private void OnAntiAliasingSettingsChanged(string settingsKey)
		{
			RefreshAntiAliasingSettings();
		}
		
		private void RefreshAntiAliasingSettings()
		{
			// 1 selects FXAA, 2 to 4 select TAA low/medium/high, 5 to 7 select SMAA
			// low/medium/high. Any other value turns anti-aliasing off.
			int antiAliasingSetting = GameOptions.GetIntOption("Antialiasing");
			var hdCameraSettings = cam.GetComponent<HDAdditionalCameraData>();
			
			switch (antiAliasingSetting)
			{
				case 1:
					hdCameraSettings.antialiasing = HDAdditionalCameraData.AntialiasingMode.FastApproximateAntialiasing;
					break;
				case 2:
					hdCameraSettings.antialiasing = HDAdditionalCameraData.AntialiasingMode.TemporalAntialiasing;
					hdCameraSettings.TAAQuality = HDAdditionalCameraData.TAAQualityLevel.Low;
					break;
				case 3:
					hdCameraSettings.antialiasing = HDAdditionalCameraData.AntialiasingMode.TemporalAntialiasing;
					hdCameraSettings.TAAQuality = HDAdditionalCameraData.TAAQualityLevel.Medium;
					break;
				case 4:
					hdCameraSettings.antialiasing = HDAdditionalCameraData.AntialiasingMode.TemporalAntialiasing;
					hdCameraSettings.TAAQuality = HDAdditionalCameraData.TAAQualityLevel.High;
					break;
				case 5:
					hdCameraSettings.antialiasing = HDAdditionalCameraData.AntialiasingMode.SubpixelMorphologicalAntiAliasing;
					hdCameraSettings.SMAAQuality = HDAdditionalCameraData.SMAAQualityLevel.Low;
					break;
				case 6:
					hdCameraSettings.antialiasing = HDAdditionalCameraData.AntialiasingMode.SubpixelMorphologicalAntiAliasing;
					hdCameraSettings.SMAAQuality = HDAdditionalCameraData.SMAAQualityLevel.Medium;
					break;
				case 7:
					hdCameraSettings.antialiasing = HDAdditionalCameraData.AntialiasingMode.SubpixelMorphologicalAntiAliasing;
					hdCameraSettings.SMAAQuality = HDAdditionalCameraData.SMAAQualityLevel.High;
					break;
				default:
					hdCameraSettings.antialiasing = HDAdditionalCameraData.AntialiasingMode.None;
					break;
				
			}
		}
		
		// This is the top level of camera encapsulation, anything that applies in FreeCam and Strategic like panning entirely
		// Camera state needs to be overridden on its own.

		// Camera Space is the class that holds the CameraRoot, which holds the StrategicCamera (& rts transform) and appropriate bounds.
		private List<KeyValuePair<CameraBounds, Vector3>> _cameraSpaces= new List<KeyValuePair<CameraBounds, Vector3>>();

		/// <summary>
		/// Each added bounds also becomes the active strategic bounds at once, so the last one
		/// added is active.
		/// </summary>
		public static void AddBounds(CameraBounds bounds, Vector3 root)
		{
			MonoSingleton<RTSCamera>.Instance._cameraSpaces.Add(new KeyValuePair<CameraBounds, Vector3>(bounds, root));
			MonoSingleton<RTSCamera>.Instance.strategicControls.SetBounds(bounds);
		}

		public static int BoundsCount => MonoSingleton<RTSCamera>.Instance._cameraSpaces.Count;

		/// <summary>
		/// Out-of-range indices are ignored and fire no event.
		/// </summary>
		public static void ApplyCameraBounds(int index)
		{
			if (index < 0) return;
			if (MonoSingleton<RTSCamera>.Instance._cameraSpaces.Count <= index) return;
			MonoSingleton<RTSCamera>.Instance.strategicControls.SetBounds(MonoSingleton<RTSCamera>.Instance._cameraSpaces[index].Key);
			MonoSingleton<RTSCamera>.Instance.strategicControls.LookAtPoint(MonoSingleton<RTSCamera>.Instance._cameraSpaces[index].Value);
			Generic.Camera.OnCameraBoundsChange.Invoke(index);
		}

		/// <summary>
		/// Returns the first space containing the pivot of controller 0, or the cached position
		/// when no controller exists. Falls back to 0, including when no bounds exist.
		/// </summary>
		public static int GetCurrentlyUsedBounds()
		{
			Vector3 camPoint = _position;
			if (_controllers.Count > 0) camPoint = _controllers[0].CameraPivot;
			
			for (var index = 0; index < MonoSingleton<RTSCamera>.Instance._cameraSpaces.Count; index++)
			{
				if (MonoSingleton<RTSCamera>.Instance._cameraSpaces[index].Key.IsPointWithinBounds(camPoint))
				{
					return index;
				}
			}

			return 0;
		}

		private static Vector3 _position;
		private static Quaternion _rotation;

		public static Vector3 Position => _position;
		public static Quaternion Rotation => _rotation;
		public static Vector3 ControledPosition => MonoSingleton<RTSCamera>.Instance.strategicControls.targetTransform.position;
		public static Vector3 Forward => MonoSingleton<RTSCamera>.Instance.camTr.forward;


		// Appropriately distributes pan given active camera state
		protected void OnPan(Vector2 movement)
		{
			foreach (var controler in _controllers)
			{
				// Only a state at or near full blend weight receives input, so a state halfway
				// through a transition stays still.
				if (controler.localWeight >= CameraState.MINIMUM_WEIGHT_FOR_INPUT)
				{
					controler.OnCameraPan(movement);	
				}
			}
			
		}

		// Appropriately distributes rotation given active camera state
		protected void OnRotate(Vector2 rotation)
		{
			foreach (var controler in _controllers)
			{
				if (controler.localWeight >= CameraState.MINIMUM_WEIGHT_FOR_INPUT)
				{
					controler.OnCameraRotate(rotation);	
				}
			}
		}

		// Appropriately distributes zoom given active camera state
		protected void OnZoom(float zoom)
		{
			foreach (var controler in _controllers)
			{
				if (controler.localWeight >= CameraState.MINIMUM_WEIGHT_FOR_INPUT)
				{
					controler.OnCameraZoom(zoom);
				}
			}
		}

		// Appropriately distributes pan button given active camera state
		protected void OnPanButton(bool performed)
		{
			foreach (var controler in _controllers)
			{
				if (controler.localWeight >= CameraState.MINIMUM_WEIGHT_FOR_INPUT)
				{
					controler.OnPanButton(performed);
				}
			}
		}

		// Appropriately distributes rotation button given active camera state
		protected void OnRotationButton(bool performed)
		{
			foreach (var controler in _controllers)
			{
				if (controler.localWeight >= CameraState.MINIMUM_WEIGHT_FOR_INPUT)
				{
					controler.OnRotateButton(performed);
				}
			}
		}

		// Appropriately distributes free move given active camera state
		protected void OnFreeMove(Vector2 relative)
		{
			foreach (var controler in _controllers)
			{
				if (controler.localWeight >= CameraState.MINIMUM_WEIGHT_FOR_INPUT)
				{
					controler.OnFreeMove(relative);
				}
			}
		}

		// Appropriately distributes mouse position given active camera state
		protected void OnMousePos(Vector2 mousePos)
		{
			// Hover input is dropped while an external or in-game-menu pause is active.
			if (GameSpeedManager.CheckPauseMarker(GameSpeedManager.PauseType.External | GameSpeedManager.PauseType.IGM))
				return;
			foreach (var controler in _controllers)
			{
				if (controler.localWeight >= CameraState.MINIMUM_WEIGHT_FOR_INPUT)
				{
					controler.OnMousePos(mousePos);	
				}
			}
		}

		
		// Sets the parameter used for distance attenuation.
        #region AUDIO LISTENER:
        public static void SetCameraHeightAudioParameter(float lerp)
        {
            
            FMODUnity.RuntimeManager.StudioSystem.setParameterByName("CameraDepth", lerp);
        }
		
		public static Vector3 AudioListenerPos => MonoSingleton<RTSCamera>.Instance ? MonoSingleton<RTSCamera>.Instance.audioListener.transform.position : Vector3.zero;

		// Resets the audio listener to an appropriate place. We do not use primary camera as thats way too high. Instead move the listener to the correct position.
		public static void SetAudioListener(Vector3 pos, Quaternion rotation)
		{
			MonoSingleton<RTSCamera>.Instance.audioListener.position = pos;
			MonoSingleton<RTSCamera>.Instance.audioListener.rotation = rotation;
		}
        #endregion

		// Sets the depth of field amount based on zoom
		public static void SetFocusStrength(float strength)
		{
			// Volume weights are clamped to 0..1.
			MonoSingleton<RTSCamera>.Instance.focusVolume.weight = Mathf.Clamp01(strength);
		}

		public static void SetFocusPoint(Vector3 point)
		{
		}

		// Sets the filter overlay amount based on zoom
		public static void SetFilterStrength(float strength)
		{
			MonoSingleton<RTSCamera>.Instance.filteredVolume.weight = Mathf.Clamp01(strength);
		}

		private static float FrustumMargin = 200f;
		private static bool frustumDirty = true;
		private static List<Vector3> frustumCorners = new List<Vector3>
		{
			Vector3.zero, Vector3.zero, Vector3.zero,
			Vector3.zero, Vector3.zero, Vector3.zero
		};

		/// <summary>
		/// The six points form two triangles, corners 0-1-2 and 0-2-3, that cover the ground area
		/// under the screen quad. They are rebuilt at most once per frame because Update marks them
		/// dirty.
		/// </summary>
		public static bool IsVisible(Vector3 location)
		{

			if (frustumDirty)
			{
				frustumCorners[0] = GetFrustumCorner(0);
				frustumCorners[1] = GetFrustumCorner(1);
				frustumCorners[2] = GetFrustumCorner(2);

				frustumCorners[3] = frustumCorners[0];
				frustumCorners[4] = frustumCorners[2];
				frustumCorners[5] = GetFrustumCorner(3);

				frustumDirty = false;
			}
			
            //figure out x y
            return PolygonUtility.IsPointWithinPolygon(frustumCorners, location);
		}

		// We use a margin here to ensure that the extranaeous polygons (unseen areas to the side and behind)
		// are still flagged as a see able area, this means that see able polygons that can still contain units outside
		// the ~actual~ visible area will be flagged as see able.
		public static Vector3 GetFrustumCorner(int corner, bool useMargin = true)
		{
			Vector3 screenPoint;
			float left = 0;
			// The margin is 200 pixels past each screen edge. On a 1920x1080 screen that gives x
			// from -200 to 2120 and y from -200 to 1280.
			float right = Screen.width;
			float bottom = 0;
			float top = Screen.height;

			if (useMargin)
			{
				left -= FrustumMargin;
				right += FrustumMargin;
				bottom -= FrustumMargin;
				top += FrustumMargin;
			}
			
			switch (corner)
			{
				case 1: // Bottom Right
					screenPoint = new Vector3(right, bottom, 0);
					break;
				case 2: //Top Right
					screenPoint = new Vector3(right, top, 0);
					break;
				case 3: //Top Left
					screenPoint = new Vector3(left, top, 0);
					break;
				default: //0 and invalid, scan visible 
					screenPoint = new Vector3(left, bottom, 0);
					break;
			}

			Ray ray = GameCamera.ScreenPointToRay(screenPoint);
			// Only the Terrain layer is hit, up to 1000 units away.
			int layerMask = 1 << LayerMask.NameToLayer("Terrain");
			if (Physics.Raycast(ray, out RaycastHit hit, 1000f, layerMask))
			{
				return hit.point;
			}

			// Fall back plan, if we cant raycast just fallback: the ground plane, or the raycast's
			// 1000 units for a ray that never comes down to it
			var distance = ray.direction.y < 0 ? -ray.origin.y / ray.direction.y : 1000f;
			return ray.origin + ray.direction.normalized * distance;
		}
	}
}
