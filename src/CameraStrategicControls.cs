/*
 * Drives a top-down strategy camera from two virtual transforms: a pivot on the ground and a
 * camera parented to it. Input callbacks only store zoom, pan, rotation, mouse and button values.
 * Update turns them into a height, a yaw, a pitch sampled from a curve by height, and pan offsets
 * that are added to the camera's pivot-local target and clamped to world bounds. A raycast along
 * the view then slides the pivot toward the surface, and the target is compensated so the camera
 * holds still. Initialize must run first, since it builds both transforms and the bounds, then
 * jumps to the first entry of jumpPositions.
 */
using DelaunatorSharp;
using UnityEngine;

namespace Base;

[System.Serializable]
public class CameraStrategicControls : CameraState
{
	[Header("Strategic config")]
	[SerializeField] private LayerMask Mask;
	
	/// <summary>
	/// Ground points that Reset cycles through in order; Reset indexes this array with no length
	/// check, so it requires at least one entry.
	/// </summary>
	[SerializeField] private Vector3[] jumpPositions;
	
	[SerializeField] private float WaterLevel;

	[SerializeField] private Transform musicTriggerSeeker;

	/// <summary>
	/// Maps the normalized height (HeightLerp) to a multiplier used by every zoom step and by all
	/// three pan modes.
	/// </summary>
	[SerializeField] private AnimationCurve zoomSpeedByDistanceToTerrain;

	/// <summary>
	/// Maps the normalized height to the pivot's pitch; SamplePitch negates the evaluated value
	/// before it is used as the x rotation.
	/// </summary>
	[SerializeField] private AnimationCurve pitchByZoom;
	
	[Header("Smoothness")]
	[SerializeField] private float smoothZoomSpeed = 0.043f;
	[SerializeField] private float SmoothZoom = 14f;
	[SerializeField] private float SmoothPan = 16f;
	[SerializeField] private float SmoothPanBorder = 5f;
	[SerializeField] private float SmoothRot = 14f;
	
	[Header("Speed")]
	[SerializeField] private float panSpeed = 1f;
	[SerializeField] private float panAxisSpeed = 1f;
	[SerializeField] private float panBorderSpeed = 1f;
	[SerializeField] private float rotateSpeed = 5f;
	
	[Header("Zoom")]
	[SerializeField] private float scrollSensitivity = 1f;
	[SerializeField] private float scrollSpeed = 1f;
	[SerializeField] private float minDistance = 0.45f;
	[SerializeField] private float maxDistance = 20f;
	[SerializeField] private float startZoom = 0.2f;
	[SerializeField] private float MaxRaycastDistance = 100f;

	[Header("Bounds")]
	[SerializeField] private Vector2 cameraBoundsLeftRight = new Vector2(50, 50);
	[SerializeField] private Vector2 cameraBoundsBackForward = new Vector2(50, 50);

	/// <summary>
	/// World-space pan steps that are applied to the target every frame and then decayed, which
	/// gives panning a glide after input stops; ClampInBounds zeroes the one whose axis left the
	/// bounds.
	/// </summary>
	private Vector3 _panOffsetX = Vector3.zero;
	private Vector3 _panOffsetZ = Vector3.zero;
	private Vector2 _lastMousePos = Vector2.zero;
	
	/// <summary>
	/// Camera position in the pivot's local space, written to the camera each frame; its y is eased
	/// toward lastCameraHeight.
	/// </summary>
	private Vector3 _targetLocalCamPos;
	// SmoothDamp velocities, kept from frame to frame.
	private float _zoomVelocity;
	private Vector3 _pivotVelocity;
	/// <summary>
	/// Size of one zoom step before the speed curve and scrollSpeed are applied; Update splits
	/// scroll input into whole steps of this size.
	/// </summary>
	private const float ScrollStep = 0.033f;

