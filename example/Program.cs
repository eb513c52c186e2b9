using System;
using UnityEngine;

// Plays the game from standard input, one command a line: an object's name clicks it and runs 30
// frames, a number runs that many frames, "escape" presses Escape for one frame, and "quit" or the
// end of input quits. A status line follows each command.
Scene scene = new Scene ();
string line;
while (!Application.QuitRequested && (line = Console.ReadLine ()) != null && line.Trim () != "quit") {
	line = line.Trim ();
	int frames;
	if (int.TryParse (line, out frames)) {
		scene.Run (frames);
	} else if (line == "escape") {
		scene.Press (KeyCode.Escape);
	} else if (scene.Click (line)) {
		scene.Run (30);
	} else {
		Console.WriteLine ("no object " + line);
		continue;
	}
	Console.WriteLine (scene.Status ());
}
scene.Send ("OnApplicationQuit");
