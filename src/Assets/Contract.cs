/*
 * Runs a contract-stamping sequence. Stamp plays a sound and swaps the image to a stamped sprite
 * looked up by name, then a coroutine waits 1.5 seconds, shows a success message through the touch
 * manager and deactivates the object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Contract : MonoBehaviour
{
    JungjaTouchManager aJungjaTouchManager;
    public Image Contract_Image;
    public GameObject Back;
    public List<Sprite> ItemSprite = new List<Sprite>();

    void Start() {

        aJungjaTouchManager =
            GameObject.FindGameObjectWithTag("jungja_touch")
                          .GetComponent<JungjaTouchManager>();
    }

    void OnDisable()
    {
        Back.SetActive(false);
    }

    public void Stamp()
    {
        SoundManager.GetInstance.PlaySound("taza", false);

        Contract_Image.sprite = GetSprite("saupja_c_sprite");

        // The coroutine is started by its name string, so renaming start_bonsa breaks this without
        // a compile error.
        StartCoroutine("start_bonsa");
    }

    IEnumerator start_bonsa()
    {
        yield return new WaitForSeconds(1.5f);
        
        aJungjaTouchManager.SuccessMessage("동업계약 완료!");

        // Deactivating triggers OnDisable, which also hides Back.
        gameObject.SetActive(false);
    }

    public Sprite GetSprite(string s)
    {
        // Returns the first sprite whose name matches exactly, or null when none matches.
        return ItemSprite.Find(d => (d.name == s));
    }
}
