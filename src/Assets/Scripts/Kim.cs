/*
 * Switches the character between its normal child "obj" and the "dance_obj" child, and plays named
 * animation clips on obj's animator. The children are looked up in Start, so these calls need
 * Start to have run.
 */
using UnityEngine;

public class Kim : MonoBehaviour
{
    GameObject kim;
    GameObject kim_dance;

    tk2dSpriteAnimator animator;

    void Start()
    {
        kim = transform.FindChild("obj").gameObject;
        animator = transform.FindChild("obj").GetComponent<tk2dSpriteAnimator>();
        kim_dance = transform.FindChild("dance_obj").gameObject;
    }

    public void StartDance()
    {
        kim.SetActive(false);
        kim_dance.SetActive(true);
    }

    public void StopDance()
    {
        kim.SetActive(true);
        kim_dance.SetActive(false);
    }

    public void ChangeCloth(string s)
    {
        animator.Play(s);
    }
}
