/*
 * Keeps one persistent sound object that spawns copies of named prefabs to play effects and
 * background music. Callers reach it through GetInstance, which uses an instance already in the
 * scene or loads one from Resources. Normal sounds play at the prefab's own pitch. Pitch sounds
 * step their pitch up or down each time they repeat, with per-name state kept in useInfoContainer.
 * Update drops that state once a name has been idle longer than PitchKeepTime.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SoundManager : MonoBehaviour
{
	#region INSTANCE
	static SoundManager instance = null;
	/// <summary>
	/// Lookup order: the cached field, then any SoundManager in the scene, then a new one from the
	/// Resources prefab. It logs an error and returns null if all three fail.
	/// </summary>
	public static SoundManager GetInstance
	{
		get
		{
			if (instance == null)
				instance = FindObjectOfType(typeof(SoundManager)) as SoundManager;

			if (instance == null)
			{
				GameObject go = Instantiate(Resources.Load("Prefabs/SoundManager")) as GameObject;
				if (null != go)
					instance = go.GetComponent<SoundManager>();
			}

			if (instance == null)
				Debug.LogError("SoundManager Instance Failed");

			return instance;
		}
	}
	#endregion //INSTANCE
	

	[SerializeField]
	public List<GameObject> NormalSoundList = new List<GameObject>();

	[SerializeField]
	public List<GameObject> PitchSoundList = new List<GameObject>();

	string BGM_Name;
	GameObject BGM;
	
	bool OnOffValue = true;
	
	/// <summary>
	/// Setting this to false stops the current BGM without destroying it. Setting it to true
	/// restarts that BGM looping from the beginning.
	/// </summary>
	public static bool OnSound
	{
		get
		{
			
			return GetInstance.OnOffValue;
		}
		set
		{
			GetInstance.OnOffValue = value;
			if (GetInstance.OnOffValue == false)
			{
				if (GetInstance.BGM != null)
				{
					GetInstance.BGM.audio.Stop();
				}
			}
			else if(GetInstance.BGM != null)
			{
				GetInstance.BGM.audio.loop = true;
				GetInstance.BGM.audio.Play();
			}
		}
	}



	public struct PitchSoundInfo
	{
		public float time;
		public float pitch;
		public bool increase;
	}

	public float PitchKeepTime = 5.0f;
	public float PitchAdd = 0.1f;
	public float IgnorePitchSoundInterval = 0.05f;
	/// <summary>
	/// Keyed by sound name, this holds the last play time, pitch and direction for each pitch
	/// sound.
	/// </summary>
	Dictionary<string, PitchSoundInfo> useInfoContainer = new Dictionary<string, PitchSoundInfo>();
	
	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}
	
	void Update()
	{
		// Keys are collected first and removed after the loop because a Dictionary cannot be
		// modified while it is being enumerated.
		List<string> deleteTargetList = new List<string>();
		foreach (KeyValuePair<string, PitchSoundInfo> item in useInfoContainer)
		{
			if (Time.time - item.Value.time > PitchKeepTime)
			{
				deleteTargetList.Add(item.Key);
			}
		}
		foreach (string key in deleteTargetList)
		{
			useInfoContainer.Remove(key);
		}
	}


	/// <summary>
	/// Any running BGM is stopped and destroyed first, so only one plays. If no NormalSoundList
	/// entry has the name, BGM is left null.
	/// </summary>
	public void PlayBGM( string s){

		BGM_Name = s;

		if (BGM != null) {
			StopBGM ();
		}

		GameObject resultObj = null;
		GameObject normalSoundObject = NormalSoundList.Find(delegate(GameObject d)
		                                                    {
			return (d.name == s);
		});
		
		
		if (null != normalSoundObject)
		{
			resultObj = Instantiate(normalSoundObject) as GameObject;
			if (null != resultObj.audio)
			{
				resultObj.audio.loop = true;
				resultObj.audio.Play();
			}
		}

		BGM = resultObj;
		if (BGM == null)
			return;
		// Volume starts at 0, and FadeInBGM raises it to 1 one frame later.
		BGM.audio.volume = 0f;


		StartCoroutine (FadeInBGM ());
	
	}

	IEnumerator FadeInBGM () {

		yield return null;
		BGM.audio.volume = 1f;
	}

	IEnumerator FadeOutBGM () {

		yield return null;
	}

	public void StopBGM(){

		if (BGM != null) {
			BGM.audio.Stop ();
			Destroy (BGM);
			BGM = null;
		}
	
	}





	public  GameObject PlaySound (string s, bool loop = false) {
		
		// Returns null for an empty name, for a name in neither list, or for a pitch sound
		// repeated within IgnorePitchSoundInterval.
		if (string.IsNullOrEmpty(s))
			return null;
		
		GameObject resultObj = null;
		GameObject normalSoundObject = NormalSoundList.Find(delegate(GameObject d)
                                                   {
			return (d.name == s);
		});
		
		
		if (null != normalSoundObject)
		{
			resultObj = Instantiate(normalSoundObject) as GameObject;
			AudioSource audioSource = resultObj.GetComponent <AudioSource>();
			if (null != audioSource)
			{
				audioSource.loop = loop;
				audioSource.Play();
			}
		}
		
		GameObject pitchSoundObject = PitchSoundList.Find(delegate(GameObject d)
		                                                  {
			return (d.name == s);
		});
		
		if (null != pitchSoundObject)
		{
			resultObj = Instantiate(pitchSoundObject) as GameObject;
			if (null != resultObj.audio)
			{
				bool accelerate = true;
				float pitch;
				
				//존재할 때
				if (useInfoContainer.ContainsKey(s))
				{
					//연사 방지인터벌 보다 빠르면
					if(Time.time < useInfoContainer[s].time + IgnorePitchSoundInterval)
					{
						Destroy(resultObj);
						return null;
					}
					
					accelerate = useInfoContainer[s].increase;
					// Example with PitchAdd 0.1: a stored pitch of 2.95 that is rising becomes
					// 3.05, which is above 3. The direction then flips to falling and the pitch is
					// set to 2.9. A pitch below 1 likewise flips to rising at 1.1.
					pitch = useInfoContainer[s].pitch + 
						(accelerate == false ? -PitchAdd : PitchAdd);
					
					//임계치 상태
					if (pitch > 3f)
					{
						accelerate = false;
						pitch = 3f - PitchAdd;
					}
					else if (pitch < 1f)
					{
						accelerate = true;
						pitch = 1f + PitchAdd;
					}
					resultObj.audio.pitch = pitch;
					
					//이미 존재하는 정보 삭제
					useInfoContainer.Remove(s);
				}
				
				// On a first play, or after Update has pruned the name, the prefab's own pitch is
				// recorded and the direction is rising.
				PitchSoundInfo newPS = new PitchSoundInfo();
				newPS.time = Time.time;
				newPS.pitch = resultObj.audio.pitch;
				newPS.increase = accelerate;
				useInfoContainer.Add(s, newPS);
				
				
				
				
				resultObj.audio.loop = loop;
				resultObj.audio.Play();
			}
		}
		
		// Looping sounds are left for the caller to stop and destroy.
		if (!loop && resultObj != null)
			resultObj.AddComponent<SoundAutoDestruct>();
		
		return resultObj;
	}





}
