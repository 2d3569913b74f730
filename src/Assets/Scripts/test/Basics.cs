using UnityEngine;
using DG.Tweening;

public class Basics : MonoBehaviour {

	public Transform cubeA; // Cube that will use DOMove()
	public Transform cubeB; // Cube that will use DOTween.To()

	// Use this for initialization
	void Start () {

		// Initialize DOTween (needs to be done only once).
		DOTween.Init(false, true, LogBehaviour.ErrorsOnly);

		// ------ SIMPLE TWEENING SYNTAX ------

		// Create a Tween on a DOTween shortcut.
		// Takes advantage of TweenSettingsExtensions.SetRelative and TweenSettingsExtensions.SetLoops,
		// which return the same Tween instance
		cubeA.DOMove(new Vector3(-2,2,0), 1f)
			.SetRelative()
			.SetLoops(-1, LoopType.Yoyo);

		// ------ STANDARD TWEENING SYNTAX ------

		// DOTween.To lets you tween anything by passing two actions.
		DOTween.To(()=> cubeB.position, x=> cubeB.position = x, new Vector3(-2,2,0), 1)
			.SetRelative()
			.SetLoops(-1, LoopType.Yoyo);
	}

}
