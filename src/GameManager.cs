using UnityEngine;

/// <summary>
/// The game's shared state. Static, so it outlives the scene changes.
/// </summary>
public class GameManager : MonoBehaviour {
	public static int gMode;
	public static int score;
	public static bool blueBallHit;
	public static bool redBallHit;
	public static bool hardHighScore;
	public static bool easyHighScore;
}
