/*
 * Uppercases this object's Text once at Start; later text changes are not uppercased.
 */
using UnityEngine;

public class ToUpper : MonoBehaviour
{
    private void Start()
    {
        UnityEngine.UI.Text text = gameObject.GetComponent<UnityEngine.UI.Text>();
        text.text = text.text.ToUpper();
    }

    private void Update()
    {

    }
}
