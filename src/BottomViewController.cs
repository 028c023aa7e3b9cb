/*
 * Base for full-screen bottom views. Init caches the child Animator that OnEnter and
 * OnButtonCloseTaped trigger, so Init must run first. Entering moves the view to the last sibling
 * so it draws above the others. Exiting or closing moves it back to index 0, and subclasses
 * override the virtual hooks.
 */
using UnityEngine;

public class BottomViewController : MonoSingleton<BottomViewController>
{
    Animator animator;
    protected bool isActive = false;

    public virtual void Init()
    {
        animator = GetComponentInChildren<Animator>();
    }

    public virtual void Finish()
    {

    }

    public virtual void OnEnter()
    {
        AudioManager.Instance.PlayEffect("dailog_enter");
        gameObject.SetActive(true);
        animator.SetTrigger("open");
        int count = transform.parent.childCount;
        transform.SetSiblingIndex(count - 1);
        isActive = true;
    }

    public virtual void OnResume()
    {
        transform.SetAsLastSibling();
    }

    public virtual void OnExit()
    {
        AudioManager.Instance.PlayEffect("dailog_exit");
        isActive = false;
        transform.SetSiblingIndex(0);
    }

    public void OnButtonCloseTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        animator.SetTrigger("close");
    }

    /// <summary>
    /// Closes the UIManager panel, then drops the view to the back and deactivates it.
    /// </summary>
    public void OnCloseAnimationFinshied()
    {
        UIManager.Instance.ClosePanel();
        transform.SetSiblingIndex(0);
        gameObject.SetActive(false);
    }

    public virtual void OnOpenAnimationFinshied()
    {

    }

    public void InactivePanel()
    {
        transform.SetSiblingIndex(0);
        gameObject.SetActive(false);
    }

    public virtual void RefreshContent()
    {

    }
}
