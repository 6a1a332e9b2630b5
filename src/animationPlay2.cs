/*
 * Runs an animation back and forth. A Player entering the trigger, or a call to On, starts a run
 * if none is active, and the audio starts on the run's first frame. After one clip length, tane is
 * spawned, animation and audio stop, and the direction flips for the next run.
 */
using System;
using UnityEngine;

[Serializable]
public class animationPlay2 : MonoBehaviour
{
    public string animation_name;

    public int ani_speed = 1;

    public float timer = 1;

    public GameObject tane;

    public bool saisei;

    private bool on;

    private UnityEngine.Animation ani;

    public virtual void Start()
    {
        ani = (UnityEngine.Animation)GetComponent(typeof(UnityEngine.Animation));
        // Overwrites the inspector timer, so each run lasts one clip length at speed 1 or -1.
        timer = ani[animation_name].length;
    }

    public virtual void Update()
    {
        if (saisei)
        {
            ani[animation_name].speed = ani_speed;
            ani.Play(animation_name);
            timer -= UnityEngine.Time.deltaTime;
            // on is set only by the two starters, so PLAY runs once per run rather than every
            // frame.
            if (on)
            {
                PLAY();
                on = false;
            }
        }
        if (!(timer >= 0))
        {
            UnityEngine.MonoBehaviour.Instantiate(tane, transform.position, transform.rotation);
            saisei = false;
            ani.Stop(animation_name);
            GetComponent<UnityEngine.AudioSource>().Stop();
            timer = ani[animation_name].length;
            // After a forward run the clip is placed at its end with speed -1, so the next run
            // plays backward; after a reverse run the speed returns to 1.
            if (ani_speed >= 0)
            {
                ani[animation_name].time = ani[animation_name].length;
                ani_speed = -1;
            }
            else
                ani_speed = 1;
        }
    }

    public virtual void OnTriggerEnter(Collider player)
    {
        if (player.tag == "Player" && !saisei)
        {
            saisei = true;
            on = true;
        }
    }

    public virtual void On()
    {
        if (!saisei)
        {
            saisei = true;
            on = true;
        }
    }

    public virtual void PLAY()
    {
        GetComponent<UnityEngine.AudioSource>().Play();
    }

    public virtual void Main()
    {
    }
}
