/*
 * Drives an exit popup. Enabling the popup shows the Back object and disabling it hides Back
 * again. The no button plays a click sound, asks the GameManager found by tag to hide its banner,
 * and closes the popup. Each link method plays the same sound and opens a store page through the
 * platform.
 */
using UnityEngine;

public class CtrExit : MonoBehaviour {
    private GameManager aGameManager;

    public GameObject Back;

	// Use this for initialization
	void Awake () {
        // Needs an object tagged "gamemanager" with a GameManager component, or the lookup throws.
        aGameManager = GameObject.FindGameObjectWithTag("gamemanager").GetComponent<GameManager>();
	}

    void OnEnable() {
        Back.SetActive(true);
    }

    void OnDisable() {
        // Back may already be destroyed during teardown, and Unity's null check catches that case.
        if (Back != null) {
            Back.SetActive(false);
        }
    }

    public void no() {
        SoundManager.GetInstance.PlaySound("taza", false);

        aGameManager.HideBanner();

        gameObject.SetActive(false);
    }

    public void link01() {
        SoundManager.GetInstance.PlaySound("taza", false);

        Application.OpenURL("https://play.google.com/store/apps/developer?id=SampleStudio");
    }

    public void link02() {
        SoundManager.GetInstance.PlaySound("taza", false);

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.iamgod2");
    }

    public void link03() {
        SoundManager.GetInstance.PlaySound("taza", false);

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.boxerraise");
    }

    public void link04() {
        SoundManager.GetInstance.PlaySound("taza", false);

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.mutant");
    }

    public void link05() {
        SoundManager.GetInstance.PlaySound("taza", false);

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.prettygirl");
    }
}
