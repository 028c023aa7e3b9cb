/*
 * Quit confirmation: OK costs a life, opens the broken-heart panel and returns to the map after a
 * delay.
 */
using UnityEngine;

public class UIQuitLevel : UIBasePanel {

	public override void OnEnter ()
	{
		base.OnEnter ();
	}

	public void OnButtonOkTaped()
	{
		AudioManager.Instance.PlayEffect ("button_taped");
		OnCloseAnimationFinshied ();
		LivesModel.Instance.SubtracALife ();
		// The map switch is deferred 1.9 s, so the broken-heart panel opened next is shown first.
		Invoke ("DelayJump", 1.9f);
		BaseSingleton<UIManager>.Instance.OpenPanel (UIPanelType.UIBreakHeart);

	}
	public void DelayJump()
	{
		MonoSingleton<BottomViewsManager> .Instance.ChangeView(MonoSingleton<BottomViewsManager>.Instance.MapView);

	}

    public void OnClosePanel()
    {
        OnCloseButtonTaped();
    }

}
