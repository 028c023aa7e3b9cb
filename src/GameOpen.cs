using DG.Tweening;
using UnityEngine;

/// <summary>
/// Private methods with no callers shown here, likely invoked by name from animation events;
/// renaming them would silently break those calls.
/// </summary>
public class GameOpen : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void OpenFinish()
    {
        gameObject.SetActive(false);
    }

    private void ClosePrevFinish()
    {
        MonoSingleton<BottomViewsManager>.Instance.HideCurrent();
    }

    private void LoadNext()
    {
        MonoSingleton<BottomViewsManager>.Instance.ShowNext();
    }
}
