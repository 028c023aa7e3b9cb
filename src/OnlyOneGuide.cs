/*
 * Lets at most one guide be shown at a time through a static counter shared by every instance;
 * calling Hide on a visible guide resets the counter.
 */
using UnityEngine;

public class OnlyOneGuide : MonoBehaviour
{
    public static int count = 0;
    public void Show()
    {
        if (count < 1)
        {
            gameObject.SetActive(true);
            count++;
        }
    }

    public void Hide()
    {
        if (gameObject.activeSelf)
        {
            count = 0;
            gameObject.SetActive(false);
        }
    }
}
