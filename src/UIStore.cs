/*
 * Store panel and purchase rewards. OnEnter shows two items and a More button that reveals the
 * rest, writes gem amounts into the labels and counts store visits. Coins are bought with gems
 * through two parallel arrays indexed by the button's id. Real-money items are started with
 * SystemPorting.BuyItem. The static NotifyUserHaveBought grants gems from GemsCount and, for the
 * six bundles, booster counts, unlimited booster time and sometimes unlimited lives time. Closing
 * the panel runs AllPacksModel.CheckAllPack.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIStore : UIBasePanel
{
    /// <summary>
    /// Used two ways: by label position in OnEnter, and by purchase item value minus one in
    /// NotifyUserHaveBought. Entries of 0 grant no gems.
    /// </summary>
    public static int[] GemsCount = { 100, 500, 1000, 2500, 5000, 10000, 500, 1000, 2500, 5000, 10000, 0, 0, 0, 0, 200 };
    /// <summary>
    /// CoinsCount and GemsSpend pair up by id: 120 gems buy 2000 coins, 500 buy 10000, and 2000 buy
    /// 50000.
    /// </summary>
    public static int[] CoinsCount = { 2000, 10000, 50000 };

    public static int[] GemsSpend = { 120, 500,  2000};
    
    public GameObject[] storeItems;

    public Button buttonMore;

    public Text[] textGemsCount;

    public override void OnEnter()
    {
        base.OnEnter();

        // Only items 2 and 3 start visible; More reveals the rest. This assumes at least six
        // items.
        storeItems[0].SetActive(false);
        storeItems[1].SetActive(false);
        storeItems[2].SetActive(true);
        storeItems[3].SetActive(true);
        storeItems[4].SetActive(false);
        storeItems[5].SetActive(false);

        buttonMore.gameObject.SetActive(true);

        // Labels are filled in order, so there can be no more labels than GemsCount's 16 entries.
        for (int i = 0; i < textGemsCount.Length; i++)
        {
            textGemsCount[i].text = GemsCount[i].ToString();
        }

        DataManager.Instance.EnterStoreTimes++;
    }

    public override void RefreshContent()
    {
        base.RefreshContent();
    }

    public void OnButtonMoreTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");

        // Every item is revealed, then More hides itself; the next OnEnter restores the short
        // view.
        foreach (GameObject item in storeItems)
        {
            item.gameObject.SetActive(true);
        }

        buttonMore.gameObject.SetActive(false);
    }

    public void OnButtonBuyTaped(int item)
    {
        AudioManager.Instance.PlayEffect("button_taped");

        // The int from the button is cast to InAppPurchaseItem. This only starts the purchase; no
        // reward is given here.
        SystemPorting.BuyItem((InAppPurchaseItem)item);
    }

    public void OnButtonBuyCoinsTaped(int id)
    {
        AudioManager.Instance.PlayEffect("button_taped");

        // Coins are added only when the gem change reports success. Otherwise the tips panel shows
        // string 85.
        if (DataManager.Instance.ChangeGemsCount(-GemsSpend[id]))
        {
            DataManager.Instance.ChangeCoinsCount(CoinsCount[id]);

            // Static fields are set before opening so the success panel can read them. The content
            // reads string 253, the coin count, then string 87.
            UISuccessful.type = UISuccessfullType.Coins;
            UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(82);
            UISuccessful.content = MultiLanguageSolitaire.GetLanguageStringById(253) + " " + CoinsCount[id] + " " + MultiLanguageSolitaire.GetLanguageStringById(87);

            BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UISuccessful);
        }
        else
        {
            UITips.contentString = MultiLanguageSolitaire.GetLanguageStringById(85);

            BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UITips);
        }
    }

    public static void NotifyUserHaveBought(InAppPurchaseItem item)
    {
        BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIPurchaseSuccessful);

        // Gems come first for every item. Example: an item with value 1 gets GemsCount[0] = 100.
        DataManager.Instance.ChangeGemsCount(GemsCount[(int)item - 1]);

        // Defaults; only bundle0, bundle4 and bundle5 reassign these, and the other bundles use
        // literals.
        int add = 1;

        int multiple = 1;
            
        // Items that are not bundles get only the gems above.
        switch (item)
        {
            // One of each of six boosters plus one hour of unlimited time for three of them.
            case InAppPurchaseItem.bundle0:

                add = 1;

                multiple = 1;

                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Turnover, add, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Add3Cards, add, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.AddJoker, add, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Wild, add, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Fireworks, add, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Undo, add, true);

                // Unlimited time is given in seconds: hours × 3600.
                BaseSingleton<BoosterModel>.Instance.AddUnlimitedTime(BoosterType.Turnover, multiple * 3600);
                BaseSingleton<BoosterModel>.Instance.AddUnlimitedTime(BoosterType.Add3Cards,  multiple * 3600);
                BaseSingleton<BoosterModel>.Instance.AddUnlimitedTime(BoosterType.AddJoker, multiple * 3600);
                break;
            // Same rewards as bundle0.
            case InAppPurchaseItem.bundle1:
               
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Turnover, 1, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Add3Cards, 1, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.AddJoker, 1, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Wild, 1, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Fireworks, 1, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Undo, 1, true);

                BaseSingleton<BoosterModel>.Instance.AddUnlimitedTime(BoosterType.Turnover, 1 * 3600);
                BaseSingleton<BoosterModel>.Instance.AddUnlimitedTime(BoosterType.Add3Cards, 1 * 3600);
                BaseSingleton<BoosterModel>.Instance.AddUnlimitedTime(BoosterType.AddJoker, 1 * 3600);

                break;
            // Two of each booster and 12 hours (43200 s) of unlimited time.
            case InAppPurchaseItem.bundle2:
                
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Turnover, 2, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Add3Cards, 2, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.AddJoker, 2, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Wild, 2, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Fireworks, 2, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Undo, 2, true);

                BaseSingleton<BoosterModel>.Instance.AddUnlimitedTime(BoosterType.Turnover, 12 * 3600);
                BaseSingleton<BoosterModel>.Instance.AddUnlimitedTime(BoosterType.Add3Cards, 12 * 3600);
                BaseSingleton<BoosterModel>.Instance.AddUnlimitedTime(BoosterType.AddJoker, 12 * 3600);
                break;
            // Four of each booster and 24 hours of unlimited time, plus unlimited lives.
            case InAppPurchaseItem.bundle3:

                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Turnover, 4, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Add3Cards, 4, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.AddJoker, 4, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Wild, 4, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Fireworks, 4, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Undo, 4, true);

                BaseSingleton<BoosterModel>.Instance.AddUnlimitedTime(BoosterType.Turnover, 24 * 3600);
                BaseSingleton<BoosterModel>.Instance.AddUnlimitedTime(BoosterType.Add3Cards, 24 * 3600);
                BaseSingleton<BoosterModel>.Instance.AddUnlimitedTime(BoosterType.AddJoker, 24 * 3600);

                // 6 × 60 × 60 = 21600 seconds, i.e. six hours of unlimited lives.
                LivesModel.Instance.AddUnlimitedLivesTime(6 * 60 * 60);
                break;
            // Ten of each booster, 72 hours (259200 s) of unlimited booster time and 12 hours of
            // unlimited lives.
            case InAppPurchaseItem.bundle4:

                add = 10;

                multiple = 72;

                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Turnover, add, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Add3Cards, add, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.AddJoker, add, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Wild, add, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Fireworks, add, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Undo, add, true);

                BaseSingleton<BoosterModel>.Instance.AddUnlimitedTime(BoosterType.Turnover, multiple * 3600);
                BaseSingleton<BoosterModel>.Instance.AddUnlimitedTime(BoosterType.Add3Cards, multiple * 3600);
                BaseSingleton<BoosterModel>.Instance.AddUnlimitedTime(BoosterType.AddJoker, multiple * 3600);

                LivesModel.Instance.AddUnlimitedLivesTime(12 * 60 * 60);
                break;
            // 24 of each booster, 168 hours (seven days, 604800 s) of unlimited booster time and
            // 24 hours of unlimited lives.
            case InAppPurchaseItem.bundle5:

                add = 24;

                multiple = 168;

                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Turnover, add, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Add3Cards, add, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.AddJoker, add, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Wild, add, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Fireworks, add, true);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Undo, add, true);

                BaseSingleton<BoosterModel>.Instance.AddUnlimitedTime(BoosterType.Turnover, multiple * 3600);
                BaseSingleton<BoosterModel>.Instance.AddUnlimitedTime(BoosterType.Add3Cards, multiple * 3600);
                BaseSingleton<BoosterModel>.Instance.AddUnlimitedTime(BoosterType.AddJoker, multiple * 3600);

                LivesModel.Instance.AddUnlimitedLivesTime(24 * 60 * 60);
                break;
        }
    }

    public override void OnCloseAnimationFinshied()
    {
        base.OnCloseAnimationFinshied();

        // Pack offers are rechecked once the store has finished closing.
        BaseSingleton<AllPacksModel>.Instance.CheckAllPack();
    }
}
