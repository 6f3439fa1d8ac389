/*
 * This component turns the "drive" control off and the "rear" control on when clicked. OnClick
 * forwards to OnClicked, which swaps both the texture and the collider of each control.
 */
using UnityEngine;

public class CarExternal5 : MonoBehaviour
{
    private UITexture drive;
    private BoxCollider butonDrive;

    private UITexture rear;
    private BoxCollider butonRear;


    // Use this for initialization
    void Start()
    {
   
    }

    /// <summary>
    /// Each object is looked up by name twice, once per component. GameObject.Find returns null
    /// when no active object has that name, so the GetComponent call throws if either object is
    /// missing or inactive.
    /// </summary>
    void Awake()
    {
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
        // The collider is disabled along with the texture so the hidden drive control can no
        // longer be hit by clicks.
        drive.enabled = false;
        butonDrive.enabled = false;

        rear.enabled = true;
        butonRear.enabled = true;
    }

    void OnClick()
    {
        OnClicked();
    }
}
