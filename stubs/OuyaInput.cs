// Stand-in for the OUYA controller input script and the controller behind it, which can't be had here:
// each player's axes and buttons read as they were last set; what is unset reads 0 / false.
using System.Collections.Generic;

public enum OuyaPlayer
{
	player2
}

public enum OuyaAxis
{
	leftStickX,
	leftStickY
}

public enum OuyaButton
{
	a,
	o
}

public static class OuyaInput
{
	static Dictionary<(OuyaAxis, OuyaPlayer), float>	axes = new();
	static HashSet<(OuyaButton, OuyaPlayer)>			buttonsDown = new();
	
	public static void UpdateControllers()
	{
	}
	
	public static float GetAxis(OuyaAxis axis, OuyaPlayer player)
	{
		return axes.GetValueOrDefault((axis, player));
	}
	
	public static bool GetButton(OuyaButton button, OuyaPlayer player)
	{
		return buttonsDown.Contains((button, player));
	}
	
	public static void SetAxis(OuyaAxis axis, OuyaPlayer player, float value)
	{
		axes[(axis, player)] = value;
	}
	
	public static void SetButton(OuyaButton button, OuyaPlayer player, bool down)
	{
		if (down)
			buttonsDown.Add((button, player));
		else
			buttonsDown.Remove((button, player));
	}
}
