/*
 * Floating TextMesh label that rises 250 units per second and destroys itself one second after
 * Awake, while SetText fills its child "txt".
 */
using UnityEngine;

public class UpText : MonoBehaviour {
	
	private Transform t;
	private TextMesh aTxtMoneyPoint;
	private float p;

	void Awake() {
		t = this.transform;

		aTxtMoneyPoint = transform.FindChild("txt").gameObject.GetComponent<TextMesh>();
		Destroy(transform.gameObject,1.0f);
	}

	void LateUpdate() {
		t.Translate(Vector3.up*250*Time.deltaTime*1);
	}

	public void SetText(string s) {
		aTxtMoneyPoint.text = s;
	}
}
