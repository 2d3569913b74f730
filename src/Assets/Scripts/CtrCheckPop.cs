/*
 * Sets the text of the assigned UI Text field.
 */
using UnityEngine;
using UnityEngine.UI;

public class CtrCheckPop : MonoBehaviour {
    public Text txt;

    public void SetText(string s) {
        txt.text = s;
    }
}
