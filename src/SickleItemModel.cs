using UnityEngine;
/// <summary>
/// Sickle count persisted in PlayerPrefs.
/// </summary>
public class SickleItemModel : BaseSingleton<SickleItemModel>
{
    public int Count
    {
        get
        {
            return PlayerPrefs.GetInt("sickle_count", 0);
        }
        set
        {
            PlayerPrefs.SetInt("sickle_count", value);
        }
    }
}
