using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameView : View
{
    public const string NAME = "GameView";

    public static GameView instance = null;
    public Text hp;
    public Text hunger;
    public Text thirst;
    public Text communicat;

    public GameObject mobileInterface;

    void Awake()
    {
        instance = this;
    }

    protected override void onShow()
    {
        EnableMobileInterface();
        Cursor.visible = true;
    }

    public override void UpdateView()
    {
        hp.text = PlayerBehaviour.instance.HP.ToString() +"%";
        // Hunger and thirst are truncated to whole numbers, so 49.9 shows as 49%.
        hunger.text = ((int)PlayerBehaviour.instance.hunger).ToString()+"%";
        thirst.text = ((int)PlayerBehaviour.instance.thirst).ToString()+"%";
    }

    public void PushCommunicat(string message, Color color)
    {
        StopAllCoroutines();
        // StartCoroutine runs Fade up to its first yield at once, so Fade's reset to white happens
        // before the colour below is set and the chosen colour survives; stopping first keeps an
        // older fade from clearing the new message.
        StartCoroutine(Fade());
        communicat.text = message;
        communicat.color = color;
    }

    public void PushCommunicat(string message)
    {
        StopAllCoroutines();
        StartCoroutine(Fade());
        communicat.text = message;
        communicat.color = Color.white;
    }

    public void DisableMobileInterface()
    {
        mobileInterface.SetActive(false);
    }

    public void EnableMobileInterface()
    {
        mobileInterface.SetActive(true);
    }

    IEnumerator Fade()
    {
        communicat.color = Color.white;
        float a = 1;
        // Messages stay fully visible for four seconds, then lose 0.02 alpha per fixed step, about
        // 50 steps, before the text is cleared.
        yield return new WaitForSeconds(4f);
        while (communicat.color.a > 0)
        {
            yield return new WaitForFixedUpdate();
            a = a - 0.02f;
            communicat.color = new Color(communicat.color.r, communicat.color.g, communicat.color.b, a);
        }
        communicat.text = string.Empty;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.I))
        {
            MVCEngine.popManager.showPopUp(InventoryPopUp.NAME);
        }
        if (Input.GetKeyDown(KeyCode.B))
        {
            MVCEngine.popManager.showPopUp(BuildingPopUp.NAME);
        }
    }
}
