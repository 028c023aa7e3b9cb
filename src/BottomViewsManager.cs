/*
 * Switches which bottom view is active. Each view is created on first use from a Resources prefab
 * named after its BottomViewType and cached by type index. ChangeView swaps at once for
 * ViewFinish; for other types it stores NextType and starts the objSceneChange animation with
 * status 2. HideCurrent and then ShowNext complete the swap, in that order, because ShowNext
 * overwrites currentType. The last map view shown is kept in PlayerPrefs.
 */
using UnityEngine;

public class BottomViewsManager : MonoSingleton<BottomViewsManager>
{

    /// <summary>
    /// Indexed by (int)BottomViewType, so every type used must be below 5.
    /// </summary>
    public BottomViewController[] bottomViewControllers = new BottomViewController[5];
    public GameObject objSceneChange;

    public BottomViewType NextType = BottomViewType.InValid;
    public BottomViewType currentType;
    private BottomViewType mapView;

    public void InitView(BottomViewType type)
    {
        BottomViewController controller = GetViewController(type);
        currentType = type;

        NextType = BottomViewType.InValid;

        controller.gameObject.SetActive(true);

        objSceneChange.SetActive(true);
        objSceneChange.GetComponent<Animator>().SetInteger("status", 1);
    }

    public void HideCurrent()
    {
        if (NextType != BottomViewType.InValid)
        {
            BottomViewController controller = GetViewController(currentType);
            controller.gameObject.SetActive(false);

            if (currentType == BottomViewType.ViewSolitaireMatch)
            {
                // The match view is destroyed shortly after it is hidden. Unity then treats its
                // cached slot as null, so GetViewController instantiates a fresh one next time.
                Destroy(controller.gameObject, 0.3f);
            }
        }
    }

    public void ShowNext()
    {
        if (NextType != BottomViewType.InValid)
        {
            if (NextType == BottomViewType.ViewMapFarm || NextType == BottomViewType.ViewMap)
            {
                MapView = NextType;
            }

            BottomViewController controller = GetViewController(NextType);
            controller.gameObject.SetActive(true);

            currentType = NextType;
        }
    }

    public void ChangeView(BottomViewType type)
    {
        if (type != currentType)
        {
            if (type == BottomViewType.ViewFinish)
            {
                NextType = type;
                HideCurrent();
                ShowNext();
            }
            else
            {
                objSceneChange.SetActive(true);
                objSceneChange.GetComponent<Animator>().SetInteger("status", 2);
                NextType = type;
            }
        }

    }

    Transform rootTransform;
    Transform RootTransform
    {
        get
        {
            if (rootTransform == null)
            {
                rootTransform = GameObject.Find("BottomViews").transform;
            }
            return rootTransform;
        }
    }
    BottomViewController GetViewController(BottomViewType type)
    {

        if (bottomViewControllers[(int)type] == null)
        {
            GameObject objView = (GameObject)Instantiate(Resources.Load(type.ToString()));
            objView.transform.SetParent(RootTransform, false);
            objView.name = type.ToString();
            bottomViewControllers[(int)type] = objView.GetComponent<BottomViewController>();
        }

        return bottomViewControllers[(int)type];
    }


    public BottomViewType MapView
    {
        get
        {
            // Reread from PlayerPrefs on every get; the value is ViewMapFarm until a map view has
            // been shown.
            mapView = (BottomViewType)PlayerPrefs.GetInt("map_view_type", (int)BottomViewType.ViewMapFarm);
            return mapView;
        }

        set
        {
            mapView = value;
            PlayerPrefs.SetInt("map_view_type", (int)mapView);
        }
    }
}
