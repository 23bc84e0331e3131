/*
 * Holds the run state that the pickups, camera, swipe and movement scripts find by the object name
 * Prop. Start loads stored totals, record and upgrades from PlayerPrefs, and Update adds
 * MultiGlobal to Score whenever the player reaches a new furthest point. Run counts reach storage
 * only when UpdateCase folds them into the totals before SaveCases writes them.
 */
using UnityEngine;

public class Prop : MonoBehaviour {
	public int Score;   //счёт
	public int Record; //рекорд
	
	public int MultiGlobal;//готовность прокачки бонуса
	public int SpeedGlobal;
	
	public int NumCase;//кейсы
	public int NumSpeedCase;
	public int NumMiltiCase;
	
	public int NumCaseAll;//все кейсы
	public int NumSpeedCaseAll;
	public int NumMiltiCaseAll;
	
	public float Speed = 2;		//текущая скорость игрока 
	
	public bool SaveCase;      //кейс успешно сохранён
	
	//работа с сохранениями
	public int Health = 4; 
	
	public bool Pause; //пауза
	
	public bool Alive = true; //игрок жив
	
	public int SwipeLR = 60; //свайп 
	public int SwipeUD = 30;
	
	private int ScaleOld;
	
	void Start ()    
	{ 
		Health = PlayerPrefs.GetInt("Health",1);
		
		NumCaseAll = PlayerPrefs.GetInt("Case",0);
		NumSpeedCaseAll = PlayerPrefs.GetInt("SpeedCase",0);
		NumMiltiCaseAll = PlayerPrefs.GetInt("MultiCase",0);
		
        Record = PlayerPrefs.GetInt("Record",0);
		
		MultiGlobal = PlayerPrefs.GetInt("MultiGlobal",1);
		SpeedGlobal = PlayerPrefs.GetInt("SpeedGlobal",10);
	}
	
	void Update () 
	{		
		if(Health == 0)
		{
			Health = 1;
		}
		
		//счёт
		if(Mathf.RoundToInt(GameObject.Find("Player").transform.position.z)+10 > ScaleOld)
		{
			// For example, with ScaleOld 10 and the player at z 0.6, the mark rounds to 11, so
			// Score gains MultiGlobal once and ScaleOld becomes 11.
			Score +=MultiGlobal;
			ScaleOld = Mathf.RoundToInt(GameObject.Find("Player").transform.position.z)+10;
		}
	
	}
	
	//кейсы
	public void UpdateCase() //обновить запись
	{
		NumCaseAll +=NumCase;
		NumSpeedCaseAll +=NumSpeedCase;
		NumMiltiCaseAll +=NumMiltiCase;
	}
	
	public void SaveCases() //сохранить запись
	{ 
	    PlayerPrefs.SetInt("Case",NumCaseAll);
		PlayerPrefs.SetInt("SpeedCase",NumSpeedCaseAll);
		PlayerPrefs.SetInt("MultiCase",NumMiltiCaseAll);
	}
	
	//счёт
	public void UpdateScore() //обновить запись
	{
		if(Score > Record) //если счёт больше записи
		{
			Record = Score;
		}
		PlayerPrefs.SetInt("Record",Record);
	}
	
	public void SaveHearts()
	{
		PlayerPrefs.SetInt("Health",Health);
	}
	
	public void SaveGlobal()
	{
		PlayerPrefs.SetInt("MultiGlobal",MultiGlobal);
		PlayerPrefs.SetInt("SpeedGlobal",SpeedGlobal);
	}
}
