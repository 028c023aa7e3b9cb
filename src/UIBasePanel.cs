/*
 * Base behaviour for UIManager's pop-up panels. OnEnter plays a sound, shows the object, fires the
 * animator's open trigger and moves it to the front of its siblings. The close methods fire the
 * close trigger. OnCloseAnimationFinshied pops UIManager's top panel and then hides this one. Init
 * must run before OnEnter or either close method, because they use the animator that Init finds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public class UIBasePanel : MonoBehaviour 
{
	public bool isActive;
	private Animator animator;

	public bool shouldCheckPopUp;

	public void Init()
	{
		animator = this.GetComponentInChildren<Animator>();
	}

	/// <summary>
	/// 窗体进入状态
	/// </summary>
	public virtual void OnEnter()
	{
		AudioManager.Instance.PlayEffect ("dailog_enter");
		gameObject.SetActive(true);
		animator.SetTrigger ("open");
		// In a UI hierarchy the last sibling index (childCount - 1) draws on top, so the panel
		// covers its siblings, including the mask.
		int maxSibling = transform.parent.childCount;
		transform.SetSiblingIndex (maxSibling - 1);
		isActive = true;
	}

	/// <summary>
	/// 窗体暂停状态(当窗体变成非当前窗体，进入暂停状态)
	/// </summary>
	public virtual void OnPause()
	{
	}

	/// <summary>
	/// 当前窗体继续状态
	/// </summary>
	public virtual void OnResume()
	{
	}

	/// <summary>
	/// 窗体退出
	/// </summary>
	public virtual void OnExit()
	{
		AudioManager.Instance.PlayEffect ("dailog_exit");
		isActive = false;
		transform.SetSiblingIndex (0);
	}

	public void OnCloseButtonTaped() {
		AudioManager.Instance.PlayEffect ("button_taped");
		animator.SetTrigger ("close");
	}

	public void Close() {
		animator.SetTrigger ("close");
	}

	public virtual void OnCloseAnimationFinshied() {
		UIManager.Instance.ClosePanel ();
		transform.SetSiblingIndex (0);
		this.gameObject.SetActive (false);
	}

	public void InactivePanel() {
		transform.SetSiblingIndex (0);
		gameObject.SetActive (false);
	}

	public virtual void OnOpenAnimationFinshied() {
	}

	public virtual void RefreshContent() {
	}
}
