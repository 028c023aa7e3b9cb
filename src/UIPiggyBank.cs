/*
 * Piggy bank panel. On entry it reads the model's status and gem count, then sets the texts, the
 * Collect button and the Spine animation. Collect starts an in-app purchase of the piggy bank. The
 * gems are credited only in NotifyUserHaveBought, which shows a success panel, adds the saved gems
 * to the player, then empties the bank and marks it bought.
 */
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

public class UIPiggyBank : UIPanelSingleton<UIPiggyBank>
{
    public Text textBold;
    public Text textInfo;
    public Button buttonCollect;
    public Text textGemsCount;

    public SkeletonGraphic skeletonGraphicPiggy;

    public override void OnEnter()
    {
        base.OnEnter();
        RefreshContent();
    }

    public override void RefreshContent()
    {
        base.RefreshContent();

        PiggyStatus status = BaseSingleton<PiggyBankModel>.Instance.GetStatus();

        // These are the defaults used by the three not-ready states: button disabled and
        // animation2 played once. Only ReadyToBuy and Full enable the button.
        buttonCollect.interactable = false;
        textGemsCount.text = BaseSingleton<PiggyBankModel>.Instance.CurrentGems.ToString();

        skeletonGraphicPiggy.AnimationState.SetAnimation(0, "animation2", false);

        switch (status)
        {
            case PiggyStatus.NotReady:
                textBold.text = MultiLanguageSolitaire.GetLanguageStringById(32);
                textInfo.text = MultiLanguageSolitaire.GetLanguageStringById(33);
                break;
            case PiggyStatus.NewPiggy:
                textBold.text = MultiLanguageSolitaire.GetLanguageStringById(32);
                textInfo.text = MultiLanguageSolitaire.GetLanguageStringById(33);
                break;
            case PiggyStatus.CanNotBuy:
                textBold.text = MultiLanguageSolitaire.GetLanguageStringById(32);
                textInfo.text = MultiLanguageSolitaire.GetLanguageStringById(33);
                break;
            case PiggyStatus.ReadyToBuy:
                textBold.text = MultiLanguageSolitaire.GetLanguageStringById(63); ;
                textInfo.text = MultiLanguageSolitaire.GetLanguageStringById(64);
                buttonCollect.interactable = true;
                skeletonGraphicPiggy.AnimationState.SetAnimation(0, "standy", true);
                break;
            // Full enables the button as ReadyToBuy does, but loops animation2 instead of standy.
            case PiggyStatus.Full:
                textBold.text = MultiLanguageSolitaire.GetLanguageStringById(65);
                textInfo.text = MultiLanguageSolitaire.GetLanguageStringById(66);
                skeletonGraphicPiggy.AnimationState.SetAnimation(0, "animation2", true);
                buttonCollect.interactable = true;
                break;
            default:
                break;
        }
    }

    public void OnButtonCollectTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        // No gems are granted here.
        SystemPorting.BuyItem(InAppPurchaseItem.piggyBank);
    }

    public static void NotifyUserHaveBought()
    {
        // The success panel's title, content and type are set before it opens.
        UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(67);
        UISuccessful.content = MultiLanguageSolitaire.GetLanguageStringById(68);
        UISuccessful.type = UISuccessfullType.PiggyBank;
        BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UISuccessful);
        // Gems are credited before CurrentGems is reset to 0; in the other order the player would
        // be credited 0.
        DataManager.Instance.ChangeGemsCount(BaseSingleton<PiggyBankModel>.Instance.CurrentGems);

        BaseSingleton<PiggyBankModel>.Instance.CurrentGems = 0;
        BaseSingleton<PiggyBankModel>.Instance.SetPiggyBought();
    }

    public override void OnCloseAnimationFinshied()
    {
        base.OnCloseAnimationFinshied();
        // Also removes this panel from ViewFinishController's win panels when its close animation
        // ends.
        ViewFinishController.RemoveWinPanels(UIPanelType.UIPiggyBank);
    }
}
