// Plays Unity's part for ButtonMap: creates it, calls Awake and Start, then Update once a frame.
// Each line of standard input is one controller input, held for 16 frames.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

ButtonMap map = new ButtonMap();
System.Action Method(string name) => typeof(ButtonMap).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).CreateDelegate<System.Action>(map);
Method("Awake")();
Method("Start")();
System.Action update = Method("Update");

int volume = 5;
List<Button> entries = new List<Button>
{
	new Button { onClick = () => Debug.Log("Play") },
	new Button { onChange = delta => Debug.Log("Volume " + (volume += delta)) }
};
string[] names = { "Play", "Volume" };
ButtonMap.instance.Init(entries, null, new Button { onClick = () => Debug.Log("Back") });

string line;
while ((line = System.Console.ReadLine()) != null)
{
	OuyaInput.SetAxis(OuyaAxis.leftStickX, OuyaPlayer.player2, line == "right" ? 1 : line == "left" ? -1 : 0);
	OuyaInput.SetAxis(OuyaAxis.leftStickY, OuyaPlayer.player2, line == "up" ? 1 : line == "down" ? -1 : 0);
	OuyaInput.SetButton(OuyaButton.a, OuyaPlayer.player2, line == "a");
	OuyaInput.SetButton(OuyaButton.o, OuyaPlayer.player2, line == "o");
	for (int frame = 0; frame < 16; frame++)
	{
		Input.anyKeyDown = frame == 0 && (line == "a" || line == "o");
		update();
	}
	Debug.Log("Highlighted: " + names[entries.FindIndex(entry => entry.isSelected)]);
}
