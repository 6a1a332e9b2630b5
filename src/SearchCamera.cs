/*
 * When a collider with the configured tag enters this trigger, the assigned camera is switched on
 * and the player object looked up at start is sent a Camerachange message carrying cam_trans. On
 * exit, only the camera is switched off.
 */
using System;
using UnityEngine;

[Serializable]
public class SearchCamera : MonoBehaviour
{
    public string searchTag;

    public Camera TargetCamera;

    public GameObject TargetPlayer;

    public Transform cam_trans;

    public string message;

    public string message2;

    public virtual void Start()
    {
        // The player is looked up by exact object name once, and every later trigger entry reuses
        // that reference.
        TargetPlayer = GameObject.Find("Mr.Max_kun");
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        if (col.tag == searchTag)
        {
            TargetCamera.enabled = true;
            TargetPlayer.SendMessage("Camerachange",cam_trans);
        }
    }

    public virtual void OnTriggerExit(Collider col)
    {
        if (col.tag == searchTag)
            TargetCamera.enabled = false;
    }

    public virtual void Main()
    {
    }
}
