/*
 * Gem store for boosters with six offers. Offers 0 to 2 give 3 Wild, Fireworks or Undo, and offers
 * 3 to 5 give 10 of the same boosters in the same order. After a successful gem deduction, the
 * booster is granted, a statistic is sent and the success panel opens.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIBoosterStore : UIBasePanel {
    public Text[] textPrices;
    public Text[] textDescriptions;

    /// <summary>
    /// Indexed by button: 0 to 2 are the 3-packs and 3 to 5 are the 10-packs.
    /// </summary>
    public static int[] price = new int[]
    {
        250,
        800,
        138,
        720,
        2300,
        400
    };
    public override void OnEnter()
    {
        base.OnEnter();

        for (int i = 0; i < textPrices.Length; i++)
        {
            textPrices[i].text = price[i].ToString();
        }

        for (int i = 0; i < textDescriptions.Length; i++)
        {
            if (i < 3)
            {
                // Language ids 346 to 348 name Wild, Fireworks and Undo in that order. For
                // example, i = 4 gives "10 " plus string 347.
                textDescriptions[i].text = "3 " + MultiLanguageSolitaire.GetLanguageStringById(346+i%3);
            }else
            {
                textDescriptions[i].text = "10 " + MultiLanguageSolitaire.GetLanguageStringById(346+i%3);
            }
        }

        SystemPorting.SendStatisticsToAndroid("enter_booster_store");
    }

    public void OnButtonBuyTaped(int index)
    {
        AudioManager.Instance.PlayEffect("button_taped");

        // A negative change is a spend. If it fails, nothing is granted and no panel opens.
        if (DataManager.Instance.ChangeGemsCount(-price[index]))
        {
            switch (index)
            {
                case 0:
                    BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Wild, 3, true);
                    SystemPorting.SendStatisticsToAndroid("buy_booster_3wild");
                    break;
                case 1:
                    BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Fireworks, 3, true);
                    SystemPorting.SendStatisticsToAndroid("buy_booster_3fireworks");
                    break;
                case 2:
                    BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Undo, 3, true);
                    SystemPorting.SendStatisticsToAndroid("buy_booster_3undo");
                    break;
                case 3:
                    BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Wild, 10, true);
                    SystemPorting.SendStatisticsToAndroid("buy_booster_10wild");
                    break;
                case 4:
                    BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Fireworks, 10, true);
                    SystemPorting.SendStatisticsToAndroid("buy_booster_10fireworks");
                    break;
                case 5:
                    BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Undo, 10, true);
                    SystemPorting.SendStatisticsToAndroid("buy_booster_10undo");
                    break;
                // An index outside 0 to 5 has already thrown at price[index] before this switch.
                default:
                    break;
            }


            UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(321);
            if (index < 3)
            {
                UISuccessful.content = "3 " + MultiLanguageSolitaire.GetLanguageStringById(346+ index % 3);
            }
            else
            {
                UISuccessful.content = "10 " + MultiLanguageSolitaire.GetLanguageStringById(346+ index % 3);
            }
            // Assumes UISuccessfullType lists the three booster types consecutively, starting at
            // Wild.
            UISuccessful.type = UISuccessfullType.Wild + index % 3;
            BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UISuccessful);
        }
    }
}
