// The player: the host's part of the program. It starts the engine stand-in, loads the start scene, runs
// frames and feeds them the input it reads on standard input, one command a line (see ../shared/DESIGN.md).
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.InputSystem;

Host.Start(Base.GameStart.SceneName, typeof(Base.GameStart).Assembly);
Host.Frame();

string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    string rest = words.Length > 1 ? words[1] : "";
    string[] values = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    float Number(int i) => float.Parse(values[i], CultureInfo.InvariantCulture);
    int frames = 1;
    switch (words[0])
    {
        case "frames": frames = (int)Number(0); break;
        case "key": Host.Press(rest); frames = 2; break;
        case "hold": Host.Press(values[0], (int)Number(1)); frames = (int)Number(1) + 1; break;
        case "type": Host.Type(rest); break;
        case "mouse": Host.MoveMouse(Number(0), Number(1)); break;
        case "click": Host.Press("mouse:" + (rest == "" ? "left" : rest)); frames = 2; break;
        case "scroll": Host.Scroll(Number(0)); break;
        case "pad":
            if (Gamepad.current == null) InputSystem.AddDevice<Gamepad>();
            Host.Press("pad:" + rest);
            frames = 2;
            break;
        case "screen": Console.WriteLine(Host.ScreenText()); break;
        case "quit": return;
        default: Console.WriteLine("Unknown command: " + words[0]); break;
    }
    for (int i = 0; i < frames; i++) Host.Frame();
}
