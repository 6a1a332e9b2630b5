/*
 * On receiving an action call, spawns destroy_effect at this object's position and rotation and
 * then destroys its own GameObject.
 */
using System;
using UnityEngine;

[Serializable]
public class actiontest : MonoBehaviour
{
    public GameObject destroy_effect;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void action()
    {
        UnityEngine.MonoBehaviour.Instantiate(destroy_effect, transform.position, transform.rotation);
        UnityEngine.GameObject.Destroy(this.gameObject);
    }

    public virtual void Main()
    {
    }
}
