/*
 * Turns a UI element into a hold-to-fire button: the first pointer down records its pointer id and
 * sets canFire, and only a pointer up from that same id clears it, which CanFire reports to
 * whoever polls.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class FireButton : MonoBehaviour , IPointerDownHandler, IPointerUpHandler {

    private bool touched;
    private int pointerID;
    private bool canFire;

    void Awake()
    {
        touched = false;
    }

    public void OnPointerDown(PointerEventData data)
    {
        if (!touched)
        {
            touched = true;
            pointerID = data.pointerId;
            canFire = true;
        }
    }


    public void OnPointerUp(PointerEventData data)
    {
        if (data.pointerId == pointerID)
        {
            canFire = false;
            touched = false;
        }
    }


    public bool CanFire()
    {
        return canFire;
    }



}
