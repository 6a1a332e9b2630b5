/*
 * Plays a one-shot animation with sound once the PlayerPrefs value flag plus flag_number is
 * nonzero. While playing it counts timer down, and when timer falls below zero it stops the
 * animation and audio, spawns tane and removes this component. If the flag is already set at
 * Start, the object is snapped to (x, y, z) and stop2 blocks playback, or with script_destroy the
 * whole object is destroyed.
 */
using System;
using UnityEngine;

[Serializable]
public class animationPlay : MonoBehaviour
{
    public int flag_number;

    public string animation_name = "fence";

    public int ani_speed = 1;

    public float timer = 1;

    public GameObject tane;

    public bool loop;

    public bool script_destroy;

    public bool on;

    public float x;

    public float y;

    public float z;

    public bool stop2;

    private UnityEngine.Animation ani;

    private bool stop;

    public virtual void Start()
    {
        ani = (UnityEngine.Animation)GetComponent(typeof(UnityEngine.Animation));
        if (PlayerPrefs.GetInt(("flag" + flag_number)) != 0)
        {
            stop2 = true;
            transform.position = new Vector3(x, y, z);
        }
        if (script_destroy && PlayerPrefs.GetInt(("flag" + flag_number)) != 0)
            UnityEngine.GameObject.Destroy(this.gameObject);
        if (loop)
        {
            // With loop set, the clip is positioned at its full length before playing, and Update
            // repeats this once when the flag turns on.
            ani[animation_name].time = ani[animation_name].length;
            ani.Play(animation_name);
        }
    }

    public virtual void Update()
    {
        if (PlayerPrefs.GetInt(("flag" + flag_number)) != 0 && !stop2)
        {
            ani[animation_name].speed = ani_speed;
            if (loop)
            {
                ani[animation_name].time = ani[animation_name].length;
                loop = false;
            }
            ani.Play(animation_name);
            PLAY();
            // For example, with timer 1 and a deltaTime of 0.02, the countdown goes below zero on
            // the 51st frame; a timer that lands exactly on 0 stops both the countdown and the
            // check below.
            if (!(timer <= 0))
            {
                on = true;
                timer -= UnityEngine.Time.deltaTime;
            }
        }
        // This check sits outside the flag branch, so a timer that starts negative ends the
        // component on its first Update.
        if (!(timer >= 0))
        {
            ani.Stop(animation_name);
            GetComponent<UnityEngine.AudioSource>().Stop();
            UnityEngine.MonoBehaviour.Instantiate(tane, transform.position, transform.rotation);
            on = false;
            UnityEngine.GameObject.Destroy(this);
        }
    }

    /// <summary>
    /// The stop latch makes the audio start only on the first call, although Update calls PLAY
    /// every frame while the flag is set.
    /// </summary>
    public virtual void PLAY()
    {
        if (!stop)
        {
            GetComponent<UnityEngine.AudioSource>().Play();
            stop = true;
        }
    }

    public virtual void Main()
    {
    }
}
