using UnityEngine;

public static class GameState
{
    /// <summary>
    /// The world being played; SkinManager picks its skin by this name.
    /// </summary>
    public static string currentSubWorldName;
}