	/// <summary>
	/// Wanted local y of the camera under the pivot, kept inside minDistance..maxDistance by the
	/// zoom loop.
	/// </summary>
	private float lastCameraHeight;
	private Vector3 rot = Vector3.zero;
	private float _yawInput;

	private int _jumpPosIndex;

	/// <summary>
	/// World bounds stored as (xMin, xMax, zMin, zMax); SetBounds fills the z pair from the Y
	/// values of a CameraBounds.
	/// </summary>
	private Vector4 _cameraBounds;

	public override Vector3 CameraPivot => pivotTransform.position;

	private bool _registeredGlobalCamToggle;
	VirtualTransform pivotTransform;
	VirtualTransform camTransform;
	
	private float _zoom;
	private Vector2 panMovement = Vector2.zero;

	public static bool PanningBlocked { get; set; }
	public static bool ZoomingBlocked { get; set; }
	public static bool RotationBlocked { get; set; }
	private bool mouseOutsideBorders = false;
	private bool _panInputDetected;
	private bool _rotateInputDetected;
	private bool _resetInputDetected;
	private Vector2 clampedMousePos = Vector2.zero;
	private Vector2 panMouseMovement = Vector2.zero;
	
	public override void OnCameraZoom(float zoom) => _zoom = zoom;
	public override void OnCameraPan(Vector2 movement) => panMovement = movement;

	public override void OnMousePos(Vector2 mousePos)
	{
		// Positions off the screen are clamped to the screen edge for drag deltas, and the flag
		// also suspends zoom and mouse dragging in Update.
		mouseOutsideBorders = mousePos.x < 0 || mousePos.x > Screen.width || mousePos.y < 0 || mousePos.y > Screen.height;
		if (mouseOutsideBorders) 
		{
			clampedMousePos.x = Mathf.Clamp(mousePos.x, 0, Screen.width);
			clampedMousePos.y = Mathf.Clamp(mousePos.y, 0, Screen.height);
		}
		else clampedMousePos = mousePos;

		// The clamped position is stored before these returns, so drag deltas stay current even
		// while panning is blocked or the window lacks focus.
		if (!Application.isFocused) return;
		if (PanningBlocked) return;
		// Within margin (3) pixels of an edge the value eases toward ±1, and elsewhere toward 0;
		// e.g. with SmoothPanBorder 5 and a 0.016 s frame, one frame at the right edge moves it
		// from 0 to 0.08.
		if (mousePos.x > Screen.width - margin)
		{
			panMouseMovement.x = Mathf.Lerp(panMouseMovement.x, 1, Time.unscaledDeltaTime * SmoothPanBorder);
		}
		else if (mousePos.x < margin)
		{
			panMouseMovement.x = Mathf.Lerp(panMouseMovement.x, -1, Time.unscaledDeltaTime * SmoothPanBorder);
		}
		else panMouseMovement.x = Mathf.Lerp(panMouseMovement.x, 0, Time.unscaledDeltaTime * SmoothPanBorder);

		if (mousePos.y > Screen.height - margin)
		{
			panMouseMovement.y = Mathf.Lerp(panMouseMovement.y, 1, Time.unscaledDeltaTime * SmoothPanBorder);
		}
		else if (mousePos.y < margin)
		{
			panMouseMovement.y = Mathf.Lerp(panMouseMovement.y, -1, Time.unscaledDeltaTime * SmoothPanBorder);
		}
		else panMouseMovement.y = Mathf.Lerp(panMouseMovement.y, 0, Time.unscaledDeltaTime * SmoothPanBorder);
	}
	
	public override void OnCameraRotate(Vector2 rotation)
	{
		_yawInput = RotationBlocked ? 0f : rotation.x;
	}

	public override void OnPanButton(bool state)
	{
		_panInputDetected = state;
	}

	public override void OnRotateButton(bool state)
	{
		_rotateInputDetected = state;
	}

