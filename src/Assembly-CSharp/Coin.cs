/*
 * Removes each coin's whole game object 1.5 seconds after Start runs.
 */
using UnityEngine;

public class Coin : MonoBehaviour {

	
	void Start () {
		Destroy (gameObject, 1.5f);
	}
}
