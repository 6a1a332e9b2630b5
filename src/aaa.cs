/*
 * Writes a fixed debug log line whenever a collider tagged Player enters this object's trigger;
 * the other methods are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class aaa : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
            Debug.Log("uhuhlkl;jhgfhjkl");
    }

    public virtual void Main()
    {
    }
}
