/*
 * Strategy camera that orbits a ground pivot. One height value drives pitch, speed and the bounds
 * margin through curves. Input callbacks only store values. Each focused `Update` zooms
 * (`_height`), rotates (`_yaw`) and pans (`_pivot`). `UpdateTransform` then settles the pivot on
 * terrain, clamps it into bounds and places the camera behind it, and `UpdateAudio` moves the
 * listener. `Initialize` reads `Terrain.activeTerrain` for the default bounds and then calls
 * `Reset`, which needs `MinDistance`/`MaxDistance` already set. The static blocked flags are
 * shared by every instance and cleared in `Initialize`.
 */
using UnityEngine;

namespace Base
{
    [System.Serializable]
    public class CameraMainControls : CameraState
    {
        /// <summary>
        /// Checked at both input time and processing time; a blocked pan still decays but never
        /// moves the pivot.
        /// </summary>
        public static bool PanningBlocked { get; set; }
        public static bool ZoomingBlocked { get; set; }
        public static bool RotationBlocked { get; set; }
        [Header("Smoothness")]
        [SerializeField]
        private float SmoothZoom = 14f;

        [SerializeField]
        private float SmoothPan = 16f;

        [SerializeField]
        private float SmoothPanBorder = 5f;

        [SerializeField]
        private float SmoothRot = 14f;

        [Header("Speed")]

        [SerializeField]
        private float panSpeed = 1.0f;

        [SerializeField]
        private float panAxisSpeed = 1.0f;

        [SerializeField]
        private float panBorderSpeed = 1.0f;

        [SerializeField]
        private float rotateSpeed = 5f;

        [SerializeField]
        private float rotateSpeedMouse = 0.12f;

        [Header("Zoom")]

        [SerializeField]
        private float scrollSpeed = 1f;

        [SerializeField]
        private float minDistance = 0.45f;

        [SerializeField]
        private float maxDistance = 20.0f;

        [SerializeField]
        private float startZoom = 0.2f;

        [Header("Strategic config")]
        [SerializeField]
        private LayerMask Mask;
        [SerializeField]
        private Vector3[] jumpPositions;

        [SerializeField]
        private float WaterLevel;

        [SerializeField]
        private Transform musicTriggerSeeker;

        [SerializeField]
        private AnimationCurve zoomSpeedByDistanceToTerrain;

        [SerializeField]
        private AnimationCurve pitchByZoom;

        /// <summary>
        /// `x` is the edge margin at the lowest zoom, `y` at the highest; `ClampInBounds`
        /// interpolates between them.
        /// </summary>
        [SerializeField, CustomVector2("Margin By Zoom", "Lowest", "Highest")]
        private Vector2 marginByZoom;
        private Vector3[] tempBounds = new Vector3[4];

        private Vector2 panMovement = Vector2.zero;
        private Vector2 panMouseMovement = Vector2.zero;
        private bool _registeredGlobalCamToggle;

        // Camera pivot
        private Vector3 _pivot;
        /// <summary>
        /// Distance from pivot to camera along the view direction, kept within the active zoom
        /// range.
        /// </summary>
        private float _height;
        /// <summary>
        /// `x`/`y` bound world X, `z`/`w` bound world Z.
        /// </summary>
        private Vector4 _cameraBounds; // min max
        /// <summary>
        /// Starts at -1 so the first `Reset` advances to index 0.
        /// </summary>
        private int _jumpPosIndex;


        // Camera rotation
        private float _yaw;
        private Vector2 lastMousePos = Vector2.zero;
        /// <summary>
        /// Per-frame pivot displacement in camera-relative ground axes, smoothed by
        /// `ProcessPanning`.
        /// </summary>
        private Vector2 _panning;

        // Util
        private float deltaTime;

        // Input values
        private float _zoomDelta = 0f;
        private float _yawDelta = 0f;
        private float _yawMouseDelta = 0f;
        private Vector2 _mouseDelta = Vector2.zero;
        /// <summary>
        /// Negative means no forced zoom; set by `SetTargetHeight` and cleared once reached.
        /// </summary>
        private float _forcedHeight = 0f;

        private float _zoomInput = 0f;
        private float _yawInput = 0f;
        private bool _panInputDetected = false;
        private bool _rotateInputDetected = false;

