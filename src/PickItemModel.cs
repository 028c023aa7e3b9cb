/*
 * Keeps a counter in PlayerPrefs under "pick_count"; the getter rereads it on each access.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
public class PickItemModel : BaseSingleton<PickItemModel>
{
    #region init
    #endregion

    #region event
    public UnityAction actionChanged;
    #endregion

    #region data
    private int count;
    #endregion
    #region I/O
    public int Count
    {
        get
        {
            count = PlayerPrefs.GetInt("pick_count", 0);
            return count;
        }
        set
        {
            // Each set writes PlayerPrefs and raises actionChanged, even when the value is
            // unchanged.
            count = value;
            PlayerPrefs.SetInt("pick_count", count);
            if (actionChanged != null)
            {
                actionChanged();
            }
        }
    }
    #endregion

    #region logic


    #endregion
}
