using UnityEngine;
using DG.Tweening;

public class Sequences : MonoBehaviour {

	public Transform target;

	void Start () {

		// Create a Sequence
		Sequence mySequence = DOTween.Sequence();
		// Add a movement tween at the beginning
		mySequence.Append(target.DOMoveY(2, 1));
		// Add a rotation tween running together with the previous one
		mySequence.Join(target.DORotate(new Vector3(0,135,0), 1));
		// Add a movement tween as soon as the previous one is finished
		mySequence.Append(target.DOScaleY(.2f, 1));
		// Insert a relative movement tween at the start, lasting the whole Sequence
		mySequence.Insert(0, target.DOMoveX(4, mySequence.Duration(true))
		                  .SetRelative());
		// Loop the entire sequence
		mySequence.SetLoops(4, LoopType.Yoyo);
	}

}
