/*
 * Shows the player's points total and plays particle effects when the total rises. It subscribes
 * to DataManager's points event in Start and unsubscribes in OnDestroy. Each refresh compares the
 * number on screen with the new total.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
public class TotalPointsItem : MonoBehaviour
{
    public Text text;
    public Transform transformParticleAdd;

    // Start is called before the first frame update
    void Start()
    {
        RefreshContent();
        // Subscribing after the first refresh means the label already holds a number before any
        // event arrives.
        DataManager.Instance.actionPointsChange += RefreshContent;
    }

    void OnDestroy()
    {
        DataManager.Instance.actionPointsChange -= RefreshContent;
    }

    void RefreshContent(){
        // The label doubles as the previous value, so it must hold an integer, or int.Parse
        // throws.
        int previousTotal = int.Parse(text.text);
        int newTotal = DataManager.Instance.GetPointsCount();
        text.text = string.Empty + newTotal;

        if(newTotal > previousTotal)
        {
            UIBasePanel levelUpPanel = BaseSingleton<UIManager>.Instance.GetPanel(UIPanelType.UILevelUp);
            // The effects are skipped while the level-up panel exists and is active. A missing
            // panel counts as inactive.
            if (levelUpPanel == null || (levelUpPanel != null && !levelUpPanel.isActive))
            {
                GameObject goParticleCircle = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("ParticleAddPoints/ParticleCircle"));
                goParticleCircle.transform.SetParent(transformParticleAdd);
                goParticleCircle.transform.localPosition = Vector3.zero;
                goParticleCircle.transform.localScale = Vector3.one;
                goParticleCircle.gameObject.SetActive(true);
                // The circle effect is removed after a fixed 3 seconds. The stars below are
                // removed after their particle system's main duration.
                GameObject.Destroy(goParticleCircle, 3);
                
                GameObject goParticleStars = UnityEngine.Object.Instantiate(Resources.Load<GameObject> ("ParticleAddPoints/ParticleStars"));
                goParticleStars.transform.SetParent(transformParticleAdd);
                goParticleStars.transform.localPosition = Vector3.zero;
                goParticleStars.transform.localScale = Vector3.one;
                goParticleStars.gameObject.SetActive(true);
                GameObject.Destroy(goParticleStars, goParticleStars.GetComponent<ParticleSystem>().main.duration);
            }
        }
    }
}
