/*
 * Builds one farm land per creation point when no lands are assigned in the inspector, giving each
 * its array position as Index. Once network time is ready, CheckIdleSeeds schedules CheckIdle 0.2
 * seconds later, or defers it to OnEnable while the object is inactive. CheckIdle only raises
 * shouldShowIdleSeed, and ShowIdleSeed later turns it into a panel and clears it. Idle seeds and
 * output are totalled only over lands that FarmLandModel reports as opened.
 */
using UnityEngine;

public class FarmLandItems : MonoSingleton<FarmLandItems>
{
    public Transform[] createPoses;
    public FarmLand[] farmLands;
    public bool shouldShowIdleSeed;

    bool shouldCheckIdle;

    protected override void Awake ()
    {
        base.Awake();

        // Lands assigned in the inspector are kept as they are, and no instances are created for
        // them.
        if (farmLands.Length == 0)
        {
            farmLands = new FarmLand[createPoses.Length];
            for (int i = 0; i < farmLands.Length; ++i)
            {
                GameObject farmObj = Instantiate(Resources.Load("FarmLand")) as GameObject;
                farmObj.transform.SetParent(createPoses[i]);
                farmObj.transform.localScale = 1 * Vector3.one;
                farmObj.transform.localPosition = Vector3.zero;
                farmObj.name = "FarmLand";

                farmLands[i] = farmObj.GetComponent<FarmLand>();
                farmLands[i].Index = i;
            }
        }

        shouldShowIdleSeed = false;
        // If network time is already known at Awake, the check runs now, since the event
        // subscribed in Start may never fire again.
        if (TimeManager.Instance.isNetworkTimeReady)
            CheckIdleSeeds();
    }

    private void Start()
    {
        TimeManager.Instance.notifyNetworkTimeGot += CheckIdleSeeds;
    }

    private void OnDestroy()
    {
        TimeManager.Instance.notifyNetworkTimeGot -= CheckIdleSeeds;
    }

    public void CheckIdle()
    {
        // Only the first land's idle seeds decide the flag, while ShowIdleSeed sums over every
        // opened land.
        if (farmLands[0].idleSeeds > 0)
        {
            shouldShowIdleSeed = true;
            Debug.Log("shouldShowIdleSeed = true");
        }
    }

    public void ShowIdleSeed()
    {
        BigNum count = 0;
        for (int i = 0; i < farmLands.Length; ++i)
        {
            if (FarmLandModel.Instance.IsOpened(i))
                count += farmLands[i].idleSeeds;
        }

        // With nothing to show, the panel is skipped, but the flag is still cleared below.
        if (count > 0)
        {
            UIIdleSeeds.idleSeeds = count;
            UIManager.Instance.OpenPanel(UIPanelType.UIIdleSeeds);
        }
            
        shouldShowIdleSeed = false;
    }

    private void OnEnable()
    {
        if (shouldCheckIdle)
        {
            CheckIdleSeeds();
            shouldCheckIdle = false;
        }
    }

    private void CheckIdleSeeds()
    {
        // Invoke does not start on an inactive object here, so shouldCheckIdle records the request
        // and OnEnable replays it.
        if (gameObject.activeSelf)
            Invoke("CheckIdle", 0.2f);
        else
            shouldCheckIdle = true;
    }

    public BigNum GetTotalOutPut()
    {
        BigNum total = 0;
        for (int i = 0; i < farmLands.Length; ++i)
        {
            if (FarmLandModel.Instance.IsOpened(i))
                total += FarmLandModel.Instance.GetTotalOutput(i);
        }
        return total;
    }
}
