/*
 * Drives a bonus slot for the jackpot game through the shared JackpotModle singleton. Init fills
 * the label from the model's bonus texts, and for the Jackpot type it puts the slider at the left
 * edge. While the model's state is not Start, FixedUpdate moves a Jackpot-type slider sideways and
 * bounces it between -176 and 176. ChangeSpeed and ResetSpeed tune that motion, and OnClick writes
 * the chosen type back to the model and sets its state to End.
 */
using UnityEngine;
using UnityEngine.UI;

public class Bonus : MonoBehaviour
{
    private RectTransform rectTransform;

    public BonusType bonusType;
    public Text bounsText;
    private float times;
    int minVectorX = -176;
    int maxVectorX = 176;
    int vectorY = -312;
    float speed = 8;

    internal void Init(BonusType bonusType)
    {
        times = 0;
        rectTransform = GetComponent<RectTransform>();
        // The passed-in type is used as index minus one, so type values must start at 1: a value
        // of 1 reads element 0.
        bounsText.text = BaseSingleton<JackpotModle>.Instance.JackpotBonus[(int)bonusType - 1];

        if (bonusType == BonusType.Jackpot)
        {//设置大滑块初始位置
            rectTransform.anchoredPosition = new Vector2(minVectorX, vectorY);
        }
    }

    public void FixedUpdate()
    {
        if (bonusType == BonusType.Jackpot && BaseSingleton<JackpotModle>.Instance.JackpotType != JackpotType.Start)
        {//大滑块位置更新
            times += Time.fixedDeltaTime;
            rectTransform.anchoredPosition += Vector2.right * speed;

            // On overshoot the direction flips and x is clamped back to the edge. For example, at
            // x=170 with speed 8, x becomes 178, speed becomes -8 and x is set to 176.
            if (rectTransform.anchoredPosition.x > maxVectorX || rectTransform.anchoredPosition.x < minVectorX)
            {
                speed *= -1;
                rectTransform.anchoredPosition = (rectTransform.anchoredPosition.x > maxVectorX) ? new Vector2(maxVectorX, vectorY) : new Vector2(minVectorX, vectorY);
            }
        }
    }

    internal void OnClick(bool isTrigger)
    {
        BaseSingleton<JackpotModle>.Instance.bonusType = bonusType;
        BaseSingleton<JackpotModle>.Instance.JackpotType = JackpotType.End;
    }

    internal void ResetSpeed()
    {
        // The speed is set back to a positive 8, so the slider heads right again whatever its
        // direction was.
        speed = 8;
    }

    public void ChangeSpeed()
    {
        // Adds 1.6 to the magnitude and keeps the sign, so 8 becomes 9.6 and -8 becomes -9.6.
        speed = (speed < 0) ? speed - 1.6f : speed + 1.6f;
        // Inside the middle band (-65 to 65) the slider is also pushed 30 units in its direction
        // of travel.
        if (rectTransform.anchoredPosition.x >= -65 && rectTransform.anchoredPosition.x <= 65)
        {
            rectTransform.anchoredPosition = (speed < 0) ? rectTransform.anchoredPosition + new Vector2(-30, 0) : rectTransform.anchoredPosition + new Vector2(30, 0);
        }
    }
}
