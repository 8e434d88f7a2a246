using System;
using System.Globalization;
using UnityEngine;

// The start: loads scene 0 and runs frames on typed commands until the input ends or the game quits.
Engine.buildScene = Scenes.Build;
Engine.Load (0);
Engine.Frame ();
string line;
while (!Engine.quit && (line = Console.ReadLine ()) != null) {
	string [] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
	// Parsing with the invariant culture reads "0.5" the same under any locale. A missing word
	// throws IndexOutOfRangeException and bad text throws FormatException, and both print the
	// usage.
	float Number (int i) => float.Parse (word [i], CultureInfo.InvariantCulture);
	try {
		switch (word.Length > 0 ? word [0] : "") {
		case "wait":
			Engine.Run (Number (1));
			break;
		case "key":
			Engine.key = Enum.Parse<KeyCode> (word [1]);
			Engine.Frame ();
			break;
		case "touch":
			Engine.touch = new Vector2 (Number (1), Number (2));
			Engine.Frame ();
			break;
		case "click":
			Engine.click = new Vector2 (Number (1), Number (2));
			Engine.Frame ();
			break;
		case "gui":
			Engine.drawn.ForEach (Console.WriteLine);
			break;
		case "objects":
			foreach (GameObject o in Engine.objects)
				Console.WriteLine (FormattableString.Invariant (
					$"{o.name} {o.tag} {o.transform.position.x:0.00},{o.transform.position.y:0.00} {o.transform.rotation.eulerAngles.z:0}"));
			break;
		default:
			// An empty line or an unknown command prints the usage, just as malformed arguments
			// do.
			throw new FormatException ();
		}
	} catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException) {
		Console.WriteLine ("commands: wait S | key UpArrow/DownArrow/LeftArrow/RightArrow | touch X Y | click X Y | gui | objects");
	}
}
if (Engine.quit)
	Console.WriteLine ("quit");
