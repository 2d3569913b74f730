/*
 * Shows the result popup for a catch: OnEnable hides all three result children, then SetSort
 * reveals the child named by its argument and sets the matching message, and ok plays a click and
 * closes the popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetPop : MonoBehaviour {

	public Text txt;
	Image img;
	
	void OnEnable () {
		transform.FindChild("fish").gameObject.SetActive(false);
		transform.FindChild("shoes").gameObject.SetActive(false);
		transform.FindChild("shit").gameObject.SetActive(false);
	}

	public void SetSort(string sort){

		transform.FindChild(sort).gameObject.SetActive(true);

		if(sort.Equals("fish")){
			txt.text = "물고기를 낚았습니다. 축하합니다.";
		}else if(sort.Equals("shoes")){
			txt.text = "썩은신발을 낚았습니다.ㅜㅜ";
		}else if(sort.Equals("shit")){
			txt.text = "똥을 낚았습니다. ㅜㅜ";
		}
	}

	public void ok(){
		SoundManager.GetInstance.PlaySound("button",false);
		gameObject.SetActive(false);
	}
}
