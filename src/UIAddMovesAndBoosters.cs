/*
 * Out-of-moves panel offering five extra moves for gems, a winning-moves wheel and a video reward.
 * The gem price rises through playOnPrices by UIAddMoves.PriceIndex, which also sets how many
 * bonus items are shown. Ending the game is staged. When a video is ready and the day's first loss
 * allows it, the first tap swaps the gem offer for a video offer. The next tap shows a second exit
 * tip, and the one after that opens the game-end panel. While open, the panel listens to the
 * win-moves wheel status.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;

public class UIAddMovesAndBoosters : UIBasePanel {

    /// <summary>
    /// Chooses the title on entry: string 111 when set, 112 otherwise.
    /// </summary>
    public static bool isClose;

    public Text textAddMovePrice;
    public Text textTitle;
    public Text textNextFreeSpin;

    /// <summary>
    /// Gem cost for each successive purchase. The index is capped at 3, so from the fourth purchase
    /// on the price stays at 390.
    /// </summary>
    public static int[] playOnPrices = new int[] { 100, 160, 320, 390 };
    public GameObject[] objAddItems;

    public Button buttonWinMoves;
    public GameObject buttonVideoMoves;
    public GameObject buttonPlayOnMoves;

    bool isShowVideo;
    bool isSecondExit;

    public GameObject SecondExitTip;
    public Text secondExitText;

    public override void OnEnter()
    {
        base.OnEnter();

        isSecondExit = false;

        buttonVideoMoves.SetActive(false);
        buttonPlayOnMoves.SetActive(true);

        // The video offer can appear once per entry, and only when the level data reports the
        // first loss of the day.
        isShowVideo = BaseSingleton<LevelDataManager>.Instance.GetDayFirstLose();

        SecondExitTip.SetActive(false);
        WinMovesWheelModel.actioStatusChanged += RefreshContent;


        // PriceIndex 0 gives 100, 1 gives 160, 2 gives 320, and 3 or more gives 390. This label
        // text is later parsed back as the amount charged.
        textAddMovePrice.text = "" + playOnPrices[Mathf.Min(3, UIAddMoves.PriceIndex)];

        if (isClose)
        {
            textTitle.text = MultiLanguageSolitaire.GetLanguageStringById(111);
        }
        else
        {
            textTitle.text = MultiLanguageSolitaire.GetLanguageStringById(112);
        }

        // Items up to and including PriceIndex are shown. For example, PriceIndex 1 shows the
        // first two.
        for (int i = 0; i < objAddItems.Length; i++)
        {
            if (i<=UIAddMoves.PriceIndex)
            {
                objAddItems[i].SetActive(true);
            }else
            {
                objAddItems[i].SetActive(false);
            }
        }

        RefreshContent();
    }



    public override void OnResume()
    {
        base.OnResume();
    }

    public override void RefreshContent()
    {
        base.RefreshContent();
        if (BaseSingleton<WinMovesWheelModel>.Instance.IsValid())
        {

            int time = BaseSingleton<WinMovesWheelModel>.Instance.GetNextSpinTime();
            Debug.Log(time);
            if (time > 0)
            {
                textNextFreeSpin.enabled = true;
                textNextFreeSpin.text = Utility.GetWatchString(time) + " " + MultiLanguageSolitaire.GetLanguageStringById(115);
            }
            else
            {
                textNextFreeSpin.enabled = false;
            }
            buttonWinMoves.interactable = true;
        }
        else
        {
            buttonWinMoves.interactable = false;
            textNextFreeSpin.enabled = false;
        }
    }

    public override void OnExit()
    {
        base.OnExit();

        WinMovesWheelModel.actioStatusChanged -= RefreshContent;
    }

    public override void OnCloseAnimationFinshied()
    {
        base.OnCloseAnimationFinshied();
        // Set to true only by OnButtonEndGameTaped. When set, the finish view and the game-end
        // panel (type 2) open, and the flag is then reset.
        if (this.shouldCheckPopUp)
        {
            MonoSingleton<BottomViewsManager>.Instance.ChangeView(BottomViewType.ViewFinish);
            UIGameEnd.type = 2;
            BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIGameEnd);
            this.shouldCheckPopUp = false;
        }
    }

    public void OnButtonEndGameTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");

        // First stage: this uses up the day's loss offer and replaces the gem button with the
        // video button without closing.
        if (SystemNotify.isVideoReady&&isShowVideo)
        {
            isShowVideo = false;
            BaseSingleton<LevelDataManager>.Instance.SetLeftLoseTime();
            buttonPlayOnMoves.SetActive(false);
            buttonVideoMoves.SetActive(true);
            return;

        }



        // Next stage: the first exit after that shows the tip. Only a further tap ends the game.
        if (!isSecondExit)
        {
            isSecondExit = true;
            ShowSecondExited();
            return;
        }

        shouldCheckPopUp = true;
        // Runs the close-finished handler directly instead of waiting for a close animation.
        OnCloseAnimationFinshied();
        SecondExitTip.SetActive(false);
    }

    public void OnButtonWinMovesTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");

        BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIWinMovesWheel);

    }

    public void OnButtonAddMovesTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");


        // The charge is the negated label price. If ChangeGemsCount reports failure, no moves are
        // added and the panel stays open.
        if (DataManager.Instance.ChangeGemsCount(-int.Parse(textAddMovePrice.text)))
        {
            BaseSingleton<LevelDataManager>.Instance.CurrentMoves += 5;

            // The cap keeps the index inside playOnPrices.
            if (UIAddMoves.PriceIndex < 3)
                UIAddMoves.PriceIndex++;

            Close();
            this.shouldCheckPopUp = false;
            return;
        }
    }

    public void OnButtonVideoAddMovesTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        SystemPorting.OpenVideoAd(VideoResquet.add_three_cards);
    }


    public void ShowSecondExited(bool isUptoSky=false)
    {
        if (!isUptoSky)
        {
            List<int> types = new List<int>();
            List<int> counts = new List<int>();

            if (types.Count == 1)
            {
                secondExitText.text = MultiLanguageSolitaire.GetLanguageStringById(229) + " " + counts[0] + " " + MultiLanguageSolitaire.GetLanguageStringById(types[0]);
            }
            else
            {
                string total = MultiLanguageSolitaire.GetLanguageStringById(229);
                // Item phrases are joined with string 230 between them, not after the last one.
                for (int i = 0; i < types.Count; i++)
                {
                    total += " " + counts[i] + " " + MultiLanguageSolitaire.GetLanguageStringById(types[i]);
                    if (i < types.Count - 1)
                    {
                        total += " " + MultiLanguageSolitaire.GetLanguageStringById(230);
                    }
                }
                secondExitText.text = total;
            }
        }
        else
        {
            // With isUptoSky set, string 289 is shown instead of the item list.
            secondExitText.text = MultiLanguageSolitaire.GetLanguageStringById(289);
        }

        SecondExitTip.SetActive(true);
    }


}
