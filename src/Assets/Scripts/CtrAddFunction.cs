/*
 * Switches its own GameObject on or off via two public calls.
 */
using UnityEngine;

public class CtrAddFunction : MonoBehaviour {

    public void Hide() {
        gameObject.SetActive(false);
    }

    public void Show() {
        gameObject.SetActive(true);
    }
}
