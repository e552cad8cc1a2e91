// Tests of the preload dialog as the start builds it: its buttons clicked through their listeners.
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class PreloadConfirmTests
{
    /// <summary>
    /// Set by the test once Start has built the dialog, so Click can find buttons by child name.
    /// </summary>
    static Transform dialog;

    static void Click(string button)
    {
        // Clicks a button through its EventTriggerListener with a blank event, which runs whatever
        // handler the last Show call installed.
        dialog.Find(button).GetComponent<EventTriggerListener>().OnPointerClick(new PointerEventData());
    }

    [Fact]
    public void TheButtonsCallWhatTheDialogWasGiven()
    {
        GameContent.Prepare();
        GameContent.Start();
        dialog = UIRoot.Instance.GetRoot().transform.Find("PreloadConfirm");
        PreloadConfirm confirm = PreloadConfirm.Instance;
        string said = null;
        GameObject clicked = null;

        // ShowConfirm shows both buttons; the confirm handler is given the clicked button's
        // GameObject, and the click also hides the dialog.
        confirm.ShowConfirm("更新?", (go, e) => { said = "ok"; clicked = go; }, (go, e) => said = "cancel");
        Assert.True(dialog.gameObject.activeSelf);
        Assert.True(dialog.Find("CancelButton").gameObject.activeSelf);
        Click("ConfirmButton");
        Assert.Equal("ok", said);
        Assert.Same(dialog.Find("ConfirmButton").gameObject, clicked);
        Assert.False(dialog.gameObject.activeSelf);
        // A null confirm handler is accepted, and only the cancel button is clicked here.
        confirm.ShowConfirm("更新?", null, (go, e) => said = "cancel");
        Click("CancelButton");
        Assert.Equal("cancel", said);

        confirm.ShowTips("网络错误", (go, e) => said = "tips");
        Assert.True(dialog.Find("ConfirmButton").gameObject.activeSelf);
        Assert.False(dialog.Find("CancelButton").gameObject.activeSelf);
        Click("ConfirmButton");
        Assert.Equal("tips", said);

        // ShowStayTips shows only its text, with both buttons hidden.
        confirm.ShowStayTips("请稍候");
        Assert.Equal("请稍候", dialog.Find("Text").GetComponent<UnityEngine.UI.Text>().text);
        Assert.False(dialog.Find("ConfirmButton").gameObject.activeSelf);
        Assert.False(dialog.Find("CancelButton").gameObject.activeSelf);

        confirm.ShowConfirm("再试?", (go, e) => said = "again", null);
        // Reset hides the dialog and drops the pending handler, so the next click leaves said at
        // tips instead of setting it to again.
        confirm.Reset();
        Assert.False(dialog.gameObject.activeSelf);
        Click("ConfirmButton");
        Assert.Equal("tips", said);
    }
}
