public static class Constants
{
	public static bool isWhip = false;
	//food left per level, by episode and level
	public static int[,] totalFoodPerLevel;
	//the first move with the joystick is logged once
	public static bool checkJoyStick = false;
	public static float walkSpeed = 10;
}
