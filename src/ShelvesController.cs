/*
 * Owns the scrolling list of shelves. On Start it reuses the scene's preplaced bottomFiveShelf
 * controllers for the first shelves and instantiates the Shelf prefab for the rest, then assigns
 * each its Index so it builds its items. RefreshContent runs through the static actionGrowFinish
 * after any item's grow animation: it adds a shelf when the model's count has grown and refreshes
 * every shelf. OnEnable reinitialises the model and scrolls toward the current shelf.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ShelvesController : MonoBehaviour
{
    private ShelvesModel model;
    /// <summary>
    /// Static, so FlowerItem and ShelfItem coroutines can invoke it without a reference. It is
    /// subscribed in Start and removed in OnDestroy.
    /// </summary>
    public static UnityEngine.Events.UnityAction actionGrowFinish;
    private List<ShelfController> listShelfController;
    public ShelfController[] bottomFiveShelf;
    public Transform createPos;
    public ScrollRect scrollRect;

    // Update is called once per frame
    void Update ()
    {
        // Key A adds 2000 experience and refreshes. Key D clears all PlayerPrefs, including
        // "flower_check_taped".
        if(Input.GetKeyDown(KeyCode.A))
        {
            model.AddExp(2000);
            RefreshContent();
        }
        if(Input.GetKeyDown(KeyCode.D))
        {
            PlayerPrefs.DeleteAll();
        }
	}

    public void RefreshContent()
    {
        int totalShelfCount = model.totalShelfCount;
        // Adds at most one shelf per call, so a model count of 7 against 5 listed shelves needs
        // two calls. Setting Index afterwards builds the new shelf's items.
        if(totalShelfCount>listShelfController.Count)
        {
            AddNewShelf(listShelfController.Count);
            listShelfController[listShelfController.Count - 1].Index = listShelfController.Count - 1;
        }
        for(int i=0;i< listShelfController.Count;i++)
        {
            listShelfController[i].RefreshContent();
        }
    }

    // Use this for initialization
    void Start()
    {
        model = BaseSingleton<ShelvesModel>.Instance;

        int totalShelfCount = model.totalShelfCount;
        listShelfController = new List<ShelfController>();
        for (int i = 0; i < totalShelfCount; i++)
        {
            if (i < bottomFiveShelf.Length)
            {
                listShelfController.Add(bottomFiveShelf[i]);
            }
            else
            {
                AddNewShelf(i);
            }
        }
        for(int i=0;i< listShelfController.Count;i++)
        {
            listShelfController[i].Index = i;
        }

        actionGrowFinish += RefreshContent;
	}

    void AddNewShelf(int index)
    {
        GameObject go = Instantiate(Resources.Load("Prefabs/Shelf")) as GameObject;
        go.name = "Shelf" + (index + 1);
        go.transform.SetParent(createPos);
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = new Vector3(go.transform.localPosition.x, go.transform.localPosition.y, 0);
        // Sibling index 1 places each new shelf right after the first child of createPos.
        go.transform.SetSiblingIndex(1);
        ShelfController controller = go.GetComponent<ShelfController>();
        listShelfController.Add(controller);
    }

    private void OnEnable()
    {
        // OnEnable runs before Start, so the model field may be unset; the singleton is read
        // directly instead.
        BaseSingleton<ShelvesModel>.Instance.Init();
        ScrollToCurrentShelf();
    }

    public void ScrollToCurrentShelf()
    {
        // The cast avoids integer division: current shelf 3 of 12 gives 0.25, tweened over 2s.
        float posY = (float)BaseSingleton<ShelvesModel>.Instance.curShelfIndex / BaseSingleton<ShelvesModel>.Instance.totalShelfCount;
        scrollRect.DONormalizedPos(new Vector2(0, posY), 2f);
    }

    private void OnDestroy()
    {
        actionGrowFinish -= RefreshContent;
    }

    public RectTransform GetPointsAddPos()
    {
        RectTransform pointsAddPos = null;
        // Keeps the anchor from the last shelf that returns one; each shelf is queried twice.
        for(int i=0;i< listShelfController.Count;i++)
        {
            if(listShelfController[i].GetPointsAddPos()!=null)
            {
                pointsAddPos = listShelfController[i].GetPointsAddPos();
            }
        }
        return pointsAddPos;
    }
}
