/*
 * Keeps one AndroidManager for the game, found in the scene or made on first use, and through it
 * starts a purchase by product id and opens a share sheet with a fixed store-page text.
 */
using UnityEngine;

// 안드로이드 연결 (구글 플레이 결제, 공유하기)
public class AndroidManager : MonoBehaviour
{
    const string SHARE_TEXT = "https://play.google.com/store/apps/details?id=com.jallanix.franchise";

    static AndroidManager instance;

    public static AndroidManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType(typeof(AndroidManager)) as AndroidManager;
            }

            // Only when the scene holds none, a new object named AndroidManager is made to carry
            // it, so Instance never returns null.
            if (instance == null)
            {
                GameObject aAndroidManagerObj = new GameObject("AndroidManager");
                instance = aAndroidManagerObj.AddComponent(typeof(AndroidManager)) as AndroidManager;
            }
            return instance;
        }
    }

    public void Buy(string productId)
    {
        if (!PlayBilling.BillingClient.Purchase(productId))
        {
            Debug.Log("purchase not completed: " + productId);
        }
    }

    public void OnShare()
    {
        Sharing.ShareSheet.Share(SHARE_TEXT);
    }
}
