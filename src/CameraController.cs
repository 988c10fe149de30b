using UnityEngine;

/// <summary>
/// The camera's look sensitivity, taken from PlayerPrefs Sx and Sy.
/// </summary>
public class CameraController : MonoBehaviour
{
    public const float MAX_SENSITIFTY = 10;

    public static CameraController instance;

    public float sensitivityX;
    public float sensitivityY;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        UpdateCameraOptions();
    }

    public void UpdateCameraOptions()
    {
        sensitivityX = PlayerPrefs.GetFloat("Sx");
        sensitivityY = PlayerPrefs.GetFloat("Sy");
    }
}
