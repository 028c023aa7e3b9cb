/*
 * Name entry dialog. When input ends, the text is cut to 18 characters and saved as the user's
 * name unless it is empty. After closing, it runs the pop-up check once if shouldCheckPopUp was
 * set.
 */
using UnityEngine;
using UnityEngine.UI;

public class UINameInput : UIBasePanel
{
    public InputField inputField;

    public void OnInputEnd()
    {
        inputField.contentType = InputField.ContentType.Standard;

        if(inputField.text.Length > 18)
        {
            inputField.text = inputField.text.Substring(0,18);
        }

        // Empty input keeps the previous name.
        if (inputField.text.Length > 0)
        {
            UserLevelModel.Instance.Name = inputField.text;
        }
    }

    public override void OnCloseAnimationFinshied()
    {
        base.OnCloseAnimationFinshied();

        if(shouldCheckPopUp)
        {
            ViewFinishController.CheckPopUp();

            // Cleared so later closes don't repeat the check.
            shouldCheckPopUp = false;
        }
    }
}
