namespace Base
{
	/// <summary>
	/// The free-look view: a <see cref="CameraFirstPersonStatic"/> that RTSCamera.ToggleCustomState
	/// switches on and off by its state name. Blocking time, the UI_Secondary pause and the physics
	/// stepping are the base class's work, so switching needs nothing more here.
	/// </summary>
	public class FreeLookCameraState : CustomGlobalCameraState<CameraFirstPersonStatic>
	{
		protected override void OnActivate()
		{
		}

		protected override void OnDeactivate()
		{
		}
	}
}
