/*
 * Keeps one instance across scene loads: the first Awake stores itself in control and survives
 * loads, and any later copy destroys its own GameObject.
 */
using UnityEngine;

public class Dontsetroy : MonoBehaviour
{

    public static Dontsetroy control;

    public void Awake()
    {
        if (control == null)
        {

            DontDestroyOnLoad(gameObject);
            control = this;

        }

        else if (control != this)
        {

            Destroy(gameObject);

        }
    }

}
