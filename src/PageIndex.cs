/*
 * Links a row of toggles to a ScrollPage: a tap moves to the page at that toggle's position, and
 * each page change turns the matching toggle on and the others off.
 */
using UnityEngine;
using UnityEngine.UI;

public class PageIndex : MonoBehaviour 
{
    public ScrollPage scrollPage;   // 索引到的页面
    public Toggle[] toggles;
	// Use this for initialization

    public void UserTapedToggle()
    {
        // 判断点击了那个toggle
        for (int i = 0; i < toggles.Length; i++)
        {
            // If several toggles are on, each one triggers a move, and the highest index is
            // applied last.
            if (toggles[i].isOn && scrollPage != null)
            {
                scrollPage.MoveToPage(i);
            }
        }
    }

    public void RefreshContent()
    {
        for (int i = 0; i < toggles.Length; i++)
        {
            if (scrollPage != null)
            {
                if (i == scrollPage.index)
                {
                    toggles[i].isOn = true;
                }
                else
                {
                    toggles[i].isOn = false;
                }
            }
        }
    }

	void Start () 
    {
        if (scrollPage != null)
        {
            // The handler is added here and removed in OnDestroy, so a destroyed indicator stops
            // receiving page changes.
            scrollPage.indexChangedAction += RefreshContent;
        }
        RefreshContent();
	}

    void OnDestroy()
    {
        if (scrollPage != null)
        {
            scrollPage.indexChangedAction -= RefreshContent;
        }
    }
	
	// Update is called once per frame
	void Update () 
    {
        if (Input.GetMouseButtonUp(0))
        {
            Vector3 mousePoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Vector2 posLocal = (Vector2)transform.InverseTransformPoint(mousePoint);
            // A mouse release inside a local rectangle 126 wide and 32 tall, centred on the
            // object, reruns the toggle check; a local point of (50, 10) counts, (70, 0) does not.
            if (posLocal.x > -63 && posLocal.x < 63 && posLocal.y > -16 && posLocal.y < 16)
            {
                UserTapedToggle();
            }
        }
	}
}
