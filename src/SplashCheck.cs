using UnityEngine;

/// <summary>
/// Static, so the splash shows once per launch.
/// </summary>
public class SplashCheck {
//true until the menu has shown the splash.
public static bool startGame = true;
}
