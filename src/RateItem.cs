/*
 * Shows the rate button only until the player has rated once, and only from the first prompt level
 * on; it refreshes whenever the rating model notifies.
 */
using UnityEngine;

public class RateItem : MonoBehaviour
{
    void Start()
    {
        RefreshContent();

        ItemRateModel.actionChange += RefreshContent;
    }

    void OnDestroy()
    {
        ItemRateModel.actionChange -= RefreshContent;
    }

    private void RefreshContent()
    {
        int good_times = ItemRateModel.Instance.GetUserGoodTimes();
        int bad_times = ItemRateModel.Instance.GetUserBadTimes();
        if (good_times > 0 || bad_times > 0)   // 如果已经评价过，就隐藏该按钮
        {
            gameObject.SetActive(false);
        } 
        else if (LevelDataManager.Instance.CurrentLevel >= ItemRateModel.popUplevels[0]) // 如果还没有评价，并且当前等级达到第一个弹出关卡，就显示
        {
            gameObject.SetActive(true);
        } else     // 反之就隐藏
        {
            gameObject.SetActive(false);
        }
    }

    public void OnButtonRateTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        UIManager.Instance.OpenPanel(UIPanelType.UIRateUs);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
