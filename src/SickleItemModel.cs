using UnityEngine;
using UnityEngine.Events;
/// <summary>
/// Sickle count persisted in PlayerPrefs; setting it always fires actionChanged, even if unchanged.
/// </summary>
public class SickleItemModel : BaseSingleton<SickleItemModel>
{
    public UnityAction actionChanged;

    public int Count
    {
        get
        {
            return PlayerPrefs.GetInt("sickle_count", 0);
        }
        set
        {
            PlayerPrefs.SetInt("sickle_count", value);
            if (actionChanged != null)
            {
                actionChanged();
            }
        }
    }
}
