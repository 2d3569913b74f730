using UnityEngine;
using System.Collections;

using UnityEngine.SceneManagement;
using System;

using GoogleMobileAds;
using GoogleMobileAds.Api;

public class GameManager : MonoBehaviour {
    JungjaTouchManager aJungjaTouchManager;

    public GameObject ExitPop;

    BannerView bannerView;

    /// <summary>
    /// 던전 몬스터 찾기 이벤트
    /// </summary>
    public DungeonGameFindEnemyEvent aDungeonGameFindEnemyEvent;

    /// <summary>
    /// 던전 게임(몬스터) 종료 이벤트
    /// </summary>
    public DungeonGameEndEvent aDungeonGameEndEvent;

    /// <summary>
    /// 던전 공격 시작하기 연결 이벤트
    /// </summary>
    public DungeonStartAttackEvent aDungeonStartAttackEvent;

    /// <summary>
    /// 자동 클릭 연결 이벤트
    /// </summary>
    public AutoTouchEvent aAutoTouchEvent;

    /// <summary>
    /// 자동 클릭 종료 이벤트
    /// </summary>
    public AutoTouchEndEvent aAutoTouchEndEvent;

    /// <summary>
    /// 펫 업
    /// </summary>
    public PetUpEvent aPetUpEvent;

    public delegate void DungeonGameFindEnemyEvent();
    public delegate void DungeonGameEndEvent();
    public delegate void DungeonStartAttackEvent();
    public delegate void AutoTouchEvent();
    public delegate void AutoTouchEndEvent();
    public delegate void PetUpEvent();

    private static GameManager instance;

    /// <summary>
    /// 카운팅 UI
    /// </summary>
    public GameObject CountingUIPrefab;
    

    /// <summary>
    /// 인스턴스 항목
    /// </summary>
    public static GameManager GetInstance {
        get {
            if (instance == null) {
                instance = FindObjectOfType(typeof(GameManager)) as GameManager;
            }

            if (instance == null) {
                GameObject aGameManagerObj = new GameObject("GameManager");
                instance = aGameManagerObj.AddComponent(typeof(GameManager)) as GameManager;
            }
            return instance;
        }
    }
    
    void Awake() {
        IgaworksUnityAOS.IgaworksUnityPluginAOS.InitPlugin();
        IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.startApplication();

        IgaworksUnityAOS.IgaworksUnityPluginAOS.Adpopcorn.setClientRewardEventListener();
        IgaworksUnityAOS.IgaworksUnityPluginAOS.Adpopcorn.setAdpopcornOfferwallEventListener();
    }


    /// <summary>
    /// Start는 첫 프레임이 실행되기 전에 호출됩니다.
    /// </summary>
    void Start() {
        aJungjaTouchManager = GameObject.FindGameObjectWithTag("jungja_touch").GetComponent<JungjaTouchManager>();

        IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.startSession();

        Init();
    }


	public void Init(){
        TnkAd.Plugin.Instance.initInstance();
        TnkAd.Plugin.Instance.setUserName(SystemInfo.deviceUniqueIdentifier);
        

        bannerView = new BannerView("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", AdSize.Banner, AdPosition.Bottom);
        AdRequest.Builder builder = new AdRequest.Builder();
        AdRequest request = builder.Build();
        bannerView.LoadAd(request);
        bannerView.Hide();
	}


    /// <summary>
    /// LateUpdate는 모든 Update 함수가 호출된 후에 매 프레임마다 호출됩니다.
    /// </summary>
    void LateUpdate() {
        if (Input.GetKey(KeyCode.Escape)) {
            if (int.Parse(System.DateTime.Now.ToString("yyyyMMdd")) > 20190108) {
                bannerView.Show();
            } else {
                bannerView.Hide();
            }

            ExitPop.SetActive(true);
        }
    }

    public void HideBanner() {
        bannerView.Hide();
    }

    public void Exit() {
        SoundManager.GetInstance.PlaySound("taza", false);

    	StartCoroutine (ExitRoutine ());
    }
	
    IEnumerator ExitRoutine(){
        yield return StartCoroutine (SaveRoutine ());

        Application.Quit ();
    }

    IEnumerator SaveRoutine() {
        GameVar.Save();

        IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.endSession();

        PlayerPrefs.SetString("end_time", System.DateTime.Now.ToString("MM/dd/yyyy h:mm:ss tt"));

        yield return null;
    }

    public void Pause() {
        Time.timeScale = 0f;
    }

    public void UnPause() {
        Time.timeScale = 1f;
    }

    void OnApplicationPause(bool pauseStatus) {
        if (pauseStatus) {
            GameVar.Save();

            IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.endSession();
        } else {
            IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.startSession();
        }
    }

    void OnApplicationFocus() {

    }

    void OnApplicationQuit() {

    }

    /// <summary>
    /// 던전 몬스터 찾기 함수
    /// </summary>
    public void DungeonGameFindEnemy() {
        OnDungeonGameFindEnemyEvent();
    }

    /// <summary>
    /// 던전 몬스터 찾기 이벤트
    /// </summary>
    internal void OnDungeonGameFindEnemyEvent() {
        if (aDungeonGameFindEnemyEvent != null) {
            aDungeonGameFindEnemyEvent();
        }
    }

    /// <summary>
    ///  던전 몬스터 찾기 종료 함수
    /// </summary>
    public void DungeonGameEndEnemy() {
        OnDungeonGameEndEvent();
    }

    /// <summary>
    /// 던전 몬스터 찾기 종료 이벤트
    /// </summary>
    internal void OnDungeonGameEndEvent() {
        if (aDungeonGameEndEvent != null) {
            aDungeonGameEndEvent();
        }
    }

    /// <summary>
    /// 던전 공격 시작하기 함수
    /// </summary>
    public void DungeonStartAttack() {
        OnDungeonStartAttackEvent();
    }

    /// <summary>
    /// 던전 공격 시작하기 이벤트
    /// </summary>
    internal void OnDungeonStartAttackEvent() {
        if (aDungeonStartAttackEvent != null) {
            aDungeonStartAttackEvent();
        }
    }

    /// <summary>
    /// 자동 클릭 함수
    /// </summary>
    public void AutoTouch() {
        OnAutoTouchEvent();
    }

    /// <summary>
    /// 자동 클릭 이벤트
    /// </summary>
    internal void OnAutoTouchEvent() {
        if (aAutoTouchEvent != null) {
            aAutoTouchEvent();
        }
    }

    /// <summary>
    /// 자동 클릭 함수 종료
    /// </summary>
    public void AutoTouchEnd() {
        OnAutoTouchEndEvent();
    }

    /// <summary>
    ///  자동 클릭 종료 이벤트
    /// </summary>
    internal void OnAutoTouchEndEvent() {
        if (aAutoTouchEndEvent != null) {
            aAutoTouchEndEvent();
        }
    }

    /// <summary>
    /// 펫 UP 메시지
    /// </summary>
    public void PetUp() {
        OnPetUpEvent();
    }

    /// <summary>
    /// 펫 UP 이벤트
    /// </summary>
    internal void OnPetUpEvent() {
        if (aPetUpEvent != null) {
            aPetUpEvent();
        }
    }
}
