using UnityEngine;

/// <summary>
/// Static, so the flag is shared across scenes and resets each launch.
/// </summary>
public class LogInCheck {
//some bool that holds wheter user has logged in or not.
public static bool LoggedIn = false;
}
