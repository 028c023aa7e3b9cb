/*
 * Shows one of three bee pack offers, chosen by type, and refreshes its title, item counts, prices
 * and time left every second. A tap starts the matching purchase. NotifyUserHaveBought is the
 * static grant step: given a pack index, it opens a success panel and adds every reward in that
 * pack's row of itemCouns.
 */
using UnityEngine;
using UnityEngine.UI;

public class BeePack : MonoBehaviour {

    public Text textTitle;
    public Text textLeftTime;
    public Text[] textItemCount;
    public Text[] textPrrice;

    public BeePackType type;


    /// <summary>
    /// Language ids for the pack titles, indexed by the BeePackType value. They are also used as
    /// the content of the success panel.
    /// </summary>
    static readonly int[] titleIds = new int[]
{
        324,
        325,
        326
};
    /// <summary>
    /// One row per pack type. The columns, in order, are gems, Wild boosters, unlimited-lives time,
    /// then pick, shovel and sickle counts, matching the grant order in NotifyUserHaveBought.
    /// </summary>
    static readonly int[,] itemCouns = new int[,]
    {
        { 1000,1,7200,20,200,20},
        { 500,1,3600,10,100,10},
        { 100,1,1800,5,50,5},
    };
    /// <summary>
    /// Two displayed prices per pack type. Each row must have at least as many columns as
    /// textPrrice has labels.
    /// </summary>
    static readonly float[,] prices = new float[,]
    {
        { 39.99f,5.99f},
        { 19.99f,2.99f},
        { 10.99f,0.99f},
    };
    void Start()
    {
        RefreshContent();
        InvokeRepeating("RefreshContent", 1, 1);
    }

    void OnDestroy()
    {
        CancelInvoke("RefreshContent");
    }

    void RefreshContent()
    {
        textTitle.text = MultiLanguageSolitaire.GetLanguageStringById(titleIds[(int)type]);
        for (int i = 0; i < textItemCount.Length; i++)
        {
            // Column 2 is the lives-time value, so it is formatted as a duration rather than a
            // plain number.
            if (i == 2)
            {
                textItemCount[i].text = Utility.GetOneTimeSting(itemCouns[(int)type, i]);
            }
            else
            {
                textItemCount[i].text = itemCouns[(int)type, i] + "";
            }
        }

        for (int i = 0; i < textPrrice.Length; i++)
        {
            textPrrice[i].text = "$" + prices[(int)type, i];
        }

        textLeftTime.text = Utility.GetWatchString(BaseSingleton<AllPacksModel>.Instance.GetPackLeftTime((AllPackType)type));
    }

    public void OnButtonBuyTaped(int index)
    {
        AudioManager.Instance.PlayEffect("button_taped");
        // The purchase item is BeePackBig offset by the button index. This depends on the pack
        // items following BeePackBig consecutively in the enum.
        SystemPorting.BuyItem((InAppPurchaseItem)((int)InAppPurchaseItem.BeePackBig + index));
    }

    // Update is called once per frame
    void Update () {

    }

    public static void NotifyUserHaveBought(int index)
    {
        UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(321);
        UISuccessful.content = MultiLanguageSolitaire.GetLanguageStringById(titleIds[index]);
        UISuccessful.type = UISuccessfullType.BeePack;
        BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UISuccessful);

        // An index outside 0 to 2 throws on the table access before any reward is granted.
        DataManager.Instance.ChangeGemsCount(itemCouns[index, 0]);
        BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Wild, itemCouns[index, 1],true);
        LivesModel.Instance.AddUnlimitedLivesTime(itemCouns[index, 2]);
        BaseSingleton<PickItemModel>.Instance.Count += itemCouns[index, 3];
        BaseSingleton<ShovelItemModel>.Instance.Count += itemCouns[index, 4];
        BaseSingleton<SickleItemModel>.Instance.Count += itemCouns[index, 5];
    }
}
