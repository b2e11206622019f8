/*
 * Blends the RTS camera to a fixed or rotating cutscene point placed in the scene. SetEnabled can
 * snap the point to its target, then runs a coroutine that moves lerp toward 1 or 0 in unscaled
 * time. The lerp setter registers the point as a camera controller when lerp leaves zero and
 * unregisters it when lerp returns there. Evaluate sends the blend curve's value at lerp to the
 * point's weight, and sends lerp itself to the focus strength.
 */
using UnityEngine;

namespace Base
{
	/// <summary>
	/// Component to create independent camera points within scene. 
	/// <br/>They always awake into <b>closed</b> state.
	/// </summary>
	[System.Serializable]
	public class CutsceneCamera : MonoBehaviour
	{
		private const float DefaultRadius = 15;
		private const float MaxHeight = 300;

		[SerializeField] private bool ignoreFocusStrengthChange;

		[SerializeField] private DesaturationFocus desaturationFocus;
		
		[SerializeField] GameObject context;

		public CameraCutscenePoint point;
		public CameraCutsceneRotatingPoint rotatingPoint;

		public float blendSpeed = 1f;
		public float minBlendTime = 1f,maxBlendTime = 1f;
		private float _blendTime = 0.1f;

		public bool CanRotate, TimeByDistance, BlendTimeScaled;

		public float DesaturationRadius
		{
			get
			{
				
				// A zero radius falls back to 15.
				if (desaturationFocus.desaturationRadius != 0) return desaturationFocus.desaturationRadius;
				
				return DefaultRadius;
			}
		}

		public Vector3 DesaturationRoot
		{
			get
			{
				if (desaturationFocus.desaturationRoot != null) return desaturationFocus.desaturationRoot.position;
				return transform.position;
			}
		}

		public GameObject Context => context;
		
		private void Awake()
		{
			point.Initialize();
			rotatingPoint.Initialize();
		}

		public AnimationCurve blendCurve;
		public bool isActive { get; private set; } = false;
		public Transform pivot;
		
		private float _lerp;
		private Coroutine BlendStateTask;
		private float lerp
		{
			get => _lerp;
			set
			{
				if (value > 0 && _lerp <= 0)
				{
					//register
					RTSCamera.RegisterControler(CanRotate ? rotatingPoint : point);

					if (TimeByDistance)
					{
						// Blend time is the distance divided by blendSpeed, clamped to
						// minBlendTime..maxBlendTime; e.g. 30 units at speed 10 gives 3 s, which
						// the default 1..1 range turns into 1 s. Dividing by a time scale of 0.5
						// doubles it.
						_blendTime = Vector3.Distance(CanRotate ? rotatingPoint.target.position : point.target.position, 
							                  RTSCamera.ControledPosition) / blendSpeed;
						
						if (BlendTimeScaled) _blendTime /= Time.timeScale;
							
						if (_blendTime < minBlendTime) _blendTime = minBlendTime;
						else if (_blendTime > maxBlendTime) _blendTime = maxBlendTime;
					}
					else
					{
						_blendTime = minBlendTime;
					}
				}
				else if (value <= 0 && _lerp > 0)
				{
					//unregister
					RTSCamera.UnregisterControler(CanRotate ? rotatingPoint : point);
				}

				_lerp = value;
			}
		}

		/// <summary>
		/// Sets this point's state to On(or enabled).
		/// </summary>
		/// <param name="active">Active</param>
		/// <param name="reset">Should camera point transform be reset to its <b>target</b> value?</param>
		public void SetEnabled( bool active, bool reset = true)
		{
			// An inactive object can't run the coroutine, so the call is treated as turning off,
			// and lerp drops to zero at once below.
			if (!gameObject.activeInHierarchy) active = false;
			if (isActive == active) return;
			isActive = active;

			if (reset)
			{
				TryInheritRotation();
				
				if(CanRotate) rotatingPoint.Jump();
				else point.Jump();
			}
			
			if(BlendStateTask!=null) StopCoroutine(BlendStateTask);
			
			if (gameObject.activeInHierarchy)
			{
				BlendStateTask = StartCoroutine(BlendState());
			}
			else
			{
				lerp = 0;
				Evaluate();
				RTSCamera.UnregisterControler(CanRotate ? rotatingPoint : point);
			}
		}

		

		private void OnDisable()
		{
			isActive = false;
			lerp = 0;
			
			if (BlendStateTask != null)
			{
				RTSCamera.UnregisterControler(CanRotate ? rotatingPoint : point);
				StopCoroutine(BlendStateTask);
				BlendStateTask = null;
			}
		}

		private void TryInheritRotation()
		{
			// Inherit Yaw
			if(pivot == null) return;
			
			// The offset is always read from point's target, even when the rotating point is the
			// one being moved.
			Vector3 dir = point.target.position - pivot.position;
			// The target is placed on the circle of this horizontal distance around the pivot at
			// the point's yaw, keeping its height.
			var horizontalDistance = Mathf.Sqrt(dir.x*dir.x + dir.z*dir.z);
			var angle = point.CameraEuler.y * Mathf.Deg2Rad;
			
			// E.g. yaw 0 gives (0, dy, -distance), which puts the target on the pivot's -z side;
			// LookRotation of the negated direction turns the target to face the pivot.
			dir = new Vector3(-Mathf.Sin(angle) * horizontalDistance, dir.y,-Mathf.Cos(angle) * horizontalDistance);

			if (CanRotate)
			{
				rotatingPoint.target.position = dir + pivot.position;
				rotatingPoint.target.rotation = Quaternion.LookRotation(  -dir.normalized);
			}
			else
			{
				point.target.position = dir + pivot.position;
				point.target.rotation = Quaternion.LookRotation( -dir.normalized);
			}
			
		}
		
		private System.Collections.IEnumerator BlendState()
		{
			if (isActive)
			{
				while (lerp < 1)
				{
					// Lerp steps in unscaled time, so blending continues while the game is paused.
					// The last step may leave lerp slightly past 1, and the loop yields only while
					// unfinished, so the final Evaluate runs in the same frame.
					lerp += Time.unscaledDeltaTime / _blendTime;
					Evaluate();
					if(lerp < 1) yield return null;
				}
				yield break;
			}

			while (lerp > 0)
			{
				lerp -= Time.unscaledDeltaTime / _blendTime;
				Evaluate();
				if(lerp > 0) yield return null;
			}
		}

		private void Evaluate()
		{
			if (CanRotate)
			{
				rotatingPoint.weight = blendCurve.Evaluate(lerp);
			}
			else
			{
				point.weight = blendCurve.Evaluate(lerp);
			}
			
			if(!ignoreFocusStrengthChange) RTSCamera.SetFocusStrength(lerp);
			// The camera height audio value is this object's y over 300, capped at 1; e.g. y 150
			// gives 0.5.
			RTSCamera.SetCameraHeightAudioParameter(Mathf.Min(transform.position.y / MaxHeight, 1));
		}

		private void OnDrawGizmosSelected()
		{
			if (pivot == null) return;
			
			Gizmos.color = Color.blue;
			Gizmos.DrawLine(transform.position, pivot.position);
		}
	}
}
