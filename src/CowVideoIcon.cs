/*
 * Moves objCow along a smooth curve through pathNodes on a repeating timer, but only while
 * SystemNotify.isVideoReady is true.
 */
using UnityEngine;
using DG.Tweening;

public class CowVideoIcon : MonoBehaviour 
{
    public GameObject objCow;
    public Transform[] pathNodes;

    public void OnButtonCowTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
    }

    void DoMove()
    {
        if (!SystemNotify.isVideoReady) return;
        // Stops any running tween and snaps back to the first node, so a new run never overlaps an
        // unfinished one.
        objCow.transform.DOKill();
        objCow.transform.position = pathNodes[0].transform.position;
        Vector3[] pathes = new Vector3[pathNodes.Length];
        for (int j = 0; j < pathes.Length; j++)
        {
            pathes[j] = pathNodes[j].transform.position;
        }

        objCow.transform.DOPath(pathes, 30f, PathType.CatmullRom, PathMode.Full3D, 10).Play().OnComplete(delegate() { });
    }

	// Use this for initialization
	void Start () 
    {
        objCow.transform.position = pathNodes[0].transform.position;
        // The first run comes after 120 seconds and then every 360; each path takes 30 seconds.
        InvokeRepeating("DoMove",120, 360);
	}

    void OnDestroy()
    {
        CancelInvoke("DoMove");
    }
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
