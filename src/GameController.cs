/*
 * Shared static state that carries the chosen tool between scenes.
 */
using UnityEngine;

public static class GameController {
	public static string ActiveTool = "";
	public static bool ArrowEnd = false;
}
