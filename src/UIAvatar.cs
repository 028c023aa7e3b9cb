/*
 * Avatar and frame picker with two tabs. tapIndex chooses which content and tab highlight show.
 * Each tap stores the choice on UserLevelModel and redraws. Locked items get the gray material and
 * a disabled button, and the selected index shows its marker.
 */
using UnityEngine;
using UnityEngine.UI;
public class UIAvatar : UIBasePanel {

    public GameObject objAvatarContent;
    public GameObject objFrameContent;
    public GameObject[] objAvatarTaps;
    public GameObject[] objFrameTaps;
    public GameObject[] objAvatarItemSelects;
    public GameObject[] objFrameItemSelects;
    public Image[] imageAvatarItems;
    public Image[] imageFrameItems;

    public Material materialGray;

    public Button[] buttonAvatarItems;
    public Button[] buttonFrameItems;

    /// <summary>
    /// 0 shows avatars and 1 shows frames. It is reset to 0 on each entry.
    /// </summary>
    int tapIndex;
    public override void OnEnter()
    {
        base.OnEnter();
        tapIndex = 0;
        RefreshContent();

    }

    public override void RefreshContent()
    {
        base.RefreshContent();

        if (tapIndex == 0)
        {
            objAvatarContent.SetActive(true);
            objFrameContent.SetActive(false);
            // Element 1 of each tab array is the highlighted state.
            objAvatarTaps[1].SetActive(true);
            objFrameTaps[1].SetActive(false);
        }
        else
        {
            objFrameContent.SetActive(true);
            objAvatarContent.SetActive(false);
            objFrameTaps[1].SetActive(true);
            objAvatarTaps[1].SetActive(false);
        }

        for (int i = 0; i < imageAvatarItems.Length; i++)
        {
            // Avatar i is unlocked when i <= level, so level 3 unlocks avatars 0 to 3. The button
            // and select arrays must be at least as long as imageAvatarItems.
            if (i<=UserLevelModel.Instance.level)
            {
                imageAvatarItems[i].material = null;
                buttonAvatarItems[i].interactable = true;
            }else
            {
                imageAvatarItems[i].material = materialGray;
                buttonAvatarItems[i].interactable = false;
            }

            if (UserLevelModel.Instance.AvatarIndex == i)
            {
                objAvatarItemSelects[i].SetActive(true);
            }else
            {
                objAvatarItemSelects[i].SetActive(false);
            }
        }

        for (int i = 0; i < imageFrameItems.Length; i++)
        {
            // Frame i is unlocked when i <= (level + 1) / 5 using integer division. Level 3 gives
            // 0, level 4 gives 1, and level 9 gives 2.
            if (i<=(UserLevelModel.Instance.level+1)/5)
            {
                imageFrameItems[i].material = null;
                buttonFrameItems[i].interactable = true;
            }
            else
            {
                imageFrameItems[i].material = materialGray;
                buttonFrameItems[i].interactable = false;
            }

            if (UserLevelModel.Instance.FrameIndex == i)
            {
                objFrameItemSelects[i].SetActive(true);
            }
            else
            {
                objFrameItemSelects[i].SetActive(false);
            }
        }
    }

    public void OnButtonAvatarTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        tapIndex = 0;
        RefreshContent();
    }

    public void OnButtonFrameTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        tapIndex = 1;
        RefreshContent();
    }

    public void OnButtonAvatarItemTaped(int index)
    {
        AudioManager.Instance.PlayEffect("button_taped");
        // The index is stored without an unlock check. Only the disabled buttons stop locked items
        // from being chosen.
        UserLevelModel.Instance.AvatarIndex = index;
        RefreshContent();
    }

    public void OnButtonFrameItemTaped(int index)
    {
        AudioManager.Instance.PlayEffect("button_taped");
        UserLevelModel.Instance.FrameIndex = index;
        RefreshContent();
    }

    public void OnButtonUseTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
    }
}
