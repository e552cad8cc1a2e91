/*
 * On Awake, sets the inspector-chosen uniform scale and applies drag to an attached Rigidbody if
 * there is one.
 */
using UnityEngine;


public class ModelEditor : MonoBehaviour {


    [Header("大小： ")]
    public float curScale;

    [Header("重力： ")]
    public float curDrag;

    void Awake() {
        transform.localScale = new Vector3(curScale, curScale, curScale);
        Rigidbody rg = gameObject.GetComponent<Rigidbody>();
        if (rg) {
            rg.drag = curDrag;
        }
    }
}
