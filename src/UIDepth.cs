/*
 * Applies one sorting order at Start, either through a Canvas that overrides sorting or on every
 * Renderer in this object and its children.
 */
using UnityEngine;

public class UIDepth : MonoBehaviour
{
    public bool IsUI = false;
    public int order = 4;
    // Use this for initialization
    void Start()
    {
        if (IsUI)
        {
            Canvas canvs = GetComponent<Canvas>();
            if (canvs == null)
            {
                // Adds a Canvas when none exists, so the order still takes effect.
                canvs = gameObject.AddComponent<Canvas>();
            }

            canvs.overrideSorting = true;
            canvs.sortingOrder = order;
        }
        else
        {
            Renderer[] renders = GetComponentsInChildren<Renderer>();

            foreach (Renderer rend in renders)
            {
                rend.sortingOrder = order;
            }
        }
    }
}