	/// <summary>
	/// Current height normalized within the zoom range; e.g. min 0.45, max 20 and height 4.36 give
	/// 0.2.
	/// </summary>
	float HeightLerp => (lastCameraHeight - minDistance) / (maxDistance - minDistance);

	

	public override void Initialize()
    {
        base.Initialize();
        
        pivotTransform = new VirtualTransform(Vector3.zero, Quaternion.identity, Vector3.one, null);
        camTransform = new VirtualTransform(Vector3.up * 50, Quaternion.Euler(90,0,0), Vector3.one, pivotTransform);

        targetTransform = camTransform;
        // Wraps the pitch into -180..180 so that the 0..360 output of eulerAngles reads as a
        // signed angle.
        rot = pivotTransform.localRotation.eulerAngles;
        
        if (rot.x > 180)
        {
            rot.x -= 360;
        }
        else if (rot.x < -180)
        {
            rot.x += 360;
        }

        _targetLocalCamPos = camTransform.localPosition;

        // Reset increments the index before using it, so starting at -1 makes the first jump use
        // entry 0.
        _jumpPosIndex = -1;

        Terrain t = Terrain.activeTerrain;
        // Bounds come from the active terrain, which Initialize reads without the existence check
        // that Reset makes.
        _cameraBounds = new Vector4(t.transform.position.x + cameraBoundsLeftRight.x,
	        t.transform.position.x + t.terrainData.size.x - cameraBoundsLeftRight.y,
	        t.transform.position.z + cameraBoundsBackForward.x,
	        t.transform.position.z + t.terrainData.size.z - cameraBoundsBackForward.y);
        
        Reset();
    }
	
	public override void OnEnter()
    {
        base.OnEnter();
    }

    public override void OnExit()
    {
        base.OnExit();
    }

	protected override void OnWeightChanged()
    {
	    base.OnWeightChanged();
	    // Inputs stay live while the state holds more than 0.9 of the blend; below that, held
	    // button flags are dropped so they are not still set when the state takes over again.
	    if(localWeight > 0.9f) return;
	    
	    // When state is ending, clear inputs
	    _panInputDetected = false;
	    _resetInputDetected = false;
	    _rotateInputDetected = false;
    }

	public override void Reset()
	{
		base.Reset();

		if (!Terrain.activeTerrain) return;
		
		// Cycles through jumpPositions; with three entries the index runs 0, 1, 2, 0.
		_jumpPosIndex = (_jumpPosIndex + 1);
		if (_jumpPosIndex >= jumpPositions.Length)
		{
			_jumpPosIndex = 0;
		}

		lastCameraHeight = Mathf.Lerp(minDistance, maxDistance, startZoom);
		Jump(jumpPositions[_jumpPosIndex], 0);
	}

	public void SetBounds(CameraBounds bounds)
	{
		_cameraBounds = new Vector4(bounds.XMin, bounds.XMax, bounds.YMin, bounds.YMax);
	}

	public void LookAtPoint(Vector3 point)
	{
		lastCameraHeight = Mathf.Lerp(minDistance, maxDistance, startZoom);
		// Offset along the view direction (current yaw, curve pitch), scaled by height minus
		// minDistance; the point is moved back by this offset before the jump.
		var offset = Quaternion.Euler(SamplePitch(),rot.y,0) * Vector3.down* (lastCameraHeight-minDistance);
		point -= offset;
		Jump(point, rot.y);
	}

