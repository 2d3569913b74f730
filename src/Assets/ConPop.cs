/*
 * Holds a popup's UI references, item sprites and fixed prices for three TONGRO levels, a senator
 * and rain stop. On Start it looks up the touch, UI and background managers by tag.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using System.Collections.Generic;

public class ConPop : MonoBehaviour {

    JungjaTouchManager aJungjaTouchManager;
    UIManager aUIManager;
    BGManager aBGManager;
    public GameObject Back;
    public Image img;

    public List<Sprite> ItemSprite = new List<Sprite>();

    string sort;
    
    /// <summary>
    /// These prices are long because values such as 5000000000 exceed int's maximum of about 2.1
    /// billion.
    /// </summary>
    long TONGRO_02_price = 300000000;
    long TONGRO_03_price = 5000000000;
    long TONGRO_04_price = 30000000000;

    long senator_price = 300000000;
    long rain_stop_price = 20000000000;

    public Text title_txt;
    public Text expl_txt;
    public Text con_txt;

    public GameObject YN_obj;
    public GameObject Y_obj;

    void Start()
    {
        // FindGameObjectWithTag returns null when no object has the tag, and GetComponent then
        // throws, so each tagged manager must exist when Start runs.
        aJungjaTouchManager =
            GameObject.FindGameObjectWithTag("jungja_touch")
                          .GetComponent<JungjaTouchManager>();

        aUIManager = GameObject.FindGameObjectWithTag("ui_manager")
                            .GetComponent<UIManager>();

        aBGManager = GameObject.FindGameObjectWithTag("bg_manager")
                            .GetComponent<BGManager>();
    }
}
