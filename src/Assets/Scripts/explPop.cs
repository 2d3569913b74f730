using UnityEngine;
using UnityEngine.UI;

public class explPop : MonoBehaviour {


	public Text expl_txt;



	public void SetText(string s){

		expl_txt.text = s;

		//setText 후 따로 on 요할경우 setActive(true) is needed
	}



	public void ok(){
		
		SoundManager.GetInstance.PlaySound ("button", false);

		gameObject.SetActive (false);
	}






}
