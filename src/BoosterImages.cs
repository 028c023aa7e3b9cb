/*
 * Shows one booster image at a time. Setting Type activates the objItems entry whose index equals
 * the enum's integer value and hides every other entry.
 */
using UnityEngine;

public class BoosterImages : MonoBehaviour
{
    public GameObject[] objItems;

    private BoosterType type;

    public BoosterType Type
    {
        get
        {
            return type;
        }
        set
        {
            type = value;
            for (int i = 0; i < objItems.Length; i++)
            {
                if (i == (int)type)
                {
                    objItems[i].SetActive(true);
                }
                else
                {
                    objItems[i].SetActive(false);
                }
            }
        }
    }
}
