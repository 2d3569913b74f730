/*
 * Shows a message popup that hides itself 2.3 seconds after each enable.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CtrMomentMessagePop : MonoBehaviour {
    public Text txt;

    IEnumerator Time() {
        yield return new WaitForSeconds(2.3f);

        this.gameObject.SetActive(false);
    }

    void OnEnable() {
        // Deactivating the object stops this coroutine, so every enable starts a fresh 2.3 s
        // countdown.
        StartCoroutine("Time");
    }

    public void SetText(string s) {
        txt.text = s;
    }
}
