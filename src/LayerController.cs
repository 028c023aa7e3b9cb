/*
 * On Start, gives this object's Renderers and those of its active children the configured sorting
 * layer and order, so they draw as one group.
 */
using UnityEngine;

public class LayerController : MonoBehaviour
{
    public string sortingLayerName;
    public int sortingOrder;

    void Start () {

        Renderer[] renderers = GetComponentsInChildren<Renderer>();
        for (int i = 0; i < renderers.Length; i++)
        {
            renderers[i].sortingLayerName = sortingLayerName;
            renderers[i].sortingOrder = sortingOrder;
        }
	}

	void Update () {
	
	}
}
