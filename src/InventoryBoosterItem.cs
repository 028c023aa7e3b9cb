/*
 * Inventory slot for one booster type. On the first enable it creates a GameItems icon child once
 * and keeps it. On each enable it shows the icon, either the unlimited time left or the count, and
 * the lock overlay. It also plays a three-second particle effect while the booster is flagged new.
 */
using UnityEngine;
using UnityEngine.UI;


public class InventoryBoosterItem : MonoBehaviour
{
    public BoosterType type;

    public Text textCountOrTime;

    public GameObject objLock;

    GameItems gameItems;

    void OnEnable()
    {
        if (gameItems == null)
        {
            GameObject obj = Instantiate(Resources.Load("GameItems")) as GameObject;
            obj.transform.SetParent(transform);
            // Sibling index 0 puts the icon first among the children, behind the text and lock.
            obj.transform.SetSiblingIndex(0);
            obj.transform.localPosition = new Vector3(0, 15, 0);
            obj.transform.localScale = Vector3.one * 1f;
            gameItems = obj.GetComponent<GameItems>();
        }
        // The item id is BOOSTER_MIN plus the enum value, so the BoosterType order must match the
        // GameItem ids.
        gameItems.SetItem(GameItem.BOOSTER_MIN + (int)type);

        int leftTime = BaseSingleton<BoosterModel>.Instance.GetUnlimitedLeftTime(type);
        // Unlimited time takes precedence over the count.
        if (leftTime > 0)
        {
            textCountOrTime.text = Utility.GetTimeSting(leftTime);
        }
        else
        {
            textCountOrTime.text = BaseSingleton<BoosterModel>.Instance.GetCount(type).ToString();
        }

        if (BaseSingleton<BoosterModel>.Instance.IsUnLocked(type))
        {
            objLock.SetActive(false);
        }
        else
        {
            objLock.SetActive(true);
        }

        if (BaseSingleton<BoosterModel>.Instance.IsBoosterNewAdded(type))
        {
            var particles = Instantiate(Resources.Load("ParticleNewItemAdded")) as GameObject;
            particles.transform.localPosition = Vector3.zero;
            particles.transform.localScale = Vector3.one;
            // With worldPositionStays false, the local position and scale set above stay relative
            // to this slot.
            particles.transform.SetParent(this.transform, false);
            particles.name = "ParticleNewItemAdded";
            Destroy(particles, 3);
        }
    }
}