        public override Vector3 CameraPivot => _pivot;
        private const int margin = 3;
        /// <summary>
        /// 0 at `MinDistance`, 1 at `MaxDistance`; with the defaults 0.45..20, height 10.225 gives
        /// 0.5.
        /// </summary>
        private float HeightLerp => (_height - MinDistance) / (MaxDistance - MinDistance);
        private float MinDistance { get; set; }
        private float MaxDistance { get; set; }

        public override void Initialize()
        {
            base.Initialize();
            // Must precede `Reset`, which lerps `_height` between these limits.
            SetZoomRanges(minDistance, maxDistance);
            targetTransform = new VirtualTransform(Vector3.zero, Quaternion.identity, Vector3.one, null);
            Terrain activeTerrain = Terrain.activeTerrain;
            // Default bounds are the terrain's XZ extent; `SetBounds` can replace them.
            _cameraBounds = new Vector4(activeTerrain.transform.position.x, activeTerrain.transform.position.x + activeTerrain.terrainData.size.x, activeTerrain.transform.position.z, activeTerrain.transform.position.z + activeTerrain.terrainData.size.z);
            _jumpPosIndex = -1;
            _forcedHeight = -1f;
            Reset();
            PanningBlocked = false;
            RotationBlocked = false;
            ZoomingBlocked = false;
            // The seeker starts 50 below the pivot; `FixedUpdate` then pulls it toward the pivot.
            if (musicTriggerSeeker != null) musicTriggerSeeker.position = _pivot + Vector3.down * 50;
        }

        public override void SetZoomRanges(float min, float max)
        {
            base.SetZoomRanges(min, max);
            // Zero means keep the current limit, so `SetZoomRanges(0, 30)` changes only the
            // maximum.
            if (!Mathf.Approximately(min, 0)) MinDistance = min;
            if (!Mathf.Approximately(max, 0)) MaxDistance = max;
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
            // Once the blend weight falls to 0.9 or below, held buttons count as released, so
            // drags stop as the state fades.
            if (this.localWeight <= 0.9f)
            {
                _panInputDetected = false;
                _rotateInputDetected = false;
            }
        }

        public override void Reset()
        {
            base.Reset();
            if (!Terrain.activeTerrain) return;

            // `jumpPositions` must not be empty, since the modulo by its length divides by zero
            // otherwise; each `Reset` moves to the next entry, wrapping.
            _jumpPosIndex = (_jumpPosIndex + 1) % jumpPositions.Length;

            // With the defaults this is 0.45 + 0.2 × 19.55 = 4.36.
            _height = Mathf.Lerp(MinDistance, MaxDistance, startZoom);
            Jump(jumpPositions[_jumpPosIndex], 0f);
        }

        public void ResetInputs()
        {
            _zoomInput = 0f;
            _yawInput = 0f;
            panMovement = Vector2.zero;
            panMouseMovement = Vector2.zero;
            lastMousePos = Vector2.zero;
            _mouseDelta = Vector2.zero;
            _panInputDetected = false;
            _rotateInputDetected = false;
        }

        public void LookAtPoint(Vector3 point)
        {
            // Keeps the current yaw.
            Jump(point, _yaw);
        }
        public void ResetRotation()
        {
            // Takes the yaw from the base state's `CameraEuler`.
            _yaw = CameraEuler.y;
        }

        public void Jump(Vector3 groundPos, float yaw, bool ignoreTerrain = false)
        {
            _yaw = yaw;
            _pivot = groundPos;
            // `force` snaps the pivot to terrain instead of lerping; bounds are skipped until the
            // next `Update` clamps them.
            UpdateTransform(true, ignoreTerrain, true);
        }

        public void GetCameraDataForSerialization(out Vector3 pos, out float yaw, out float zoom)
        {
            pos = _pivot;
            yaw = _yaw;
            // Same ratio as `HeightLerp`, the inverse of the lerp in `LerpState`, so a saved zoom
            // restores the same height.
            zoom = (_height - MinDistance) / (MaxDistance - MinDistance);
        }

