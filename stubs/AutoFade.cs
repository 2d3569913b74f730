// Stand-in for AutoFade (a Unity wiki script that fades the screen out, loads a level and fades in):
// it loads the scene; no fade is drawn.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class AutoFade
{
    public static void LoadLevel(string levelName, float fadeOutTime, float fadeInTime, Color color)
    {
        SceneManager.LoadScene(levelName);
    }
}
