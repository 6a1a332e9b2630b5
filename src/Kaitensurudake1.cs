/*
 * Raises its object to height takasa and multiplies its scale by size once at Start, then rotates
 * it each frame by x, y and z degrees around its local axes, so the spin speed follows the frame
 * rate; Kesu destroys it.
 */
using UnityEngine;

[System.Serializable]
public class Kaitensurudake1 : MonoBehaviour {
    public float size;
    public float x;
    public float y;
    public float z;
    public float takasa;

    public Kaitensurudake1() {}

    public void Start () {
        var pos = gameObject.transform.position;
        pos.y = takasa;
        gameObject.transform.position = pos;
        gameObject.transform.localScale = gameObject.transform.localScale * size;
    }

    public void Update () {
        gameObject.transform.Rotate(new Vector3(x,y,z));
    }
    public void Kesu(){
        Destroy(gameObject);
    }
}
