using UnityEngine;

public class CtrMoney : MonoBehaviour {
    // Use this for initialization
    void Start () {
        Destroy(this.gameObject, 2.5f);
    }
}
