/*
 * Holds game state in static fields that last across scene loads. resetVariables clears only the
 * score, food count and game-over flags, and leaves currLevel and maxLevels alone.
 */
using UnityEngine;

public static  class StaticVariables {

	public static bool isGameover;
	public static bool isRestartGame;
	public static int curScore = 0;
	public static int curFoodCount = 0;
	public static bool isFirstGame = true;
	public static bool canPlayerJump = true;
	public static float  speedOfPath = -0.5f;
	public static int  currLevel = 1;
	public static int maxLevels = 8;


	public static void resetVariables()
	{
		isFirstGame = true;
		isGameover = false;
		curScore = 0;
		curFoodCount = 0;
	}



}