        public void LerpState(Vector3 p1, Vector3 p2, float r1, float r2, float z1, float z2, float lerp)
        {
            // Endpoints are projected before blending, so the blended point is not re-projected
            // and `Jump` is told to ignore terrain.
            p1 = PositionOnTerrain(p1);
            p2 = PositionOnTerrain(p2);
            var pos = Vector3.Lerp(p1, p2, lerp);
            var yaw = Mathf.LerpAngle(r1, r2, lerp);
            var zoom = Mathf.Lerp(z1, z2, lerp);
            _height = Mathf.Lerp(MinDistance, MaxDistance, zoom);
            Jump(pos, yaw, true);
        }

        public void SetTargetHeight(float zoom)
        {
            // `zoom` is a 0..1 fraction; `ProcessZooming` eases `_height` toward it.
            _forcedHeight = Mathf.Lerp(MinDistance, MaxDistance, zoom);
        }

        private void PositionPivotOnTerrain(bool force)
        {
            var pos = PositionOnTerrain(_pivot);
            // The pivot never sinks below `WaterLevel`.
            if (pos.y < WaterLevel) pos.y = WaterLevel;
            if (force) { _pivot = pos; return; }
            // Unforced updates follow terrain gradually, at a lerp factor of 10 × `deltaTime`.
            _pivot = Vector3.Lerp(_pivot, pos, deltaTime * 10);
        }

        private Vector3 PositionOnTerrain(Vector3 pos)
        {
            // Starts from the sampled terrain height. The ray then runs from 50 above to 5 below
            // it against `Mask`, and any hit replaces the point.
            pos.y = RTSCamera.Instance.GetTargetHeightAt(pos);
            if (Physics.Raycast(pos + Vector3.up * 50, -Vector3.up, out var hit, 55, Mask.value))
                pos = hit.point;
            return pos;
        }

        private void UpdateTransform(bool force = false, bool ignoreTerrain = false, bool ignoreBounds = false)
        {
            if (!ignoreTerrain) PositionPivotOnTerrain(force);
            if (!ignoreBounds) ClampInBounds();

            // Compute camera position
            Quaternion rotation = Quaternion.Euler(90 - SamplePitch(), _yaw, 0);
            Vector3 offset = rotation * Vector3.forward * _height;
            // The camera sits `_height` back along its view direction from the pivot.
            targetTransform.position = _pivot - offset;
            targetTransform.rotation = rotation;
        }

        public override void Update(float deltaTime)
        {
            base.Update(deltaTime);
            this.deltaTime = deltaTime;

            if (!Application.isFocused) return;

            // Zoom runs first so the pitch and speed curves see the new height. Panning reads axes
            // from last frame's transform, since `UpdateTransform` comes after it.
            ProcessZooming();

            ProcessRotating();

            ProcessPanning();

            UpdateTransform();

            UpdateAudio();

            DrawGizmos();
            if (!Mathf.Approximately(this._mouseDelta.sqrMagnitude, 0f))
                this._mouseDelta = Vector2.Lerp(this._mouseDelta, Vector2.zero, deltaTime * SmoothRot);
        }

        private void ProcessZooming()
        {
            // Zooming
            float zoomDeltaDest = ZoomingBlocked ? 0f : _zoomInput;
            // Zoom input is eased in and out rather than applied directly.
            if (!Mathf.Approximately(_zoomDelta, zoomDeltaDest)) _zoomDelta = Mathf.Lerp(_zoomDelta, zoomDeltaDest, deltaTime * SmoothZoom);

            if (!Mathf.Approximately(_zoomDelta, 0f) || _forcedHeight >= 0)
            {
                float prevHeight = _height;
                // A forced height overrides scrolling until within 0.01 of the target.
                if (_forcedHeight >= 0)
                {
                    _height = Mathf.Lerp(_height, _forcedHeight, SmoothZoom * deltaTime * SampleCamSpeed());
                    if (Mathf.Abs(_height - _forcedHeight) < 0.01f) _forcedHeight = -1f;
                }
                else _height = Mathf.Lerp(_height, _height - _zoomDelta * SampleCamSpeed() * scrollSpeed, SmoothZoom * deltaTime);

                float min = MinDistance;
                float max = MaxDistance;
                // With this debug cheat active, the clamp uses 5..500 instead of the configured
                // range.
                if (DebugConsole.GetCheat("iwillshowyoutheworld") > 0)
                {
                    min = 5;
                    max = 500;
                }
                _height = Mathf.Clamp(_height, min, max);
                // The audio parameter is sent only when the height actually changed.
                if (!Mathf.Approximately(prevHeight, _height))
                    RTSCamera.SetCameraHeightAudioParameter(HeightLerp);
            }
        }

