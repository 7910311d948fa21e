// The start: builds the scene and starts it, then hands each typed line to the handler that the player's
// click would reach, and prints what the screen shows.
using System;

var scene = new Scene();
scene.Start();
Console.WriteLine(scene.Screen());
string line;
while ((line = Console.ReadLine()) != null)
{
	if ((line + " ").StartsWith("code "))
	{
		scene.registerPanel.inputCode.text = line.Length > 5 ? line.Substring(5) : "";
		scene.registerPanel.InputConfirmButton();
	}
	else if (line == "url")
		scene.registerPanel.OpenURL();
	else if (line == "mode")
		scene.carModeSetting.ToggleMode();
	else
		Console.WriteLine("unknown command: " + line);
	Console.WriteLine(scene.Screen());
}
