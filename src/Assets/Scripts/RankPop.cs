/*
 * Drives a ranking popup with three rows: total card grade, record stock price and upgrade level,
 * each with its own rank label. not_login and ok_login both rebuild the row text from GameVar,
 * PlayerPrefs and UIManager, and they swap which of the login and leaderboard buttons is visible.
 * ok_login then calls ShowData, which asks Google Play Games for the player's rank on up to three
 * leaderboards and fills each label when its callback arrives. Awake must run first, because it
 * caches the managers and activates the Play Games platform that every Social call relies on.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using System.IO.Compression;
using UnityEngine.UI;
using DG.Tweening;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class RankPop : MonoBehaviour
{
    /// <summary>
    /// Both managers are cached in Awake from tagged scene objects, so a missing tag makes Awake
    /// throw before any button handler can work.
    /// </summary>
    private UIManager             aUIManager;
    private JungjaTouchManager    aJungjaTouchManager;

    public Text con01_txt;
    public Text exple_txt;
    public Text rank01_txt;

    public Text con02_txt;
    public Text rank02_txt;

    public Text con03_txt;
    public Text rank03_txt;

    public GameObject LoginBtnObj;
    public GameObject ShowRankBtnObj;

    #region UNITY_FUNCTION

    void Awake()
    {
        aUIManager = GameObject.FindGameObjectWithTag("ui_manager").GetComponent<UIManager>();
        aJungjaTouchManager = GameObject.FindGameObjectWithTag("jungja_touch").GetComponent<JungjaTouchManager>();

        // Activate installs PlayGamesPlatform as Social.Active, which the cast in Enter_Board
        // depends on.
        PlayGamesPlatform.Activate();
    }

    /// <summary>
    /// Builds the logged-out view, with every rank label showing a login-needed placeholder instead
    /// of a rank.
    /// </summary>
    public void not_login()
    {
        LoginBtnObj.SetActive(true);
        ShowRankBtnObj.SetActive(false);

        //통합 카드등급
        con01_txt.text = "통합 카드등급: " + aUIManager.GetTotalCardGrade() + "등급";
        // Lists the four component grades from GameVar next to the total, which UIManager
        // computes.
        exple_txt.text = "트로피("+ GameVar.TROPY_GRADE + "등급)" 
                    + "+기부(" + GameVar.GIBU_GRADE + "등급)"
                    + "+코스튬(" + GameVar.CARD_CLOTH_LEVEL + "등급)"
                    + "+피규어(" + GameVar.FIGUER_GRADE + "등급)";
        rank01_txt.text = "순위 : 로그인필요..";

        //최고 주가
        if (GameVar.KOSDAQ == true)
        {
            // The value defaults to 0 when no record is saved, and "n0" adds group separators with
            // no decimals, so 1234567 becomes "1,234,567" under an English culture.
            con02_txt.text = "최고주가: " + PlayerPrefs.GetInt("record_stock", 0).ToString("n0") + "원";
            rank02_txt.text = "순위 : 로그인필요..";
        }
        else
        {
            con02_txt.text = "최고주가: 아직 코스닥상장 안되어있음";
            rank02_txt.text = "순위 : 로그인필요..";
        }
      
       

        //김덕봉 단계
        con03_txt.text = "김덕봉 업그레이드 레벨: Lv." + GameVar.KIM_LEVEL; 
        rank03_txt.text = "순위 : 로그인필요..";
    }

    /// <summary>
    /// Sets connecting placeholders first, so the labels have text until ShowData's asynchronous
    /// callbacks overwrite them.
    /// </summary>
    public void ok_login()
    {
        LoginBtnObj.SetActive(false);
        ShowRankBtnObj.SetActive(true);

        //통합 카드등급
        con01_txt.text = "통합 카드등급: " + aUIManager.GetTotalCardGrade() + "등급";
        exple_txt.text = "트로피(" + GameVar.TROPY_GRADE + "등급)"
                    + "+기부(" + GameVar.GIBU_GRADE + "등급)"
                    + "+코스튬(" + GameVar.CARD_CLOTH_LEVEL + "등급)"
                    + "+피규어(" + GameVar.FIGUER_GRADE + "등급)";
        rank01_txt.text = "순위 : ..접속중";

        //최고 주가
        if (GameVar.KOSDAQ == true)
        {
            con02_txt.text = "최고주가: " + PlayerPrefs.GetInt("record_stock", 0).ToString("n0") + "원";
            rank02_txt.text = "순위 : ..접속중";
        }
        else
        {
            // No stock leaderboard is requested in ShowData in this case, so the ".." here stays.
            con02_txt.text = "최고주가: 아직 코스닥상장 안되어있음";
            rank02_txt.text = "순위 : ..";
        }
        
        

        //김덕봉 단계

        con03_txt.text = "김덕봉 업그레이드 레벨: Lv." + GameVar.KIM_LEVEL;
        rank03_txt.text = "순위 : ..접속중";

        this.ShowData();
    }
    void OnEnable()
    {
    }

    void OnDisable()
    {

    }
    #endregion

    //카드 등급
    private void ShowData()
    {
        // PlayerCentered with one row centres the page on the player, and only PlayerScore is
        // read; the callback can fire after this method has returned.
        PlayGamesPlatform.Instance.LoadScores(
              "YOUR_LEADERBOARD_MY_SCORE_ID",
              LeaderboardStart.PlayerCentered,
              1,
              LeaderboardCollection.Public,
              LeaderboardTimeSpan.AllTime,
              (data) =>
              {
                  // PlayerScore is null when the player has no entry on this board, so the label
                  // falls back to "..".
                  if (data.PlayerScore == null) { rank01_txt.text = "순위 : .."; return; }
                  int r = data.PlayerScore.rank;
                  rank01_txt.text = "순위 : " + r;
              });


        //최고주가
        if (GameVar.KOSDAQ == true)
        {
            PlayGamesPlatform.Instance.LoadScores(
           "YOUR_LEADERBOARD_MAX_ID",
           LeaderboardStart.PlayerCentered,
           1,
           LeaderboardCollection.Public,
           LeaderboardTimeSpan.AllTime,
           (data) =>
           {
               if (data.PlayerScore == null) { rank02_txt.text = "순위 : .."; return; }
               int r = data.PlayerScore.rank;
               rank02_txt.text = "순위 : " + r;
           });
        }     



        //김덕봉
        PlayGamesPlatform.Instance.LoadScores(
          "YOUR_LEADERBOARD_KIM_ID",
          LeaderboardStart.PlayerCentered,
          1,
          LeaderboardCollection.Public,
          LeaderboardTimeSpan.AllTime,
          (data) =>
          {
              if (data.PlayerScore == null) { rank03_txt.text = "순위 : .."; return; }
              int r = data.PlayerScore.rank;
              rank03_txt.text = "순위 : " + r;
          });
    }

    public void Enter_Login()
    {
        // An already authenticated user gets no alert, and ok_login is not called again.
        if (Social.localUser.authenticated == false)
        {
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    // The report runs before the view switches to the logged-in state.
                    aUIManager.Report();

                    aJungjaTouchManager.AlertMessage("로그인 완료");
                    this.ok_login();

                }
                else
                {
                    aJungjaTouchManager.AlertMessage("로그인 실패");
                }
            });
        }
    }


    public void Enter_Board()
    {
        // The click sound plays whether or not the user is signed in.
        SoundManager.GetInstance.PlaySound("button", false);
        if (Social.localUser.authenticated == false)
        {
            aJungjaTouchManager.AlertMessage("로그인이 안되어 있습니다");
        }
        else
        {
            ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI();
        }
    }
}
