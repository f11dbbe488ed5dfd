using UnityEngine;

/// <summary>
/// Removes the object it is on half a second after it spawns.
/// </summary>
public class DestroyGameobject : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        Destroy(gameObject, 0.5f);
    }
}
