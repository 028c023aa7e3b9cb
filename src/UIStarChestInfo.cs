/*
 * Info panel that only runs the base entry logic; textContent is not set here.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIStarChestInfo : UIBasePanel
{
    public Text textContent;

    public override void OnEnter()
    {
        base.OnEnter();
    }

    private void Start()
    {

    }

    private void Update()
    {

    }
}
