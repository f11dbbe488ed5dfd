// Stand-in for the car-controller asset's on-screen pedal and steering button: input is 1 while a
// finger is down on it and 0 after it is lifted.
using UnityEngine;
using UnityEngine.EventSystems;

public class RCCUIController : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public float input;

    public void OnPointerDown(PointerEventData eventData) => input = 1f;

    public void OnPointerUp(PointerEventData eventData) => input = 0f;
}
