/*
 * Moves the attached TextMesh upward at 200 units per second using smoothed frame time, and
 * destroys its object two seconds after Awake through a coroutine. SetText replaces the shown
 * string.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class CtrUpText : MonoBehaviour
{
    Transform t;
    Vector3 temp;
    TextMesh PointText;

    // Use this for initialization
    void Awake() {
        t = transform;
        PointText = t.GetComponent<TextMesh>();

        StartCoroutine(DTime());
    }
    
    // Update is called once per frame
    void Update()
    {
        temp.y = t.position.y + 200f * Time.smoothDeltaTime;
        temp.x = t.position.x;
        temp.z = t.position.z;
        t.position = (temp);
    }

    public void SetText(string s)
    {
        transform.GetComponent<TextMesh>().text = s;
    }

    IEnumerator DTime()
    {
        yield return new WaitForSeconds(2f);

        Destroy(this.t.gameObject);
    }
}
