// Stand-in for the Unity engine, which can't be had here: only what the game's scripts use.
namespace UnityEngine
{
	public class MonoBehaviour
	{
	}
	
	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}
	
	public static class Input
	{
		// True only in the frame in which a key or button went down; whoever plays Unity's part sets it each frame.
		public static bool	anyKeyDown = false;
	}
}
