/*
 * Shows the action button and panel while this object's trigger overlaps a collider tagged action,
 * and remembers that collider's GameObject. Leaving the trigger hides them. The button handlers
 * action and actioncancel hide them too, and action first sends an action message to the
 * remembered object.
 */
using System;
using UI = UnityEngine.UI;
using UnityEngine;

[Serializable]
public class c : MonoBehaviour
{
    public UnityEngine.UI.Button actionbutton;

    public UnityEngine.UI.Image actionpanel;

    private GameObject actionObj;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerStay(Collider col)
    {
        if (col.tag == "action")
        {
            actionbutton.enabled = true;
            actionpanel.enabled = true;
            // actionObj keeps the last overlapping object after exit, and is only replaced when
            // another tagged object is overlapped.
            actionObj = col.gameObject;
        }
    }

    public virtual void OnTriggerExit(Collider col)
    {
        if (col.tag == "action")
        {
            actionbutton.enabled = false;
            actionpanel.enabled = false;
        }
    }

    public virtual void action()
    {
        // DontRequireReceiver keeps the send from logging an error when the object has no action
        // method.
        actionObj.SendMessage("action", SendMessageOptions.DontRequireReceiver);
        actionbutton.enabled = false;
        actionpanel.enabled = false;
    }

    public virtual void actioncancel()
    {
        actionbutton.enabled = false;
        actionpanel.enabled = false;
    }

    public virtual void Main()
    {
    }
}
