/*
 * Shows Back on enable and sets the assigned Text field's message.
 */
using UnityEngine;
using UnityEngine.UI;

public class CtrVoicePop : MonoBehaviour {
    public GameObject Back;
    public Text txt;

    // Use this for initialization
    void OnEnable () {
        Back.SetActive(true);
    }

    /// <summary>
    /// Back is left active when this popup is disabled.
    /// </summary>
    void OnDisable() {
    }

    public void SetText(string s) {
        txt.text = s;
    }
}
