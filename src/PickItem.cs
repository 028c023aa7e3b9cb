/*
 * Shows PickItemModel's count and pulses when the count increases. The text shown is used as the
 * old value.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class PickItem : MonoBehaviour
{
    public Text textCount;

    private float baseScale = 1f;

    private void Awake()
    {
        // The scale from the scene is recorded, so each pulse returns to the original size.
        baseScale = transform.localScale.x;
    }

    private void RefreshContent()
    {
        textCount.text = PickItemModel.Instance.Count.ToString();
    }

    private void OnEnable()
    {
        PickItemModel.Instance.actionChanged += CountChanged;
        RefreshContent();
    }

    private void OnDisable()
    {
        PickItemModel.Instance.actionChanged -= CountChanged;
    }

    private void CountChanged()
    {
        float origin = baseScale;
        // The old count is parsed from the label, which RefreshContent sets. Rises grow the item
        // to 1.2 times its size and shrink it back, updating the number only after the pulse;
        // drops update at once.
        if (PickItemModel.Instance.Count > int.Parse(textCount.text))
        {
            transform.DOScale(origin * 1.2f, 0.2f);
            transform.DOScale(origin * 1f, 0.2f).SetDelay(0.2f).OnComplete(delegate
            {
                RefreshContent();
            });
        }
        else
        {
            RefreshContent();
        }
    }
}
