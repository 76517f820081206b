/// <summary>
/// A static pause flag that any code may set or read.
/// </summary>
public class GameController {
	public static bool IsGamePaused;
}
