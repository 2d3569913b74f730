/*
 * Runs a one-time intro dialogue on first launch. One second after start, Start shows the voice
 * popup with its first line, stores the "first_game" flag in PlayerPrefs and moves index to 1.
 * Each Next call then shows the following line and advances index, until the last step swaps the
 * voice popup for the contract popup.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;

public class StoryManager : MonoBehaviour
{
    public GameObject VoicePop;
    public GameObject ContractPop;
    /// <summary>
    /// Dialogue position: 0 means no dialogue is running, so Next shows nothing; 1 to 10 pick the
    /// next line; 11 opens the contract.
    /// </summary>
    int index;
    int box_sort;

    IEnumerator Start()
    {
        yield return new WaitForSeconds (1f);

        if (PlayerPrefs.GetInt ("first_game", 0) == 0) {
            VoicePop.SetActive (true);
            VoicePop.SendMessage ("SetText", "안녕 또 만났네~~");
            index++;
            // The flag is saved as soon as the first line appears, so a later launch skips the
            // whole dialogue even if it was never finished.
            PlayerPrefs.SetInt ("first_game", 1);
        }
    }

    public void Next()
    {
        // The sound plays on every call, even when index is 0.
        SoundManager.GetInstance.PlaySound ("button", false);
        switch (index) {
        case 1:
            VoicePop.SendMessage ("SetText", "이렇게 오랜 시리즈 동안 나와 함께 해줘서 정말 고마워..");
            index++;
            break;
        case 2:
            VoicePop.SendMessage ("SetText", "그동안 많은 실패와 성공을 너와 함께 경험했었지..");
            index++;
            break;
        case 3:
            VoicePop.SendMessage ("SetText", "저번 노숙자 시리즈때 나 정말 힘들었어.. 그동안의 영광을 모두 내려놓고 바닥부터 시작했거든..");
            index++;
            break;
        case 4:
            VoicePop.SendMessage ("SetText", "그때 너의 도움이 없었다면 정말 나 힘들었을거야.. 지금 이자리에 있지 못했을테지..");
            index++;
            break;
        case 5:
            VoicePop.SendMessage ("SetText", "노숙자 시리즈에서 피씨방 사장님이 됐지만,, 나 누군지 알지? 내가 피씨방 사장에 만족할것 같아??");
            index++;
            break;
        case 6:
            VoicePop.SendMessage ("SetText", "음 그래서 말야.. 나 프렌차이즈 사업을 한번 해보고싶은데.. 날 도와줄수 있겠니?");
            index++;
            break;
        case 7:
            VoicePop.SendMessage ("SetText", "프렌차이즈 본사를 운영하고 싶다는거야.. 항목은 피자,떡볶이,치킨,짜장면이고...");
            index++;
            break;
        case 8:
            VoicePop.SendMessage ("SetText", "가맹점을 모집해서 대단한 프렌차이즈 본사로 키우고 싶어...");
            index++;
            break;
        case 9:
            VoicePop.SendMessage ("SetText", "그럼 '덕봉이 프렌차이즈' 본사 운영을 부탁해도 될까?? ^^");
            index++;
            break;
        case 10:
            VoicePop.SendMessage ("SetText", "자 그럼 같이 할거면 계약서에 도장좀 찍어줘!!!!");
            index++;
            break;
        // index is not advanced here, so further Next calls only re-show the contract popup.
        case 11:
            ContractPop.SetActive (true);
            VoicePop.SetActive (false);
            break;
        }
    }
}
