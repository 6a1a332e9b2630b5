/*
 * A color tile that steps white, red, blue, black on each click and wraps after black, with panel
 * true while its index equals seikai.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class pazul : MonoBehaviour {
    public int i;
    public Image Colorpanel;
    public int seikai;
    public bool panel;
    public pazul() {}

    // Use this for initialization
    public void Start () {
    
    }
    
    // Update is called once per frame
    public void Update () {

    // Wrapping comes first, so after click takes i from 3 to 4 the tile shows white and is
    // compared as 0.
    if (i > 3)i = 0;
    if (i == seikai) panel = true;
    else panel = false;

    switch (i){
        case 0:Colorpanel.color =Color.white;break;
        case 1:Colorpanel.color =Color.red;break;
        case 2:Colorpanel.color =Color.blue;break;
        case 3:Colorpanel.color =Color.black;break;
    }
    }
    public void click () {
        i = i + 1;
    }
}
