/*
 * Scores drifting for one wheel: each frame the WheelCollider's sideways slip is checked, and
 * while it is large the text object "DriftScore" shows a running point total, hidden otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class DirftHesapla : MonoBehaviour {


    private WheelCollider wheel_col;
    public float startSlipValue = 1.0f;

    private Text driftText;
    private float driftPuan = 0;


    void Awake()
    {
        wheel_col = GetComponent<WheelCollider>();

        driftText = GameObject.Find("DriftScore").GetComponent<Text>();
        driftText.enabled = false;
    }

    void Update()
    {
        WheelHit wheelhit;
        wheel_col.GetGroundHit(out wheelhit);


        float slip = Mathf.Abs(wheelhit.sidewaysSlip);
        

        if (slip > startSlipValue)
        {
            // One point per frame, so a one-second slide at 60 fps adds 60; the total is never
            // reset.
            driftPuan += 1f;

            driftText.enabled = true;
            driftText.text = "" + driftPuan;

        }

        else
        {
            driftText.enabled = false;
        }
    }



}
