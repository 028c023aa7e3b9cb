/*
 * Controls one shelf row. Its ShelfType picks which of three item sets is used (flower slots,
 * four-animal slots or five-animal slots) and which decoration in objTypeItems is shown. Setting
 * Index builds that shelf's items from the model and then refreshes. RefreshContent shows the lock
 * on shelves above the model's current one and refreshes items only on unlocked shelves.
 * GetPointsAddPos reports the current item's anchor to ShelvesController.
 */
using UnityEngine;

public class ShelfController : MonoBehaviour
{
    public GameObject[] objTypeItems;
    public GameObject objLock;
    public GameObject objBottom;
    private ShelfType shelfType;
    private int index;
    public FlowerItem[] flowerItems;
    public ShelfItem[] Animal4Items;
    public ShelfItem[] Animal5Items;

    /// <summary>
    /// Setting Index rebuilds every item on the shelf, not just the stored number.
    /// </summary>
    public int Index
    {
        get
        {
            return index;
        }
        set
        {
            index = value;
            CreateItems();
        }
    }

    /// <summary>
    /// Returns the anchor of the matching item in this type's set. It is null when no item matches,
    /// as on any shelf other than the current one; if several matched, the last would win.
    /// </summary>
    public RectTransform GetPointsAddPos()
    {
        RectTransform pointsAddPos=null;
        switch (shelfType)
        {
            case ShelfType.flower:
                for(int i=0;i<flowerItems.Length;i++)
                {
                    if(flowerItems[i].IsCurrentItem())
                    {
                        pointsAddPos = flowerItems[i].GetPointsAddPos();
                    }
                }
                break;
            case ShelfType.animal4:
                for(int j=0;j<Animal4Items.Length;j++)
                {
                    if(Animal4Items[j].IsCurrentItem())
                    {
                        pointsAddPos = Animal4Items[j].GetPointsAddPos();
                    }
                }
                break;
            case ShelfType.animal5:
                for (int j = 0; j < Animal5Items.Length; j++)
                {
                    if (Animal5Items[j].IsCurrentItem())
                    {
                        pointsAddPos = Animal5Items[j].GetPointsAddPos();
                    }
                }
                break;
        }
        return pointsAddPos;
    }

    void CreateItems()
    {
        shelfType = BaseSingleton<ShelvesModel>.Instance.GetShelfType(index);
        if (BaseSingleton<ShelvesModel>.Instance.curShelfIndex >= index)
        {
            
        }
        // Each item receives this shelf's index and its array position, then CreatContent replaces
        // its skeleton with the prefab for its item type.
        switch (shelfType)
        {
            case ShelfType.flower:
                for (int i = 0; i < flowerItems.Length; i++)
                {
                    flowerItems[i].SetIndex(index, i);
                    flowerItems[i].CreatContent();
                }
                break;
            case ShelfType.animal4:
                for (int i = 0; i < Animal4Items.Length; i++)
                {
                    Animal4Items[i].SetIndex(index, i);
                    Animal4Items[i].CreatContent();
                }
                break;
            case ShelfType.animal5:
                for (int i = 0; i < Animal5Items.Length; i++)
                {
                    Animal5Items[i].SetIndex(index, i);
                    Animal5Items[i].CreatContent();
                }
                break;
        }
        RefreshContent();
    }

    // Use this for initialization
    void Start ()
    {
		
	}

    public void RefreshContent()
    {
        // objTypeItems must follow the ShelfType enum order, since the enum value selects the
        // visible entry.
        for (int i = 0; i < objTypeItems.Length; i++)
        {
            if (i == (int)shelfType)
            {
                objTypeItems[i].SetActive(true);
            }
            else
            {
                objTypeItems[i].SetActive(false);
            }
        }
        // A shelf is unlocked when its index is at or below the model's current shelf index.
        bool isShelfUnlocked = false;
        if (BaseSingleton<ShelvesModel>.Instance.curShelfIndex == index)
        {
            objLock.SetActive(false);
            isShelfUnlocked = true;
        }
        else if (BaseSingleton<ShelvesModel>.Instance.curShelfIndex > index)
        {
            objLock.SetActive(false);
            isShelfUnlocked = true;
        }
        else
        {
            objLock.SetActive(true);
        }

        // Items on locked shelves are not refreshed here and keep their prefab's default look.
        if (isShelfUnlocked)
        {
            switch (shelfType)
            {
                case ShelfType.flower:
                    for (int i = 0; i < flowerItems.Length; i++)
                    {
                        flowerItems[i].RefreshContent();
                    }
                    break;
                case ShelfType.animal4:
                    for (int i = 0; i < Animal4Items.Length; i++)
                    {
                        Animal4Items[i].RefreshContent();
                    }
                    break;
                case ShelfType.animal5:
                    for (int i = 0; i < Animal5Items.Length; i++)
                    {
                        Animal5Items[i].RefreshContent();
                    }
                    break;
            }
        }
        // The bottom piece shows only under shelf 0.
        if(index == 0)
        {
            objBottom.SetActive(true);
        }
        else
        {
            objBottom.SetActive(false);
        }
    }
}
