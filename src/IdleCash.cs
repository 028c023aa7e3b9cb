/*
 * Each second, computes idle income as a tenth of the total farm output and shows it per second,
 * multiplied by WareHouseBoosters.totalTimes. It then saves the unmultiplied value to DataManager
 * for the current cash type and building, and TimeManager records the time.
 */
using UnityEngine;
using UnityEngine.UI;
public class IdleCash : MonoBehaviour
{
    public Text text;
    public static BigNum idleCash;
    void Start()
    {
        RefreshContent();
        // Start only refreshes the display, so the first save comes one second later.
        InvokeRepeating("OutputHasChanged", 1f, 1f);
    }
    private void RefreshContent()
    {
        idleCash = GetCurrentIdleCash();
        float times = WareHouseBoosters.totalTimes;
        
        text.text = string.Empty + (idleCash *times).GetString ()+ "/s";
    }
   private void OutputHasChanged()
    {
        RefreshContent();
        // The value saved is the base value held in the static idleCash, not the boosted one on
        // screen.
        UpdateIdleDataAndTime(idleCash);
    }
    private BigNum GetCurrentIdleCash()
    {
        BigNum result = MonoSingleton<FarmLandItems>.Instance.GetTotalOutPut() / 10f;
        if (WareHouseBoosters.totalTimes > 0f)
        {
        }
        return result;
    }
    public void UpdateIdleDataAndTime(BigNum idleCash)
    {
        var cashType = DataManager.Instance.GetCurrentCashType();
        var buildingNum = DataManager.Instance.GetCurrentBuilding();
        DataManager.Instance.SetIdleCash(cashType, buildingNum, idleCash);
        TimeManager.Instance.SetLeftBuidingDeltaTime(cashType, buildingNum);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
