using UnityEngine;
using DG.Tweening;

public class StarterPackIcon : MonoSingleton<StarterPackIcon>
{
	// Use this for initialization
    void Start()
    {
        RefreshContent();
	}

    /// <summary>
    /// Only stores the flag. RefreshContent must run to hide the icon.
    /// </summary>
    public static void SetStaterPackBought()
    {
        PlayerPrefs.SetInt("starter_pack_bought", 1);
    }

    // 刷新礼包内容
    public void RefreshContent()
    {
        // 玩家购买礼包之后就不显示
        if (PlayerPrefs.GetInt("starter_pack_bought", 0) != 1)
        {
            // Any stored value other than 1 counts as not bought.
            gameObject.SetActive(true);
        } else
        {
            gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