        private void ProcessPanning()
        {
            if (PanningBlocked)
            {
                _panning = Vector2.Lerp(this._panning, Vector2.zero, deltaTime * SmoothPan);
                return;
            }

            // Sources are tried in order: axis, screen border, mouse drag; the first with input
            // wins the frame.
            bool panned = ProcessPanningPart(this.panMovement, this.panAxisSpeed);

            // Border
            if (!panned) panned = ProcessPanningPart(this.panMouseMovement, this.panBorderSpeed);

            // Mouse
            if (!panned && _panInputDetected)
                panned = ProcessPanningPart(this._mouseDelta, this._mouseDelta.magnitude * panSpeed);

            if (!panned)
                this._panning = Vector2.Lerp(this._panning, Vector2.zero, this.deltaTime * SmoothPan);

            if (Mathf.Approximately(this._panning.sqrMagnitude, 0f)) return;

            // The camera's right and forward are flattened onto the ground, so pans follow the
            // view heading regardless of pitch.
            Vector3 xPan = this.targetTransform.right;
            Vector3 yPan = this.targetTransform.forward;
            xPan.y = 0;
            yPan.y = 0;

            xPan = xPan.normalized * this._panning.x;
            yPan = yPan.normalized * this._panning.y;

            this._pivot += xPan + yPan;
        }

        private bool ProcessPanningPart(Vector2 input, float multiplier)
        {
            // Inputs shorter than 0.1 are ignored, letting the next source try.
            if (input.sqrMagnitude < 0.01f) return false;
            float magnitude = input.magnitude;
            // Only vectors longer than 1 are normalized, e.g. (1,1) becomes (0.707,0.707).
            if (magnitude > 1f) input /= magnitude;
            // The target is a per-frame distance (already × `deltaTime`), approached by lerp for
            // smooth starts and stops.
            _panning = Vector2.Lerp(this._panning, input * this.SampleCamSpeed() * multiplier * this.deltaTime, this.deltaTime * SmoothPan);
            return true;
        }


        private void ProcessRotating()
        {
            // Rotation
            if (!Mathf.Approximately(_yawDelta, 0f)) _yaw += _yawDelta * rotateSpeed * deltaTime;
            if (!Mathf.Approximately(_yawMouseDelta, 0f)) _yaw += _yawMouseDelta * rotateSpeedMouse * deltaTime;

            float yawDeltaDest = RotationBlocked ? 0f : _yawInput;
            if (!Mathf.Approximately(_yawDelta, yawDeltaDest)) _yawDelta = Mathf.Lerp(_yawDelta, yawDeltaDest, deltaTime * SmoothRot);

            // Mouse rotation applies only while the rotate button is held.
            float yawMouseDeltaDest = (!_rotateInputDetected || RotationBlocked) ? 0f : _mouseDelta.x;
            if (!Mathf.Approximately(_yawMouseDelta, yawMouseDeltaDest))
            {
                // Caps the target at 5 from the current value, as in the cutscene camera.
                yawMouseDeltaDest = Mathf.MoveTowards(_yawMouseDelta, yawMouseDeltaDest, 5);
                _yawMouseDelta = Mathf.Lerp(_yawMouseDelta, yawMouseDeltaDest, SmoothRot * deltaTime);
            }
        }

        private void UpdateAudio()
        {
            // The listener sits halfway between pivot and camera, dropped to terrain height.
            Vector3 audioListenerPosition = Vector3.Lerp(_pivot, targetTransform.position, 0.5f);
            audioListenerPosition.y = RTSCamera.Instance.GetTargetHeightAt(audioListenerPosition);
            RTSCamera.SetAudioListener(audioListenerPosition, targetTransform.rotation);
        }

        private void DrawGizmos()
        {
        }

        public override void FixedUpdate()
        {
            base.FixedUpdate();
            if (musicTriggerSeeker == null) return;
            // Moves at most 15 units per fixed step, so it trails the pivot after a long jump.
            musicTriggerSeeker.position = Vector3.MoveTowards(musicTriggerSeeker.position, _pivot, 15);
        }

