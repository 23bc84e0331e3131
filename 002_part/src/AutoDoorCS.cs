using UnityEngine;

[System.Serializable]
public partial class AutoDoor : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject==Player)
        {
            // CrossFade blends from the current pose, so reversing mid-swing stays smooth.
            animation.CrossFade("AutoDoor");
        }
    }
    void OnTriggerExit(Collider other)
    {
        if(other.gameObject==Player)
        {
            animation.CrossFade("AutoDoorClose");
        }
    }
}
