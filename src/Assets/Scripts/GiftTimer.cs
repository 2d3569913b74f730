/*
 * Runs a radial cooldown on the child image named "cooldown". Init arms it with a duration, and
 * Update drains fillAmount each frame. When it empties, the timer resets and calls
 * JungjaTouchManager.end_effect. Enabling, disabling or finishing also clears the matching GameVar
 * flag for objects named green or red.
 */
using UnityEngine;
using UnityEngine.UI;

public class GiftTimer : MonoBehaviour {

	GameManager aGameManager;
	JungjaTouchManager aJungjaTouchManager;

	Image cooldownImg;

	float cooldownTime = 0f;
	float cooldownElaspedTime = 0f;
	bool isStart = false;
	
	void Awake () {
		aGameManager = GameObject.FindGameObjectWithTag ("gamemanager").GetComponent<GameManager> ();
		aJungjaTouchManager = GameObject.FindGameObjectWithTag ("jungja_touch").GetComponent<JungjaTouchManager> ();

		Image[] images = this.GetComponentsInChildren<Image>();
		foreach(Image s in images){
			if(s.name == "cooldown"){
				cooldownImg  = s;
			}
		}
	}
	void OnEnable(){
		SetInit ();
	}
	void OnDisable(){
		SetInit ();
	}
	
	public void Init(float t,bool use){

		cooldownTime  = t;
		cooldownElaspedTime = 0f;
		cooldownImg.fillAmount = 1f;
		isStart = use;
	}

	
	void Update () 
	{
		if (!isStart) 
		{
			return;
		}
		
		cooldownElaspedTime += Time.deltaTime;
		
		if( null != cooldownImg)
		{
			// For t = 10 and 2.5 s elapsed, fill is 1 - 0.25 = 0.75; Clamp01 pins it to exactly 0
			// once elapsed reaches t, which the check below relies on.
			cooldownImg.fillAmount = Mathf.Clamp01( 1f - (cooldownElaspedTime / cooldownTime) );

			if(cooldownImg.fillAmount == 0f)
			{
				SetInit ();
				aJungjaTouchManager.end_effect ();
			}
		}
	}

	public void SetInit(){
		cooldownElaspedTime = 0f;
		cooldownImg.fillAmount = 1f;
		isStart = false;
		if(gameObject.name.Equals("green")){
			GameVar.MANA_TIME = false;
		}
		if(gameObject.name.Equals("red")){
			GameVar.BBONG_MANA_TIME = false;
		}
	}
}