        private void ClampInBounds()
        {
            // The same cheat removes the bounds entirely.
            if (DebugConsole.GetCheat("iwillshowyoutheworld") > 0) return;
            float minX = _cameraBounds.x;
            float maxX = _cameraBounds.y;
            float minZ = _cameraBounds.z;
            float maxZ = _cameraBounds.w;
            float min = marginByZoom.x;
            float max = marginByZoom.y;
            // Margins scale by the ratio of the active range to the serialized range. With
            // `marginByZoom` (2,10), unchanged ranges and `HeightLerp` 0.5, the pivot stays 6
            // units inside each edge.
            float lowestMargin = min * (MinDistance / minDistance);
            max *= (MaxDistance / maxDistance);
            float boundScale = Mathf.Lerp(lowestMargin, max, HeightLerp);
            minX += boundScale;
            maxX -= boundScale;
            minZ += boundScale;
            maxZ -= boundScale;
            // Clamp
            _pivot.x = Mathf.Clamp(_pivot.x, minX, maxX);
            _pivot.z = Mathf.Clamp(_pivot.z, minZ, maxZ);
        }

        private float SampleCamSpeed()
        {
            return this.zoomSpeedByDistanceToTerrain.Evaluate(HeightLerp);
        }

        private float SamplePitch()
        {
            return this.pitchByZoom.Evaluate(HeightLerp);
        }

        public void SetBounds(CameraBounds bounds)
        {
            // The bounds' Y limits map to world Z.
            this._cameraBounds = new Vector4(bounds.XMin, bounds.XMax, bounds.YMin, bounds.YMax);
        }

        #region Input

        public override void OnCameraZoom(float zoom)
        {
            _zoomInput = zoom;
        }

        public override void OnCameraPan(Vector2 movement)
        {
            panMovement = movement;
        }


        public override void OnMousePos(Vector2 mousePos)
        {
            if (!Application.isFocused) return;
            // Mouse Delta
            _mouseDelta = mousePos - lastMousePos;
            lastMousePos = mousePos;

            // Screen panning
            if (Mathf.Approximately(mousePos.x, 0) && Mathf.Approximately(mousePos.y, 0))
            {
                panMouseMovement = Vector2.zero;
                return;
            }

            // Within 3 pixels of an edge, the border pan eases toward ±1 using unscaled time, so
            // it ignores `Time.timeScale`.
            if (mousePos.x > Screen.width - margin)
            {
                panMouseMovement.x = Mathf.Lerp(panMouseMovement.x, 1, Time.unscaledDeltaTime * SmoothPanBorder);
            }
            else if (mousePos.x < margin)
            {
                panMouseMovement.x = Mathf.Lerp(panMouseMovement.x, -1, Time.unscaledDeltaTime * SmoothPanBorder);
            }
            else
            {
                panMouseMovement.x = Mathf.Lerp(panMouseMovement.x, 0, Time.unscaledDeltaTime * SmoothPanBorder);
            }

            if (mousePos.y > Screen.height - margin)
            {
                panMouseMovement.y = Mathf.Lerp(panMouseMovement.y, 1, Time.unscaledDeltaTime * SmoothPanBorder);
            }
            else if (mousePos.y < margin)
            {
                panMouseMovement.y = Mathf.Lerp(panMouseMovement.y, -1, Time.unscaledDeltaTime * SmoothPanBorder);
            }
            else
            {
                panMouseMovement.y = Mathf.Lerp(panMouseMovement.y, 0, Time.unscaledDeltaTime * SmoothPanBorder);
            }
        }

        public override void OnCameraRotate(Vector2 rotation)
        {
            // Blocked rotation is zeroed at input time too.
            _yawInput = RotationBlocked ? 0f : rotation.x;
        }

        public override void OnPanButton(bool state)
        {
            // The pan button enables mouse-drag panning.
            _panInputDetected = state;
        }

        public override void OnRotateButton(bool state)
        {
            _rotateInputDetected = state;
        }

        /// <summary>
        /// Unlike `ResetInputs`, this keeps `lastMousePos` and `_mouseDelta`.
        /// </summary>
        public override void OnResetInputs()
        {
            base.OnResetInputs();

            _rotateInputDetected = false;
            _panInputDetected = false;
            _yawInput = 0;
            panMouseMovement = default;
            panMovement = default;
            _zoomInput = 0;
        }

        #endregion
    }
}
