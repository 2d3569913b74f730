/*
 * Shows, for four storage types, either a fixed not-installed label or a current-amount/capacity
 * count in four TextMesh labels, reading every value from static GameVar fields. Start fills the
 * labels once, and SetCargoPack is public and can be run again whenever those values change.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CargoManager : MonoBehaviour {

    public TextMesh amount_txt_pizza;
    public TextMesh amount_txt_dduck;
    public TextMesh amount_txt_chicken;
    public TextMesh amount_txt_jjajang;

    void Start () {

        SetCargoPack();
    }

    /// <summary>
    /// Each of the four checks is independent. A closed storage shows the label whatever its
    /// amount, and an open one joins amount and capacity with the pack suffix, so 12 and 50 give
    /// "12팩/50팩".
    /// </summary>
    public void SetCargoPack()
    {
        if (!GameVar.PIZZA_CARGO_OPEN)
        {
            amount_txt_pizza.text = "창고 미설치";
        }
        else
        {
            amount_txt_pizza.text = GameVar.PIZZA_TOTAL_AMOUNT + "팩" + "/" + GameVar.PIZZA_TOTAL_CARGO_AVILITY + "팩";
        }
        if (!GameVar.DDUCK_CARGO_OPEN)
        {
            amount_txt_dduck.text = "창고 미설치";
        }
        else
        {
            amount_txt_dduck.text = GameVar.DDUCK_TOTAL_AMOUNT + "팩" + "/" + GameVar.DDUCK_TOTAL_CARGO_AVILITY + "팩";
        }
        if (!GameVar.CHIKEN_CARGO_OPEN)
        {
            amount_txt_chicken.text = "창고 미설치";
        }
        else
        {
            amount_txt_chicken.text = GameVar.CHIKEN_TOTAL_AMOUNT + "팩" + "/" + GameVar.CHIKEN_TOTAL_CARGO_AVILITY + "팩";
        }
        if (!GameVar.JJAJANG_CARGO_OPEN)
        {
            amount_txt_jjajang.text = "창고 미설치";
        }
        else
        {
            amount_txt_jjajang.text = GameVar.JJAJANG_TOTAL_AMOUNT + "팩" + "/" + GameVar.JJAJANG_TOTAL_CARGO_AVILITY + "팩";
        }
    }
}
