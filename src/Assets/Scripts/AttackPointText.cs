/*
 * Fades the attached text mesh from opaque to transparent over about one second, then destroys its
 * object 1.5 seconds after Awake. SetText replaces the displayed string at any time before then.
 */
using UnityEngine;
using DG.Tweening;

public class AttackPointText : MonoBehaviour {

    Transform t;
    private tk2dTextMesh aTxtMoneyPoint;

    float p = 0f;

    float alpha = 1f;
    Color color = new Color(1f, 1f, 1f, 1f);

    void Awake() {
        t = transform;
        aTxtMoneyPoint = t.gameObject.GetComponent<tk2dTextMesh>();

        Destroy(this.transform.gameObject, 1.5f);
    }

    void LateUpdate() {
        alpha -= 1f * Time.deltaTime;

        if (alpha < 0f) {
            alpha = 0f;
            return;
        }

        color.a = alpha;
        aTxtMoneyPoint.color = color;
    }

    public void SetText(string s) {
        aTxtMoneyPoint.text = s;
    }
}
