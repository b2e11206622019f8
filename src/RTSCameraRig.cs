using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Controls;

namespace Base
{
	/// <summary>
	/// The program's camera rig: heights come from the active terrain, and each frame, before the
	/// states update, the Input System devices are read into the rig's input handlers.
	/// </summary>
	public class RTSCameraRig : RTSCamera
	{
		private Vector2 _lastPointer;

		public override float GetTargetHeightAt(Vector3 pos)
		{
			return Terrain.activeTerrain.SampleHeight(pos) + Terrain.activeTerrain.transform.position.y;
		}

		public override void InitializeInputs()
		{
			InputSystem.onAfterUpdate += ReadInputs;
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			InputSystem.onAfterUpdate -= ReadInputs;
		}

		// W/A/S/D, the arrows and the left stick pan; Q/E and the right stick rotate; the wheel
		// zooms; the right button drags the view and the middle button drags the rotation. While
		// the player's inputs are disabled (the console has them) the rig is passed none.
		private void ReadInputs()
		{
			var keyboard = Keyboard.current;
			var mouse = Mouse.current;
			var gamepad = Gamepad.current;
			bool inputs = !PlayersManager.GetPlayerAgent(0).InputsDisabled;

			Vector2 pan = new Vector2(Axis(keyboard.aKey, keyboard.dKey), Axis(keyboard.sKey, keyboard.wKey))
				+ new Vector2(Axis(keyboard.leftArrowKey, keyboard.rightArrowKey), Axis(keyboard.downArrowKey, keyboard.upArrowKey));
			Vector2 rotation = new Vector2(Axis(keyboard.qKey, keyboard.eKey), 0);
			if (gamepad != null)
			{
				pan += gamepad.leftStick.ReadValue();
				rotation += gamepad.rightStick.ReadValue();
			}

			OnPan(inputs ? pan : Vector2.zero);
			OnRotate(inputs ? rotation : Vector2.zero);
			OnZoom(inputs ? mouse.scroll.ReadValue().y : 0f);
			OnPanButton(inputs && mouse.rightButton.isPressed);
			OnRotationButton(inputs && mouse.middleButton.isPressed);

			Vector2 pointer = mouse.position.ReadValue();
			OnFreeMove(inputs ? pointer - _lastPointer : Vector2.zero);
			_lastPointer = pointer;
			if (inputs) OnMousePos(pointer);
		}

		private static float Axis(ButtonControl negative, ButtonControl positive)
		{
			return (positive.isPressed ? 1 : 0) - (negative.isPressed ? 1 : 0);
		}
	}
}
