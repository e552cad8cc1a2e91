using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The dialog of the preload stage, built hidden from the preloaded bundle
/// preload/preloadconfirm.unity3d under the UI root: a text with a confirm and a cancel button.
/// </summary>
public class PreloadConfirm : Singleton<PreloadConfirm>
{
    private GameObject panel;
    private Text text;
    private GameObject confirmButton;
    private GameObject cancelButton;

    private EventTriggerListener.VoidDelegate onConfirm;
    private EventTriggerListener.VoidDelegate onCancel;

    public void Initialize()
    {
        panel = UIRoot.Create("preload/preloadconfirm.unity3d", "PreloadConfirm", UIRoot.Instance.GetRoot().transform);
        text = panel.transform.Find("Text").GetComponent<Text>();
        confirmButton = panel.transform.Find("ConfirmButton").gameObject;
        cancelButton = panel.transform.Find("CancelButton").gameObject;
        EventTriggerListener.Get(confirmButton).onClick = Confirm;
        EventTriggerListener.Get(cancelButton).onClick = Cancel;
        panel.SetActive(false);
    }

    /// <summary>
    /// Shows the text with both buttons.
    /// </summary>
    public void ShowConfirm(string content, EventTriggerListener.VoidDelegate onConfirm, EventTriggerListener.VoidDelegate onCancel)
    {
        Show(content, onConfirm, onCancel, true, true);
    }

    /// <summary>
    /// Shows the text with the confirm button only.
    /// </summary>
    public void ShowTips(string content, EventTriggerListener.VoidDelegate onConfirm)
    {
        Show(content, onConfirm, null, true, false);
    }

    /// <summary>
    /// Shows the text with no button, so it stays until the game hides it.
    /// </summary>
    public void ShowStayTips(string content)
    {
        Show(content, null, null, false, false);
    }

    private void Show(string content, EventTriggerListener.VoidDelegate onConfirm, EventTriggerListener.VoidDelegate onCancel, bool withConfirm, bool withCancel)
    {
        this.onConfirm = onConfirm;
        this.onCancel = onCancel;
        text.text = content;
        confirmButton.SetActive(withConfirm);
        cancelButton.SetActive(withCancel);
        panel.SetActive(true);
    }

    public void Confirm(GameObject go, PointerEventData eventData)
    {
        panel.SetActive(false);
        if (onConfirm != null)
        {
            onConfirm(go, eventData);
        }
    }

    public void Cancel(GameObject go, PointerEventData eventData)
    {
        panel.SetActive(false);
        if (onCancel != null)
        {
            onCancel(go, eventData);
        }
    }

    /// <summary>
    /// Hides the dialog and drops the callbacks it was given.
    /// </summary>
    public void Reset()
    {
        panel.SetActive(false);
        onConfirm = null;
        onCancel = null;
    }
}
