/*
 * One dial of a combination: Click raises number1, Update wraps it from 10 back to 1 and shows it
 * in bangou, and kaizyo is true while number1 equals number2.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class lock_num : MonoBehaviour {
    public int number1;
    public int number2;
    public  bool kaizyo;
    public Text bangou;
    public lock_num () {
        number1 = 1;
    }

    // Use this for initialization
    public void Start () {
    
    }
    
    // Update is called once per frame
    public void Update () {
    // The match is tested before the wrap, so a value of 10 is compared for one frame before it
    // becomes 1.
    if (number1 == number2)kaizyo = true;
    else kaizyo = false;

    if (number1 > 9)
        number1 = 1;
    else bangou.text=""+number1;
    }
    public void Click () {
        number1 = number1 + 1;
    }
}
