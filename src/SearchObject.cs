/*
 * Relays trigger contacts from colliders with the configured tag to messageTarget. The method
 * named in message is called on every physics step while the collider stays inside, and the one
 * named in message2 is called once when it leaves, each with the colliding GameObject.
 */
using System;
using UnityEngine;

[Serializable]
public class SearchObject : MonoBehaviour
{
    public string searchTag;

    public GameObject messageTarget;

    public string message;

    public string message2;

    public virtual void OnTriggerStay(Collider col)
    {
        if (col.tag == searchTag)
            messageTarget.SendMessage(message, col.gameObject);
    }

    public virtual void OnTriggerExit(Collider col)
    {
        if (col.tag == searchTag)
            messageTarget.SendMessage(message2, col.gameObject);
    }

    public virtual void Main()
    {
    }
}
