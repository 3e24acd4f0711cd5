using UnityEngine;
using System;

[Serializable]
public class Gears : MonoBehaviour
{
    public Texture2D FGear;                     //Forward GearImage
    public Texture2D RGear;                     //Reverse Gear Image
    public GUIStyle GearStyle;                  //GUI style of image
    public CarMain Car;                         //Car script


    // Use this for initialization
    public virtual void  Start ()
    {
        if (!Car.reverse)
            GearStyle.normal.background = FGear;
    }

    // Update is called once per frame
    public virtual void  Update ()
    {
    }

    public virtual void  OnGUI ()
    {
        GUI.matrix =  Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 480.0f, Screen.height / 320.0f, 1));


        if (GUI.Button(new Rect(425, 70, 40, 90), string.Empty, GearStyle))
        {
            if (!Car.reverse)
            {
                Car.reverse = true;
                GearStyle.normal.background = RGear;
            }
            else
            {
                Car.reverse = false;
                GearStyle.normal.background = FGear;
            }
        }
    }
}
