/*
 * Forwards Unity trigger enter, stay and exit events to delegates that other code assigns, passing
 * this GameObject and the other collider, and keeps isTriggerOn set while a contact is reported.
 */
using UnityEngine;

public class TriggerListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go, Collider other);

    public VoidDelegate onEnter;
    public VoidDelegate onStay;
    public VoidDelegate onExit;

    public bool isTriggerOn = false;

    /// <summary>
    /// Reuses an existing listener or adds one, so repeated calls on the same object share one set
    /// of delegates.
    /// </summary>
    public static TriggerListener Get(GameObject go)
    {
        TriggerListener listener = go.GetComponent<TriggerListener>();

        if (listener == null)
        {
            listener = go.AddComponent<TriggerListener>();
        }

        return listener;
    }

    private void Update()
    {

    }

    public void OnTriggerEnter(Collider other)
    {
        isTriggerOn = true;
        if (onEnter != null)
        {
            onEnter(gameObject, other);
        }
    }

    public void OnTriggerStay(Collider other)
    {
        isTriggerOn = true;
        if (onStay != null)
        {
            onStay(gameObject, other);
        }
    }

    public void OnTriggerExit(Collider other)
    {
        isTriggerOn = false;
        if (onExit != null)
        {
            onExit(gameObject, other);
        }
    }
}
