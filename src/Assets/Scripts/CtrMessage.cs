/*
 * Writes a string to the TextMesh on the child named "txt".
 */
using UnityEngine;

public class CtrMessage : MonoBehaviour {
    private TextMesh txt;

	// Use this for initialization
	void Start () {
	
	}

    public void SetText(string s) {
        // Looks up the child on every call, so SetText works even before Start runs.
        txt = transform.FindChild("txt").GetComponent<TextMesh>();
        txt.text = s;
    }
}
