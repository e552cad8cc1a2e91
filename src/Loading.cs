using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The loading screen shown while resources load: a text and a progress bar, built from the
/// preloaded bundle preload/loadingui.unity3d under the UI root.
/// </summary>
public class Loading : Singleton<Loading>
{
    private GameObject panel;
    private Text text;
    private Slider progress;

    public void Initialize()
    {
        panel = UIRoot.Create("preload/loadingui.unity3d", "LoadingUI", UIRoot.Instance.GetRoot().transform);
        text = panel.transform.Find("Text").GetComponent<Text>();
        progress = panel.transform.Find("Progress").GetComponent<Slider>();
        panel.SetActive(false);
    }

    public void SetProgress(float value)
    {
        progress.value = value;
    }

    public void ShowWithText(string content)
    {
        text.text = content;
        panel.SetActive(true);
    }
}
