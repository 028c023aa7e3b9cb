/*
 * Controls the start menu. Start reports progress 0, and the buttons open settings or leave for
 * the map or a match. Each of six Spine characters has an appear handler: it plays "appear" once,
 * then loops "continued", and stays hidden at scale zero for 0.05 seconds before being shown at
 * full size.
 */
using DG.Tweening;
using Spine;
using Spine.Unity;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ViewMenuController : BottomViewController {

    // skeletonAnimation
    public SkeletonGraphic sgPanda;
    public SkeletonGraphic sgMonkey;
    public SkeletonGraphic sgRabbit;
    public SkeletonGraphic sgFruit;
    public SkeletonGraphic sgFlower;
    public SkeletonGraphic sgTop;
	// Use this for initialization

    void Start()
    {
        SystemPorting.SendProgress(0);
    }

    #region UIControl
    void OnEnable()
    {
        
    }

    void OnDisable()
    {

    }

    // button taped
    public void OnButtonSettingTadped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        // Tells the settings panel which view opened it.
        UISetting.currentType = BottomViewType.ViewMenu;

        BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UISetting);
    }

    public void OnButtonPlayTadped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        // With exactly one open level, the map is skipped: that level becomes current and the
        // match view opens directly.
        if (BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount == 1)
        {
            BaseSingleton<LevelDataManager>.Instance.CurrentLevel = BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount;
            MonoSingleton<BottomViewsManager>.Instance.ChangeView(BottomViewType.ViewSolitaireMatch);
        }else
            MonoSingleton<BottomViewsManager>.Instance.ChangeView(MonoSingleton<BottomViewsManager>.Instance.MapView);
    }

    /// <summary>
    /// Brings the character back to full scale after 0.05 seconds, so it stays hidden just after
    /// its animation is set.
    /// </summary>
    IEnumerator ShowSg(SkeletonGraphic skeletonGraphic)
    {
        yield return new WaitForSeconds(0.05f);
        skeletonGraphic.transform.localScale = Vector3.one;
    }

    public void OnPandaAppear()
    {
        // Only the panda plays "appear" at 0.75 speed; its Complete handler puts the speed back to
        // 1.0 before looping "continued".
        sgPanda.AnimationState.TimeScale = 0.75f;
        sgPanda.AnimationState.SetAnimation(0, "appear", false);
        // The handler is added on every call to this method.
        sgPanda.AnimationState.Complete += (TrackEntry entry) => {
            sgPanda.AnimationState.TimeScale = 1.0f;
            sgPanda.AnimationState.SetAnimation(0, "continued", true);
        };

        sgPanda.transform.localScale = Vector3.zero;
        StartCoroutine(ShowSg(sgPanda));
    }

    public void OnMonkeyAppear()
    {
        sgMonkey.AnimationState.SetAnimation(0, "appear", false);
        sgMonkey.AnimationState.Complete += (TrackEntry entry) => {

            sgMonkey.AnimationState.SetAnimation(0, "continued", true);
        };

        sgMonkey.transform.localScale = Vector3.zero;
        StartCoroutine(ShowSg(sgMonkey));
    }

    public void OnRabbitAppear()
    {
        sgRabbit.AnimationState.SetAnimation(0, "appear", false);
        sgRabbit.AnimationState.Complete += (TrackEntry entry) => {

            sgRabbit.AnimationState.SetAnimation(0, "continued", true);
        };

        sgRabbit.transform.localScale = Vector3.zero;
        StartCoroutine(ShowSg(sgRabbit));
    }

    public void OnFlowerAppear()
    {
        sgFlower.AnimationState.SetAnimation(0, "appear", false);
        sgFlower.AnimationState.Complete += (TrackEntry entry) => {

            sgFlower.AnimationState.SetAnimation(0, "continued", true);
        };

        sgFlower.transform.localScale = Vector3.zero;
        StartCoroutine(ShowSg(sgFlower));
    }

    public void OnTopAppear()
    {
        sgTop.AnimationState.SetAnimation(0, "appear", false);
        sgTop.AnimationState.Complete += (TrackEntry entry) => {

            sgTop.AnimationState.SetAnimation(0, "continued", true);
        };

        sgTop.transform.localScale = Vector3.zero;
        StartCoroutine(ShowSg(sgTop));
    }

    public void OnFruitAppear()
    {
        sgFruit.AnimationState.SetAnimation(0, "appear", false);
        sgFruit.AnimationState.Complete += (TrackEntry entry) => {

            sgFruit.AnimationState.SetAnimation(0, "continued", true);
        };

        sgFruit.transform.localScale = Vector3.zero;
        StartCoroutine(ShowSg(sgFruit));
    }
    #endregion
}
