/*
 * Fades a white Image from transparent to opaque. Start waits 0.1 seconds through Delay before the
 * first fade begins. LateUpdate raises the alpha only while lightness is -1 and sets lightness to
 * 1 when the fade is done. OnDisable resets the image to transparent, so each later enable fades
 * in again without the delay.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class CtrAppearEffect : MonoBehaviour {
    Image imag;
    float alpha = 0;
    Color color = new Color(1f, 1f, 1f, 0f);
    int lightness = 0;
    int e_index = 1;

    // Use this for initialization
    void Start () {
        imag = transform.GetComponent<Image>();

        StartCoroutine(Delay(0.1f));
    }

    void OnDisable() {
        alpha = 0f;
        color.a = alpha;
        imag.color = color;
        // Arms the next fade right away, because Start does not run again on re-enable.
        lightness = -1;
    }

    // Update is called once per frame
    void LateUpdate()
    {
        if (lightness == -1)
        {
            // At 2 per second a full fade takes about 0.5 s, which is roughly 30 frames at 60 fps.
            alpha += 2f * Time.deltaTime;

            if (alpha >= 1f) {
                alpha = 1f;
                color.a = alpha;
                imag.color = color;

                lightness = 1;

                return;
            }

            color.a = alpha;
            imag.color = color;
        }
    }

    IEnumerator Delay(float d)
    {
        yield return new WaitForSeconds(d);

        lightness = -1;
    }
}
