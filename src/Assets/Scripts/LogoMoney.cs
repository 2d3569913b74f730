/*
 * Destroys its own GameObject three seconds after it starts.
 */
using UnityEngine;

public class LogoMoney : MonoBehaviour 
{
	void Start()
	{
		Destroy(this.gameObject,3);
	}
}
