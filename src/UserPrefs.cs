// What the player chose in the game's menus.
public static class UserPrefs
{
	public static int currentEpisode = 1;
	public static int currentLevel = 1;
	// 0 none, 1 tilt, 2 joystick
	public static int accelerometerFactor = 2;
	public static int totalCoins = 0;
	public static int currentVehicle = 1;
}
