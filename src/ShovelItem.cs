/*
 * Drives the shovel button. It mirrors ShovelItemModel's count and selected state, pulses when the
 * count rises, and shows a guide arrow when shovels are held but none has been used for more than
 * 360 seconds. OnEnable refreshes the view and subscribes to the model's two actions, and
 * OnDisable unsubscribes and clears the selection. Each tap saves the current TimeManager time,
 * toggles the selection and marks the farm guide's shovel step done. The last-use time is stored
 * as DateTime ticks in a string, which GetLastUsePassedTime turns back into elapsed seconds.
 */
using DG.Tweening;

using System;

using UnityEngine;
using UnityEngine.UI;

public class ShovelItem : MonoBehaviour
{
    public Text textCount;
    public Image imageCheck;
    public OnlyOneGuide objArrowTip;

    private float baseScale = 1f;

    private void Awake()
    {
        // Only the x scale is stored, and the pulse in CountChanged scales all axes from it.
        baseScale = transform.localScale.x;
    }

    private void OnEnable()
    {
        RefreshContent();
        BaseSingleton<ShovelItemModel>.Instance.actionCheckChanged += RefreshContent;
        BaseSingleton<ShovelItemModel>.Instance.actionCountChanged += CountChanged;
        RefreshArrowGuide();
    }

    private void RefreshArrowGuide()
    {
        if (objArrowTip != null)
        {
            // A shovel that has never been used reads 0 seconds, so the arrow stays hidden until
            // the first tap.
            if (GetLastUsePassedTime() > 360 && BaseSingleton<ShovelItemModel>.Instance.Count > 0)
            {
                objArrowTip.Show();
            }
            else
            {
                objArrowTip.Hide();
            }
        }
    }

    private int GetLastUsePassedTime()
    {
        int time = 0;

        // The default "0" means no use has been recorded. long.Parse throws if the stored string
        // is not a number.
        long ticks = long.Parse(PlayerPrefs.GetString("shovel_last_used_time", "0"));
        if (ticks > 0)
        {
            DateTime lastTime = new DateTime(ticks);
            time = (int)((TimeManager.Instance.dateTime.Subtract(lastTime)).TotalSeconds);
        }

        return time;
    }

    private void OnDisable()
    {
        BaseSingleton<ShovelItemModel>.Instance.actionCheckChanged -= RefreshContent;
        BaseSingleton<ShovelItemModel>.Instance.actionCountChanged -= CountChanged;

        // This is set after unsubscribing, so the resulting actionCheckChanged reaches the model's
        // other listeners but not this one.
        BaseSingleton<ShovelItemModel>.Instance.IsChecked = false;
    }

    private void CountChanged()
    {
        float scaleX = baseScale;
        // The comparison is against the number RefreshContent last displayed, so only a rise plays
        // the pulse and a drop updates the text at once.
        if (BaseSingleton<ShovelItemModel>.Instance.Count > int.Parse(textCount.text))
        {
            // It grows to 1.2 times its x scale at Awake over 0.2s, then returns over the next
            // 0.2s, and only then shows the new count. Both tweens use the x scale for all axes.
            transform.DOScale(scaleX * 1.2f, 0.2f);
            transform.DOScale(scaleX * 1f, 0.2f).SetDelay(0.2f).OnComplete(() => { RefreshContent(); });
        }
        else
        {
            RefreshContent();
        }
    }

    private void RefreshContent()
    {
        textCount.text = BaseSingleton<ShovelItemModel>.Instance.Count.ToString();
        imageCheck.gameObject.SetActive(BaseSingleton<ShovelItemModel>.Instance.IsChecked);

        // The Animator is optional; when one is present, it runs only while at least one shovel is
        // held.
        Animator animator = this.gameObject.GetComponent<Animator>();
        if (animator != null)
        {
            if (BaseSingleton<ShovelItemModel>.Instance.Count > 0 && animator != null)
            {
                this.gameObject.GetComponent<Animator>().enabled = true;
            }
            else
            {
                this.gameObject.GetComponent<Animator>().enabled = false;
            }
        }
    }

    /// <summary>
    /// 绑定自Inspector
    /// </summary>
    public void OnButtonTaped()
    {
        // The time is saved before toggling, so both selecting and deselecting restart the timer,
        // and RefreshArrowGuide then hides the arrow.
        PlayerPrefs.SetString("shovel_last_used_time", TimeManager.Instance.dateTime.Ticks.ToString());
        BaseSingleton<ShovelItemModel>.Instance.IsChecked = !BaseSingleton<ShovelItemModel>.Instance.IsChecked;
        AudioManager.Instance.PlayEffect("button_taped");
        SystemPorting.SendProgress(8);
        if (BaseSingleton<ShovelItemModel>.Instance.IsChecked && MonoSingleton<FarmGuide>.Instance.FinishUseShovel == false)
        {
            MonoSingleton<FarmGuide>.Instance.FinishUseShovel = true;
        }
        RefreshContent();
        RefreshArrowGuide();
    }
}