	/**
	 * Force the camera to jump to a given point on the ground. Rot y is in degrees.
	 */
	public void Jump(Vector3 groundPos, float yRot)
	{
		// The terrain's own y offset is added, since SampleHeight gives the height relative to the
		// terrain origin.
		groundPos.y = Terrain.activeTerrain.SampleHeight(groundPos) + Terrain.activeTerrain.transform.position.y;
			
		// Get desired position
		Vector3 targetCamForward = Quaternion.Euler(SamplePitch(), 0, 0) * Vector3.down ;
		// The camera sits lastCameraHeight back along the view direction from the ground point;
		// this direction uses pitch only, with no yaw.
		Vector3 targetPosition = groundPos - targetCamForward * lastCameraHeight;

		// A hit on the masked layers between the camera and the terrain point becomes the new
		// ground point, and the camera is placed again from it.
		if (Physics.Raycast(targetPosition, targetCamForward, out RaycastHit hit, MaxRaycastDistance, Mask,
			    QueryTriggerInteraction.Ignore))
		{
			groundPos = hit.point;
			targetPosition = groundPos - targetCamForward * lastCameraHeight;
		}
			
		pivotTransform.position = groundPos;
		rot = new Vector3(SamplePitch(),yRot);
		pivotTransform.localRotation = Quaternion.Euler(rot);
		pivotTransform.localPosition = groundPos;

		camTransform.position = targetPosition;
		// The target is read back in the pivot's local frame, so Update's next write to the camera
		// keeps this position.
		_targetLocalCamPos = camTransform.localPosition;

		_panOffsetX = Vector3.zero;
		_panOffsetZ = Vector3.zero;
	}
	
	void SetNewPivotPos(Vector3 pos)
	{
		// Moving the parent pivot also moves the camera. The camera's world shift, expressed in
		// pivot-local terms, is subtracted from the target so the next write puts the camera back;
		// e.g. with no pivot rotation, raising the pivot by 2 lowers the target's local y by 2.
		Vector3 oldCamPos = camTransform.position;
		
		pivotTransform.position = pos;
		var recenter = pivotTransform.InverseTransformVector(camTransform.position - oldCamPos);
		
		_targetLocalCamPos -= recenter;
	}

	void ClampInBounds()
	{
		// The target is local to the pivot, so it is taken to world space through the pivot,
		// clamped in world x/z only, and mapped back the same way.
		var camPos = pivotTransform.TransformPoint(_targetLocalCamPos);

		var clampedPos = camPos;
		clampedPos.x = Mathf.Clamp(clampedPos.x, _cameraBounds.x, _cameraBounds.y);
		clampedPos.z = Mathf.Clamp(clampedPos.z, _cameraBounds.z, _cameraBounds.w);

		// Reset save if out of x constraints
		if (camPos.x < _cameraBounds.x || camPos.x > _cameraBounds.y)
		{
			_panOffsetX = Vector3.zero;
		}
		// reset save if out of z constraints
		if (camPos.z < _cameraBounds.z || camPos.z > _cameraBounds.w)
		{
			_panOffsetZ = Vector3.zero;
		}

		clampedPos = pivotTransform.InverseTransformPoint(clampedPos);
		_targetLocalCamPos = clampedPos;
	}

	float SampleCamSpeed()
	{
		return zoomSpeedByDistanceToTerrain.Evaluate(HeightLerp);
	}

	float SamplePitch()
	{
		return -pitchByZoom.Evaluate( HeightLerp);
	}
	
	float MinHeight
	{
		get
		{
			return minDistance;
		}
	}

	float MaxHeight
	{
		get
		{
			return maxDistance;
		}
	}
	
