/*
 * Options popup for camera sensitivity: sliders show the stored X and Y values as fractions of
 * CameraController.MAX_SENSITIFTY, and Apply saves them back and refreshes the camera.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionsPopUp : PopUp
{

    public const string NAME = "OptionsPopUp";

    public Slider x;
    public Slider y;

    protected override void onShow()
    {
        Cursor.visible = true;
        // The ×100 and ÷100 cancel; with a maximum of 10, a stored 5 shows as 0.5, and a missing
        // key reads as 0.
        x.value = (PlayerPrefs.GetFloat("Sx") * 100 / CameraController.MAX_SENSITIFTY) / 100;
        y.value = (PlayerPrefs.GetFloat("Sy") * 100 / CameraController.MAX_SENSITIFTY) / 100;

    }

    public void Apply()
    {
        PlayerPrefs.SetFloat("Sx",x.value * CameraController.MAX_SENSITIFTY);
        PlayerPrefs.SetFloat("Sy", y.value * CameraController.MAX_SENSITIFTY);

        CameraController.instance.UpdateCameraOptions();
        MVCEngine.popManager.hidePopUp(OptionsPopUp.NAME);
    }

    public void ShowOptionsUI()
    {
        MVCEngine.popManager.showPopUp(OptionsPopUp.NAME);
    }

    protected override void onHide()
    {
        
    }
}
