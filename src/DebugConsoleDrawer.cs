/*
 * Draws an IMGUI console: a box of log lines above a text field, with command history, paging and
 * command-name completion. Draw handles all of this for the current GUI event. Submitted text goes
 * to DebugConsole.OnCommand, and completion candidates come from its FilterCommandsByName.
 * Shortcut keys act only on KeyUp, and Draw must run during GUI drawing because it calls GUI and
 * reads GUI.skin.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Base
{
	public class DebugConsoleDrawer
	{
		private GUIStyle EntryStyle;
		private GUIStyle InputStyle;
		private GUIStyle InputStyleAutofill;
		private Font consoleFont;
		private string currentInput;
		private string _lastAutoFill;
		/// <summary>
		/// Holds the commands matching the typed first word and is refilled on each text change;
		/// _lastAutoFill is the one shown in red and accepted by Space.
		/// </summary>
		private List<string> _autoFillBuffor;
		private DebugConsole _console;

		/// <summary>
		/// The newest command sits at index 0; a _commandHistoryID of -1 means the user is not
		/// browsing history.
		/// </summary>
		private List<string> _commandHistory;
		private int _commandHistoryID;
		private int currentLine;
		private bool _dirty;
		private bool _repositionCursor;
		/// <summary>
		/// Integer division happens before the conversion: a 1080-pixel screen gives 19, so fonts
		/// are size 14.
		/// </summary>
		private float LineHeight => Screen.height / 55;
		private string InputControlName => "DebugConsoleInput";

		public DebugConsoleDrawer(DebugConsole console)
		{
			this._console = console;
			_commandHistory = new List<string>(30);
			_commandHistoryID = -1;
			currentLine = 0;
			_dirty = true;
			currentInput = "";
			consoleFont = (Font)Resources.Load("Fonts/RobotoMono/RobotoMono-VariableFont_wght");
		}

		/// <summary>
		/// Runs once, from the first Draw, because it copies GUI.skin styles; font sizes keep the
		/// screen height of that moment.
		/// </summary>
		private void Initialize()
		{
			EntryStyle = new GUIStyle(GUI.skin.label);
			EntryStyle.fontSize = (int)LineHeight - 5;
			EntryStyle.font = consoleFont;
			EntryStyle.padding = new RectOffset(0, 0, 0, 0);
			EntryStyle.margin = new RectOffset(0, 0, 0, 0);

			InputStyle = new GUIStyle(GUI.skin.textField);
			InputStyle.fontSize = (int)LineHeight - 5;
			InputStyle.font = consoleFont;

			InputStyleAutofill = new GUIStyle(InputStyle);
			InputStyleAutofill.normal.textColor = Color.red;
			_dirty = false;

			_autoFillBuffor = new List<string>(100);
		}

		public void Draw(List<string> lines)
		{
			if (_dirty)
			{
				Initialize();
			}

			// WindowSize is a fraction of the screen height; the result is the y of the newest log
			// line, and the input field sits one line below it.
			float HeightExtend = Screen.height * _console.WindowSize;

			GUI.Box(new Rect(0f, 0f, Screen.width, HeightExtend + 2.5f * LineHeight), "");

			Rect EntryPosition = new Rect(10f, HeightExtend, Screen.width, LineHeight);

			// Each PageUp adds 10 without a bound, so clamping here lets a single PageDown bring
			// lines back into view.
			if (currentLine > lines.Count)
			{
				currentLine = lines.Count;
			}

			// currentLine is the scroll offset: each later entry is drawn one line higher,
			// stopping at the top of the screen.
			for (int i = currentLine; i < lines.Count; i++)
			{
				GUI.Label(EntryPosition, lines[i], EntryStyle);
				EntryPosition.y -= LineHeight;
				if (EntryPosition.y < 0)
					break;
			}

			// Space accepts the red suggestion only when the input does not already contain it, so
			// typing a space after a full command name, in any case, is not overwritten.
			if (Event.current.type == EventType.KeyUp && Event.current.keyCode == KeyCode.Space &&
			    !string.IsNullOrEmpty(_lastAutoFill) && !currentInput.ToLower().Contains(_lastAutoFill))
			{
				currentInput = _lastAutoFill;
				_lastAutoFill = "";
				_autoFillBuffor.Clear();
				_repositionCursor = true;
			}

			Rect currentInputRect = new Rect(5f, HeightExtend + LineHeight, (Screen.width - 10),
				LineHeight * 1.3f);

			if (!string.IsNullOrEmpty(_lastAutoFill))
			{
				GUI.Label(currentInputRect, _lastAutoFill, InputStyleAutofill);
			}

			GUI.SetNextControlName(InputControlName);
			string inputFromPlayer = DrawTextField(currentInputRect);
			// Suggestions are fetched again only when the text changed, so Tab cycling is not
			// reset on every event.
			if (inputFromPlayer != currentInput)
			{
				currentInput = inputFromPlayer;
				FetchAutofillBuffor();
			}

			// Focus is forced on every call so keystrokes stay in the field; it must come before
			// ResetCursorPosition, which edits the focused control's TextEditor.
			GUI.FocusControl(InputControlName);
			ResetCursorPosition();

			bool accept;
			bool delete;
			bool previousCommand;
			bool nextCommand;
			bool scrollUp;
			bool scrollDown;
			bool autoFill;
			ProcessCommandShortcuts(out accept, out delete, out previousCommand, out nextCommand,
				out scrollUp, out scrollDown, out autoFill);
			if (accept)
			{
				OnAccept();
			}
			else if (delete)
			{
				if (!string.IsNullOrEmpty(_lastAutoFill))
				{
					_lastAutoFill = "";

				}
				return;
			}
			else if (previousCommand)
			{
				OnPreviousCommand();
			}
			else if (nextCommand)
			{
				OnNextCommand();
			}
			else if (scrollUp)
			{
				currentLine += 10;
			}
			else if (scrollDown)
			{
				currentLine -= 10;
				if (currentLine < 0)
				{
					currentLine = 0;
				}
			}
			else if (autoFill)
			{
				MoveAutoFillBuffor();
			}
		}
		/// <summary>
		/// Reads only KeyUp events and sets at most one flag, so Draw handles one shortcut per
		/// event.
		/// </summary>
		private void ProcessCommandShortcuts(out bool accept, out bool delete, out bool previousCommand, out bool nextCommand,
			out bool scrollUp, out bool scrollDown, out bool autoFill)
		{
			accept = false;
			delete = false;
			previousCommand = false;
			nextCommand = false;
			scrollUp = false;
			scrollDown = false;
			autoFill = false;

			Event e = Event.current;
			if (e.type != EventType.KeyUp)
				return;

			if (e.keyCode == KeyCode.Return)
			{
				accept = true;
			}
			else if (e.keyCode == KeyCode.Delete)
			{
				delete = true;
			}
			else if (e.keyCode == KeyCode.UpArrow)
			{
				previousCommand = true;
			}
			else if (e.keyCode == KeyCode.DownArrow)
			{
				nextCommand = true;
			}
			else if (e.keyCode == KeyCode.PageUp)
			{
				scrollUp = true;
			}
			else if (e.keyCode == KeyCode.PageDown)
			{
				scrollDown = true;
			}
			else if (e.keyCode == KeyCode.Tab)
			{
				autoFill = true;
			}
		}

		private string DrawTextField(Rect rect)
		{
			return GUI.TextField(rect, currentInput, InputStyle);
		}

		private void OnAccept()
		{
			_console.OnCommand(currentInput);

			// Accepting a recalled command drops the newer entries above it: with an ID of 2,
			// entries 0 and 1 are removed before the accepted text is inserted at 0.
			for (int i = 0; i < _commandHistoryID; i++)
			{
				_commandHistory.RemoveAt(0);
			}

			_commandHistoryID = -1;
			_commandHistory.Insert(0, currentInput);
			currentInput = "";
			_lastAutoFill = "";
		}

		private void OnPreviousCommand()
		{
			// With an empty history the clamp gives -1, so the input stays unchanged.
			_commandHistoryID++;
			if (_commandHistoryID >= _commandHistory.Count)
				_commandHistoryID = _commandHistory.Count - 1;

			if (_commandHistoryID > -1)
				currentInput = _commandHistory[_commandHistoryID];
			_lastAutoFill = "";
			_repositionCursor = true;
		}

		private void OnNextCommand()
		{
			if (_commandHistoryID > -1)
				_commandHistoryID--;
			if (_commandHistoryID == -1)
			{
				currentInput = "";
			}
			else
			{
				currentInput = _commandHistory[_commandHistoryID];
			}
			_lastAutoFill = "";
			_repositionCursor = true;
		}
		private void ResetCursorPosition()
		{
			if (_repositionCursor)
			{
				// Setting both indices to the same value leaves no selection, and 1000 lies beyond
				// the length of short inputs.
				MoveInputCursor(1000, 1000);
				_repositionCursor = false;
			}
		}

		private void MoveInputCursor(int selectIndex, int cursorIndex)
		{
			var te = (TextEditor)GUIUtility.GetStateObject(typeof(TextEditor), GUIUtility.keyboardControl);
			te.cursorIndex = cursorIndex;
			te.selectIndex = selectIndex;
		}

		private void FetchAutofillBuffor()
		{
			if (_autoFillBuffor.Count > 0)
				_autoFillBuffor.Clear();

			// No first word, no suggestion: the old one would replace the input on Space.
			if (string.IsNullOrEmpty(currentInput) || currentInput.StartsWith(" "))
			{
				_lastAutoFill = "";
				return;
			}

			// Once a space follows the first word, the buffer stays empty and the current
			// suggestion is kept.
			if (currentInput.Contains(" "))
				return;

			_console.FilterCommandsByName(currentInput, _autoFillBuffor);

			//Until now there was no way to restore to previously selected command, which might be fun if you were matching several commands with same prefix,
			//but this serves more annoyance that help when you have to match long command everytime
			if (!_autoFillBuffor.Contains(_lastAutoFill))
			{
				if (_autoFillBuffor.Count == 0)
				{
					_lastAutoFill = "";
					return;
				}

				_lastAutoFill = _autoFillBuffor[0];
			}
		}

		private void MoveAutoFillBuffor()
		{
			// Tab cycles only with two or more matches; with [a, b, c] and c shown, the index
			// wraps from 3 to 0 and a is shown.
			if (_autoFillBuffor.Count < 2)
				return;
			int index = _autoFillBuffor.IndexOf(_lastAutoFill);

			if (index < 0)
				index = 0;

			index++;
			if (index >= _autoFillBuffor.Count)
				index = 0;


			_lastAutoFill = _autoFillBuffor[index];
		}
	}
}
