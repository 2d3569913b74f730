/*
 * Shows a popup for a newly obtained card by turning a string key into a picture and a caption.
 * SetSort plays a sound, looks up a sprite whose asset name equals the key and writes the Korean
 * caption tied to that key. GetSprite searches the ItemSprite list, so each key only gets a
 * picture if a sprite with exactly that name is in the list. ok plays a button sound and hides the
 * popup by deactivating its GameObject.
 */
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class CardGetPop : MonoBehaviour {

    /// <summary>
    /// Label that receives the two-line caption; line one is the item name, line two says a card
    /// was obtained.
    /// </summary>
    public Text txt;

    /// <summary>
    /// Image whose sprite is replaced on each SetSort call, including with null when no sprite
    /// matches.
    /// </summary>
    public Image img;

    /// <summary>
    /// Sprites looked up by asset name; for a key to show a picture, a sprite here must be named
    /// exactly like that key, such as costume_3 or f014.
    /// </summary>
    public List<Sprite> ItemSprite = new List<Sprite>();

    void Start () {
	
	}
	

    /// <summary>
    /// Fills the popup for one key. The sound plays first, then the sprite, then the caption. The
    /// key must not be null: GetSprite would just find nothing, but the following sort.Equals calls
    /// would throw a NullReferenceException.
    /// </summary>
    public void SetSort(string sort)
    {
        SoundManager.GetInstance.PlaySound("tata", false);
        // Runs before any key check, so an unknown key still clears or changes the picture even
        // though the caption stays as it was.
        img.sprite = GetSprite(sort);
        // Comparisons are exact and case-sensitive, and the first match ends the chain. Keys come
        // in four groups: costume_1 to costume_16, alba_NN_level, tropy_N_level and fNNN codes.
        if (sort.Equals("costume_1"))
        {
            txt.text = "허름한난닝구\n코스튬카드 획득!";
        }else
            if (sort.Equals("costume_2"))
        {
            txt.text = "추리닝바지\n코스튬카드 획득!";
        }
        else
               if (sort.Equals("costume_3"))
        {
            txt.text = "추리닝상의\n코스튬카드 획득!";
        }
        else
               if (sort.Equals("costume_4"))
        {
            txt.text = "보통정장\n코스튬카드 획득!";
        }
        else
               if (sort.Equals("costume_5"))
        {
            txt.text = "고급정장\n코스튬카드 획득!";
        }
        else
               if (sort.Equals("costume_6"))
        {
            txt.text = "골드만정장\n코스튬카드 획득!";
        }
        else
               if (sort.Equals("costume_7"))
        {
            txt.text = "나비정장\n코스튬카드 획득!";
        }
        else
               if (sort.Equals("costume_8"))
        {
            txt.text = "바바리코트\n코스튬카드 획득!";
        }
        else
               if (sort.Equals("costume_9"))
        {
            txt.text = "미라코스튬\n코스튬카드 획득!";
        }
        else
               if (sort.Equals("costume_10"))
        {
            txt.text = "치파오코스튬\n코스튬카드 획득!";
        }
        else
               if (sort.Equals("costume_11"))
        {
            txt.text = "출리코스튬\n코스튬카드 획득!";
        }
        else
               if (sort.Equals("costume_12"))
        {
            txt.text = "레슬러코스튬\n코스튬카드 획득!";
        }
        else
               if (sort.Equals("costume_13"))
        {
            txt.text = "욜라맨코스튬\n코스튬카드 획득!";
        }
        else
               if (sort.Equals("costume_14"))
        {
            txt.text = "곤룡포코스튬\n코스튬카드 획득!";
        }
        else
               if (sort.Equals("costume_15"))
        {
            txt.text = "치어리더코스튬\n코스튬카드 획득!";
        }
        else
               if (sort.Equals("costume_16"))
        {
            txt.text = "간호사코스튬\n코스튬카드 획득!";
        }else
            if (sort.Equals("alba_01_level"))
        {
            txt.text = "아기김덕봉 피규어\n카드 획득!";
        }
        else
             if (sort.Equals("alba_02_level"))
        {
            txt.text = "지렁이김덕봉 피규어\n카드 획득!";
        }
        else
             if (sort.Equals("alba_09_level"))
        {
            txt.text = "벌김덕봉 피규어\n카드 획득!";
        }
        else
             if (sort.Equals("alba_10_level"))
        {
            txt.text = "허수아비김덕봉 피규어\n카드 획득!";
        }
        else
             if (sort.Equals("alba_03_level"))
        {
            txt.text = "소녀김덕봉 피규어\n카드 획득!";
        }
        else
             if (sort.Equals("alba_04_level"))
        {
            txt.text = "산신령김덕봉 피규어\n카드 획득!";
        }
        else
             if (sort.Equals("alba_05_level"))
        {
            txt.text = "박쥐김덕봉 피규어\n카드 획득!";
        }
        else
             if (sort.Equals("alba_06_level"))
        {
            txt.text = "슈퍼김덕봉 피규어\n카드 획득!";
        }
        else
             if (sort.Equals("alba_07_level"))
        {
            txt.text = "헐크김덕봉 피규어\n카드 획득!";
        }
        else
             if (sort.Equals("alba_08_level"))
        {
            txt.text = "기사김덕봉 피규어\n카드 획득!";
        }
        else
        if (sort.Equals("alba_11_level"))
        {
            txt.text = "아이언김덕봉 피규어\n카드 획득!";
        }
        else //tropy
        if (sort.Equals("tropy_1_level"))
        {
            txt.text = "똥 트로피\n카드 획득!";
        }
        else
        if (sort.Equals("tropy_2_level"))
        {
            txt.text = "은 트로피\n카드 획득!";
        }
        else
        if (sort.Equals("tropy_3_level"))
        {
            txt.text = "금 트로피\n카드 획득!";
        }
        else
        if (sort.Equals("tropy_4_level"))
        {
            txt.text = "지구 트로피\n카드 획득!";
        }
        else
        if (sort.Equals("tropy_5_level"))
        {
            txt.text = "별 트로피\n카드 획득!";
        }
        else
        if (sort.Equals("tropy_6_level"))
        {
            txt.text = "아더 트로피\n카드 획득!";
        }
        else
        if (sort.Equals("tropy_7_level"))
        {
            txt.text = "골드월드 트로피\n카드 획득!";
        }
        else
        if (sort.Equals("tropy_8_level"))
        {
            txt.text = "샤인 트로피\n카드 획득!";
        }
        else
        if (sort.Equals("tropy_9_level"))
        {
            txt.text = "골드스타 훈장트로피\n카드 획득!";
        }
        else
        if (sort.Equals("tropy_10_level"))
        {
            txt.text = "슈퍼썬 트로피\n카드 획득!";
        }
        else
        if (sort.Equals("f004"))
        {
            txt.text = "데일리아\n카드 획득!";
        }
        else
        if (sort.Equals("f014"))
        {
            txt.text = "라일라\n카드 획득!";
        }
        else
        if (sort.Equals("f015"))
        {
            txt.text = "유키\n카드 획득!";
        }
        else
        if (sort.Equals("f016"))
        {
            txt.text = "셀리나\n카드 획득!";
        }
        else
        if (sort.Equals("f021"))
        {
            txt.text = "레이첼\n카드 획득!";
        }
        else
        if (sort.Equals("f035"))
        {
            txt.text = "알카네\n카드 획득!";
        }
        else
        if (sort.Equals("f037"))
        {
            txt.text = "에르메\n카드 획득!";
        }
        else
        if (sort.Equals("f038"))
        {
            txt.text = "클레메티아\n카드 획득!";
        }
        else
        if (sort.Equals("f043"))
        {
            txt.text = "클라라\n카드 획득!";
        }
        else
        if (sort.Equals("f050"))
        {
            txt.text = "벤지아나\n카드 획득!";
        }
        else
        if (sort.Equals("f068"))
        {
            txt.text = "이레스\n카드 획득!";
        }
        else
        if (sort.Equals("f070"))
        {
            txt.text = "루나\n카드 획득!";
        }
        else
        if (sort.Equals("f071"))
        {
            txt.text = "아르샤\n카드 획득!";
        }
        else
        if (sort.Equals("f072"))
        {
            txt.text = "다이아나\n카드 획득!";
        }
        else
        if (sort.Equals("f077"))
        {
            txt.text = "세일라\n카드 획득!";
        }
        else
        if (sort.Equals("f094"))
        {
            // The chain has no final else, so an unlisted key leaves txt showing the previous
            // popup's caption.
            txt.text = "애나베스\n카드 획득!";
        }

    }

    /// <summary>
    /// Only deactivates the GameObject; reusing the popup means reactivating it and calling SetSort
    /// again, because nothing here resets txt or img.
    /// </summary>
    public void ok()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// List.Find scans ItemSprite in order and returns the first sprite whose name equals s, or
    /// null if none does. With duplicate names, the earlier entry wins. For example, with sprites
    /// [costume_1, f014], GetSprite("f014") returns the second entry.
    /// </summary>
    public Sprite GetSprite(string s)
    {
        return ItemSprite.Find(delegate (Sprite d)
        {
            return d.name == s;
        });
    }
}