	public override void Update(float deltaTime)
    {
	    base.Update(deltaTime);

	    if (!Application.isFocused) return;
	    
	    //Camera movements:
		if (!ZoomingBlocked && !mouseOutsideBorders)
		{
			//Zoom
			int scrollStepIncrement = (int)(_zoom * scrollSensitivity / ScrollStep);
				
			while (scrollStepIncrement != 0)
			{
				if (scrollStepIncrement > 0)
				{
					// Each step's size is sampled again from the curve at the current height, so
					// the zoom speed changes as the zoom goes.
					lastCameraHeight -= ScrollStep * SampleCamSpeed() * scrollSpeed;
					scrollStepIncrement--;
				}
				else
				{
					lastCameraHeight += ScrollStep * SampleCamSpeed() * scrollSpeed;
					scrollStepIncrement++;
				}

				// The flag is raised when a step pushes the height more than 0.1 past the maximum,
				// before clamping; PostUpdate clears it.
				if (lastCameraHeight > maxDistance + 0.1f)
				{
					_registeredGlobalCamToggle = true;
				}
					
				var minDist = minDistance;
				var maxDist = maxDistance;
				// While this debug cheat is on, the height range widens to 5..500.
				if (DebugConsole.GetCheat("iwillshowyoutheworld") > 0)
				{
					minDist = 5;
					maxDist = 500;
				}
					
				lastCameraHeight = Mathf.Clamp(lastCameraHeight, minDist, maxDist);
			}
		}
		
		// The audio parameter is the target's local y normalized to the zoom range, and it is sent
		// only while the eased height has not yet reached lastCameraHeight.
		if(!Mathf.Approximately(lastCameraHeight - _targetLocalCamPos.y, 0))
		RTSCamera.SetCameraHeightAudioParameter((_targetLocalCamPos.y - MinHeight) / (MaxHeight - MinHeight));
		
		float tmpYaw = _yawInput;
	    if (!RotationBlocked&& _rotateInputDetected)
	    {
		    tmpYaw += (clampedMousePos.x - _lastMousePos.x) * rotateSpeed * deltaTime * 0.12f;
	    }

	    // The summed yaw is scaled by rotateSpeed and deltaTime again before it accumulates into
	    // rot.y.
	    rot.y += tmpYaw * rotateSpeed * deltaTime;
	    
	    rot.x = SamplePitch();

	    
		
	    // Panning
	    if (!PanningBlocked)
	    {
		    // Only one pan source applies per frame, in this order: mouse drag with the pan button
		    // held, then axis input, then screen-edge movement.
		    if (_panInputDetected && !mouseOutsideBorders)
		    {
			    // Mouse movements
			    float camRelativeSpeed = SampleCamSpeed() * panSpeed;
			    // A drag moves the camera opposite to the mouse, scaled by the height curve.
			    _panOffsetX -= camTransform.right * ((clampedMousePos.x - _lastMousePos.x) * camRelativeSpeed * deltaTime);
			    // The camera's up vector, flattened onto the ground plane and normalized, serves
			    // as the screen-forward direction.
			    Vector3 forwardRelative = camTransform.up;
			    forwardRelative.y = 0;
			    forwardRelative.Normalize();
			    _panOffsetZ -= forwardRelative * ((clampedMousePos.y - _lastMousePos.y) * camRelativeSpeed * deltaTime);
			    _panOffsetZ.y = 0;
			    
			    
			    _lastMousePos = clampedMousePos;
		    }
		    else if (panMovement.sqrMagnitude > 0)
		    {
			    // Horizontal and Vertical axis
			    float mag = panMovement.magnitude;
			    // Input longer than unit length is normalized so diagonals are not faster; e.g.
			    // (1, 1) becomes about (0.71, 0.71).
			    if (mag > 1)
			    {
				    panMovement /= mag;
			    }
			    float camRelativeSpeed = SampleCamSpeed() * panAxisSpeed;
			    _panOffsetX += camTransform.right * (panMovement.x * camRelativeSpeed * deltaTime);
			    Vector3 forwardRelative = camTransform.up;
			    forwardRelative.y = 0;
			    forwardRelative.Normalize();
			    _panOffsetZ += forwardRelative * (panMovement.y * camRelativeSpeed * deltaTime);
			    _panOffsetZ.y = 0;
		    }
		    else if (panMouseMovement.sqrMagnitude > 0)
		    {
				//border control
			    // Horizontal and Vertical axis
			    Vector2 tmp = panMouseMovement;
			    float mag = tmp.magnitude;
			    if (mag > 1)
			    {
				    tmp /= mag;
			    }
			    float camRelativeSpeed = SampleCamSpeed() * panBorderSpeed;
			    _panOffsetX += camTransform.right * (tmp.x * camRelativeSpeed * deltaTime);
			    Vector3 forwardRelative = camTransform.up;
			    forwardRelative.y = 0;
			    forwardRelative.Normalize();
			    _panOffsetZ += forwardRelative * (tmp.y * camRelativeSpeed * deltaTime);
			    _panOffsetZ.y = 0;
		    }

		    // The last position is refreshed whenever the mouse is on screen, so a drag or rotate
		    // starts from the current point.
		    if (!mouseOutsideBorders)
			    _lastMousePos = clampedMousePos;
	    }

	    if (!Mathf.Approximately(_panOffsetX.sqrMagnitude, 0f))
	    {
		    // Move cam by pan offset, clamping within the bounds
		    Vector3 localMove = pivotTransform.InverseTransformVector(_panOffsetX);
		    _targetLocalCamPos += localMove;
		    ClampInBounds();
		}
	    
	    if (!Mathf.Approximately(_panOffsetZ.sqrMagnitude, 0f))
	    {
		    Vector3 localMove = pivotTransform.InverseTransformVector(_panOffsetZ);
		    _targetLocalCamPos += localMove;
		    ClampInBounds();
		}

	    // Virtually apply drag to pan offsets each frame, lowering their magnitude
	    _panOffsetX = Vector3.Lerp(_panOffsetX, Vector3.zero, deltaTime * SmoothPan);
	    _panOffsetZ = Vector3.Lerp(_panOffsetZ, Vector3.zero, deltaTime * SmoothPan);

	    
	    //SHARED
	    _targetLocalCamPos.y = Mathf.SmoothDamp(_targetLocalCamPos.y, lastCameraHeight, ref _zoomVelocity,
		    smoothZoomSpeed);
			
	    camTransform.localPosition = _targetLocalCamPos;

	    if (_resetInputDetected)
	    {
		    Reset();
	    }
	    
	    // Apply rot input
	    pivotTransform.localRotation = Quaternion.Lerp(pivotTransform.localRotation, Quaternion.Euler(rot),
		    deltaTime * SmoothRot);
	    
	    //Raycast to move pivot close to surface
	    if (Physics.Raycast(new Ray(camTransform.position, camTransform.forward), out RaycastHit hit, MaxRaycastDistance,
		    Mask))
	    {
		    // The pivot slides toward the point where the view ray meets the masked surface, while
		    // SetNewPivotPos keeps the camera in place; with no hit, the pivot stays where it is.
		    var targetUnstable = Vector3.SmoothDamp(pivotTransform.position, hit.point, ref _pivotVelocity, smoothZoomSpeed, 10000,
			    deltaTime);
		    SetNewPivotPos(targetUnstable);
	    }

	    // The listener sits halfway between the camera and the pivot, at the height RTSCamera
	    // reports for that point.
	    var target = Vector3.Lerp(camTransform.position, pivotTransform.position, 0.5f);
	    target.y = RTSCamera.Instance.GetTargetHeightAt(target);
	    
	    RTSCamera.SetAudioListener(target, camTransform.rotation);
	    
	    // Draw vectors
	    pivotTransform.DrawGizmos();
	    camTransform.DrawGizmos();

	    // End
	    _resetInputDetected = false;
    }

	const int margin = 3;
	public override void FixedUpdate()
	{
		base.FixedUpdate();
		if(musicTriggerSeeker == null) return;
		// The seeker moves at most 15 units per fixed step toward the pivot.
		musicTriggerSeeker.position = Vector3.MoveTowards(musicTriggerSeeker.position, pivotTransform.position, 15f);
	}

	public override void PostUpdate()
    {
	    base.PostUpdate();
	    // Clears the flag set during zoom, so it stays up only until PostUpdate runs.
	    if (_registeredGlobalCamToggle)
	    {
		    _registeredGlobalCamToggle = false;
	    }
    }
}
