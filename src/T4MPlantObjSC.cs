/*
 * An empty component that declares no members, so attaching it changes nothing.
 */
using UnityEngine;

public class T4MPlantObjSC : MonoBehaviour
{

}
