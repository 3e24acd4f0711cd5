/*
 * A car component whose reverse flag the level's gear button toggles.
 */
using UnityEngine;

public class CarMain : MonoBehaviour
{
    public bool reverse;
}
