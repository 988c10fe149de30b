/*
 * On-screen frame timer: Update keeps a smoothed frame time, and OnGUI draws it as milliseconds
 * and frames per second in the top-left corner, coloured by speed.
 */
using UnityEngine;



public class FPS : MonoBehaviour
{

    public static string currentInput = "Input: ANDROID";

    float deltaTime = 0.0f;

    void Start()
    {


    }

    void OnGUI()
    {
        int w = Screen.width, h = Screen.height;

        GUIStyle style = new GUIStyle();

        Rect rect = new Rect(0, 0, w, h * 2 / 100);
        style.alignment = TextAnchor.UpperLeft;
        style.fontSize = h * 2 / 100;
        float msec = deltaTime * 1000.0f;
        float fps = 1.0f / deltaTime;
        if (fps > 40.0f)
        {
            style.normal.textColor = Color.green;
        }
        else if (fps > 25.0f)
        {
            style.normal.textColor = Color.yellow;
        }
        else if (fps < 25.0f)
        {
            style.normal.textColor = Color.red;
        }
        string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);
        GUI.Label(rect, text, style);

    }

    void Update()
    {
        // Exponential moving average: each frame moves 10% toward the new frame time, so a 0.020 s
        // average followed by a 0.030 s frame gives 0.021 s.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
    }

    public void Quit()
    {
        Time.timeScale = 0;
        Application.Quit();
    }
}
