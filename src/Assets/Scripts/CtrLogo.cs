/*
 * Runs the title screen. Awake starts the ad-tracking plugin and loads a bottom banner, and Start
 * sets the encryption keys, opens a plugin session, activates Play Games, starts dropping money
 * prefabs and signs in. After sign-in, one touch hides the banner, loads saved data through
 * GameVar.Load and fades to GameScene. Meanwhile LateUpdate pulses the status text, and pausing or
 * resuming ends or restarts the plugin session.
 */
using UnityEngine;
using System.Collections;

using GoogleMobileAds;
using GoogleMobileAds.Api;
using GooglePlayGames;

public class CtrLogo : MonoBehaviour {
    private int lightness;
    float alpha = 1f;
    Color color = new Color(0f, 0f, 0f, 1f);

    BannerView bannerView;
    private bool ADMOB_SHOW = false;

    public Transform don_pos_t;
    Vector3 don_pos_vec;
    public GameObject Don;

    bool LOGIN_PROCESS = false;

    public TextMesh txt;

    // Use this for initialization
    void Awake () {
        IgaworksUnityAOS.IgaworksUnityPluginAOS.InitPlugin();
        IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.startApplication();

        IgaworksUnityAOS.IgaworksUnityPluginAOS.Adpopcorn.setClientRewardEventListener();
        IgaworksUnityAOS.IgaworksUnityPluginAOS.Adpopcorn.setAdpopcornOfferwallEventListener();

        bannerView = new BannerView("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", AdSize.Banner, AdPosition.Bottom);
        AdRequest.Builder builder = new AdRequest.Builder();
        AdRequest request = builder.Build();
        bannerView.LoadAd(request);

        // Today's date as a yyyyMMdd integer is compared with a fixed cutoff. The banner is shown
        // only after that day; otherwise it stays loaded but hidden.
        if (int.Parse(System.DateTime.Now.ToString("yyyyMMdd")) > 20190108) {
            bannerView.Show();
        } else {
            bannerView.Hide();
        }
    }

    void Start() {
        SetEncryptedKey();
        Input.multiTouchEnabled = false;

        IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.startSession();

        IgaworksUnityAOS.IgaworksUnityPluginAOS.Adpopcorn.getClientPendingRewardItems();

        PlayGamesPlatform.Activate();

        // -1 makes LateUpdate begin by fading the text out. The value flips between -1 and 1
        // whenever alpha reaches 0 or 1, so one pulse takes about two seconds.
        lightness = -1;

        if (!IsInvoking("drop_money")) {
            // First drop after 1 second, then one every 0.2 seconds, which is five per second.
            InvokeRepeating("drop_money", 1f, 0.2f);
        }

        txt.text = "로그인 중입니다..";

        login();
    }

    void login() {
        if (!Social.localUser.authenticated) {
            // Success and failure set the same state and text, so a failed sign-in still lets the
            // player start.
            Social.localUser.Authenticate((bool success) => {
                if (success) {
                    LOGIN_PROCESS = true;
                    txt.text = "시작하려면 터치하세요!";
                }
                else {
                    LOGIN_PROCESS = true;
                    txt.text = "시작하려면 터치하세요!";
                }
            });
        } else {
            LOGIN_PROCESS = true;
            txt.text = "시작하려면 터치하세요!";
        }
        
    }

    void drop_money() {
        // X is random within 800 units either side of the anchor; y follows the anchor and z is
        // fixed.
        don_pos_vec.x = don_pos_t.position.x + UnityEngine.Random.Range(-800f, 800f);
        don_pos_vec.y = don_pos_t.position.y;
        don_pos_vec.z = -811f;
        Instantiate(Don, don_pos_vec, Don.transform.rotation);
    }

    public void touch() {
        // LOGIN_PROCESS is true only once login has answered. Clearing it here makes touch act
        // once, so repeated taps cannot start the load twice.
        if (!LOGIN_PROCESS) {
            return;
        }
        LOGIN_PROCESS = false;

        bannerView.Hide();

        StartCoroutine(LoadRoutine());
    }

    IEnumerator LoadRoutine() {
        SetEncryptedKey();
        yield return StartCoroutine(Load());

        // Waits one more frame after the load before the half-second fade to black starts.
        yield return null;

        AutoFade.LoadLevel("GameScene", 0.5f, 0f, Color.black);
    }

    IEnumerator Load() {
        GameVar.Load();
        yield return null;
    }

    void SetEncryptedKey() {
        EncryptedPlayerPrefs.keys = new string[5];
        EncryptedPlayerPrefs.keys[0] = "PLACEHO0";
        EncryptedPlayerPrefs.keys[1] = "PLACEHO1";
        EncryptedPlayerPrefs.keys[2] = "PLACEHO2";
        EncryptedPlayerPrefs.keys[3] = "PLACEHO3";
        EncryptedPlayerPrefs.keys[4] = "PLACEHO4";
    }

    void OnApplicationPause(bool pauseStatus) {
        if (pauseStatus) {
            Debug.Log("go to Background");

            IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.endSession();
        } else {
            Debug.Log("go to Foreground");

            IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.startSession();
        }
    }

    void OnDestroy() {
        bannerView.Destroy();
    }

    void LateUpdate() {
        if (lightness == -1) {
            alpha -= 1f * Time.deltaTime;

            // On reaching 0, the direction switches and the frame returns before writing the
            // colour, so the text keeps its last alpha above zero.
            if (alpha < 0f) {
                alpha = 0f;
                lightness = 1;
                return;
            }

            color.a = alpha;
            txt.color = color;
        } else if (lightness == 1) {
            alpha += 1f * Time.deltaTime;

            // Clamps to fully opaque and switches back to fading out; this branch still writes the
            // clamped alpha in the same frame.
            if (alpha > 1f) {
                alpha = 1f;
                lightness = -1;
            }

            color.a = alpha;
            txt.color = color;
        }
    }
}
