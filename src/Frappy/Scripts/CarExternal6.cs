/*
 * This is the mirror of CarExternal5: a click turns the "drive" texture and collider back on and
 * turns off the "rear" ones. It uses the same by-name lookups done in Awake.
 */
using UnityEngine;

public class CarExternal6 : MonoBehaviour
{
    private UITexture drive;
    private BoxCollider butonDrive;

    private UITexture rear;
    private BoxCollider butonRear;

    // Use this for initialization
    void Start()
    {
   
    }

    void Awake()
    {
         // Both objects must exist and be active when Awake runs, or Find returns null and
         // GetComponent throws.
         drive = GameObject.Find("drive").GetComponent<UITexture>();
         butonDrive = GameObject.Find("drive").GetComponent<BoxCollider>();

         rear = GameObject.Find("rear").GetComponent<UITexture>();
         butonRear = GameObject.Find("rear").GetComponent<BoxCollider>();
    }
    // Update is called once per frame
    void Update()
    {
     
    }

    void OnClicked()
    {
        // This is the reverse of CarExternal5.OnClicked, so clicking the two in turn toggles which
        // control is visible and clickable.
        drive.enabled = true;
        butonDrive.enabled = true;

        rear.enabled = false;
        butonRear.enabled = false;
    }

    void OnClick()
    {
        OnClicked();
    }


}
