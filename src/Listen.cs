/*
 * Static shared settings; cell names the folder ChangeI loads its ad sprite from.
 */
using UnityEngine;

public static class Listen
{
    public static bool iswhite;
    public static bool iswhitePan;
    public static float width;
    public static float height;
    public static string cell = "PF_11";
}
