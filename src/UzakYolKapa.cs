using UnityEngine;
using UnityEngine.UI;

public class UzakYolKapa : MonoBehaviour {
    GameController gameController;
    public float mesafeKacOlmali;//Yol arasi mesafeler

    public float [] ikiYolArasi; //mesafe miktari
    public Transform[] yolunYeri;//Yolların her biri transform acar

    public MeshRenderer [] yolMesh;


    // Use this for initialization
    void Start ()
    {
        // GameController must be on this same object, or gameController stays null.
        gameController = GetComponent<GameController>();//gamecontroller get component for controller 
    }

    // Update is called once per frame
    void Update()
    {

        Vector3 carAt = gameController.playerObj.transform.position;//aracın sonkonumunu güncelleit

        //Yol kapatma
        for (int i = 0; i < yolMesh.Length; i++)
        {
            ikiYolArasi[i] = Vector3.Distance(carAt, yolunYeri[i].position);//arac ile yol arasında mesafe

            //Yol Kapa belli bir mesafe kacinca yol kapanacak
            if (ikiYolArasi[i] > mesafeKacOlmali)
            {
                yolMesh[i].enabled = false;
                Debug.Log("Yol i:" + i + ". yol kapalı");
            }
            else
            {
                yolMesh[i].enabled = true;
                Debug.Log("Yol i:" + i + ". yol acik");
            }
        }
    }
}
