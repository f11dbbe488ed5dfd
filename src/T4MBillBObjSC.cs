using UnityEngine;

public class T4MBillBObjSC : MonoBehaviour
{
    // Agacin objesini bulalim
    [HideInInspector]
    public Renderer Render;

    // Agacin transformunu yakalayalim.
    [HideInInspector]
    public Transform Transf;
}
