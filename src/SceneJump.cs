/*
 * Draws a row of buttons along the bottom of the screen, one per scene in the build, that load
 * that scene. The first instance persists across scene loads; any later copy destroys itself in
 * Start, so only one bar is ever shown.
 */
using UnityEngine;

public class SceneJump : MonoBehaviour
{
    static bool hasExist = false;

    void Start()
    {
        // 称除已存在的副本
        if (hasExist)
        {
            Object.Destroy(this.gameObject);
            return;
        }
        else
        {
            hasExist = true;
            Object.DontDestroyOnLoad(this.gameObject);
        }
    }

    void OnGUI()
    {
        GUI.depth = -1000;// 普通物体会挡住
        GUILayout.BeginArea(new Rect(50, Screen.height - 50, Screen.width - 100, 50));
        GUILayout.BeginHorizontal();
        {
            for (int i = 0; i < Application.levelCount; i++)
            {
                // The current scene's button is greyed out, and the check below repeats that guard
                // before loading.
                GUI.enabled = (Application.loadedLevel != i);
                if (GUILayout.Button("scene" + i))
                {
                    if (i != Application.loadedLevel)
                    {
                        Application.LoadLevel(i);
                    }
                }
            }
        }
        GUILayout.EndHorizontal();
        GUILayout.EndArea();
    }
}
