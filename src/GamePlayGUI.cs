/*
 * Draws the in-game GUI with Unity's immediate-mode OnGUI: nothing while the player is loading, a
 * centered start button before the run begins, a HUD with pause button, score, multiplier, case
 * counters and hearts during play, and a results panel after death. Game state is read from and
 * written to the Prop component found at Start. The WASD component supplies the Load and GameStart
 * flags and receives MoveStart. Sizes come from the current screen width or height, so the layout
 * scales with resolution. The results panel also offers menu, restart, and spending 500 collected
 * cases on an extra heart.
 */
using UnityEngine;
 
public class GamePlayGUI : MonoBehaviour 
{
	public AudioClip Button;
	public AudioClip ErrorBut;
	
	public GUIStyle CaseGUI;
	public GUIStyle MultiCaseGUI;
	public GUIStyle SpeedCaseGUI;
	
	public GUIStyle PauseButtonGUI;
	
	public GUIStyle StartButtonGui;
	public GUIStyle HeartButtonGUI;
	
	public GUIStyle MenuGUI;
	public GUIStyle RestartGUI;
	
	public Texture LifeGUIOn;
	public Texture LifeGUIOff;

	public float ButtonSize=1;
	
	/// <summary>
	/// Shared game state, assigned in Start from the object named "Prop"; OnGUI depends on Start
	/// having found it.
	/// </summary>
	Prop Data;
    WASD PlayerScript;
    
    /// <summary>
    /// Size of the results panel, recomputed at the top of every OnGUI call and used by
    /// GameOverMenu and MenuButton; a 1280x720 screen gives about 984.6 by 553.8.
    /// </summary>
    float BoxWidth;
    float BoxHeight;
	// Use this for initialization
	void Start () 
    {
		Data = GameObject.Find("Prop").GetComponent<Prop>();
        PlayerScript = GameObject.Find("Player").GetComponent<WASD>();
	}
	
	void OnGUI()
    {		
        // Computed before any drawing so GameOverMenu and MenuButton see values that match the
        // current resolution.
        BoxWidth = Screen.width / 1.3f;
        BoxHeight = Screen.height / 1.3f;
		// While Load is true nothing is drawn; the Loading object sets it back to false when it is
		// destroyed.
		if (PlayerScript.Load == false)
		{
			if (Data.Alive == true)
			{
				// GameStart of 0 means the run has not begun, so only the start button is shown.
				if (PlayerScript.GameStart == 0)
				{
					StartButton();
				}
				else
				{
					PauseButton();
					ScoreBar();
					// At (0,0) the case counters sit in the top-left corner.
					CaseBar(0,0);
					HealthBar();
				}
			}
			else
			{
					GameOverMenu();	
			}
		}
	}
	
	void StartButton()
	{
		// Screen.height/10 is integer division before scaling: at 720 high with ButtonSize 1 this
		// is 72, and half of it is subtracted on each axis to center the button.
		float SizeButton = Screen.height/10 * ButtonSize;
		if (GUI.Button(new Rect(Screen.width/2-SizeButton/2,Screen.height/2-SizeButton/2,SizeButton,SizeButton),
		string.Empty,StartButtonGui)) 
		{
			// Looks up the Player's WASD component again instead of using PlayerScript; MoveStart
			// starts the run.
			GameObject.Find("Player").GetComponent<WASD>().MoveStart();
			audio.PlayOneShot(Button);
		}
	}
    
	void PauseButton()
	{
		// Square of side height/7.2 in the top-right corner, e.g. 100 px at x = width - 100 on a
		// 720-high screen.
		if (GUI.Button(new Rect(Screen.width-(Screen.height/7.2f),0,Screen.height/7.2f,Screen.height/7.2f),
		string.Empty,PauseButtonGUI)) 
		{
			// Pausing sets Time.timeScale to 0 and resuming restores 1; OnGUI keeps running at
			// timeScale 0, so the button still works while paused.
			if (Data.Pause == true)
			{
				Data.Pause = false;
				Time.timeScale = 1.0f;
			}
			else
			{
				Data.Pause = true;
				Time.timeScale = 0.0f;
			}
			audio.PlayOneShot(Button);
		}
	}
	
	void ScoreBar()
	{
		// These settings change the shared GUI skin and persist for later boxes, which is why
		// GameOverMenu sets its own box font size.
		GUI.skin.box.fontSize = Screen.height/20;
		GUI.skin.box.alignment = TextAnchor.MiddleCenter;
		
        // The score box starts just left of center; the multiplier box is placed to its left,
        // width/7 wide.
        GUI.Box(new Rect(Screen.width/2-(Screen.width/40),0,Screen.width/4.5f,Screen.height/12),
		Data.Score.ToString());
	
		GUI.Box(new Rect(Screen.width/2-Screen.width/7-(Screen.width/25f),0,Screen.width/7,Screen.height/12),
		"x"+Data.MultiGlobal.ToString());
	}
	
	void CaseBar(float x, float y)
	{
		// Each icon is a square of height/8 (90 px at 720 high); three stack vertically, each with
		// a label three icons wide to its right.
		float Box = Screen.height/8;
		
		GUI.skin.label.alignment = TextAnchor.MiddleLeft;
		GUI.skin.label.fontSize = Screen.height/13;
		
		// The click results of these icon buttons are not used; they only display the styles.
		GUI.Button(new Rect(0+x,0+y,Box,Box),
		string.Empty, CaseGUI);
		
		GUI.Button(new Rect(0+x,Box+y,Box,Box),
		string.Empty, MultiCaseGUI);
		
		GUI.Button(new Rect(0+x,2*Box+y,Box,Box),
		string.Empty, SpeedCaseGUI);
		
		GUI.Label(new Rect(Box+x,0+y,Box*3,Box),Data.NumCase.ToString());
		GUI.Label(new Rect(Box+x,Box+y,Box*3,Box),Data.NumMiltiCase.ToString());
		GUI.Label(new Rect(Box+x,Box*2+y,Box*3,Box),Data.NumSpeedCase.ToString());		
	}
	
	/// <summary>
	/// Same layout as CaseBar but shows the counts passed in, with a smaller font and centered
	/// labels; GameOverMenu passes the totals.
	/// </summary>
	void CaseAllBar(float x, float y, int Case, int MultiCase, int SpeedCase)
	{
		float Box = Screen.height/8;
		
		GUI.skin.label.fontSize = Screen.height/15;
		
		GUI.Button(new Rect(0+x,0+y,Box,Box),
		string.Empty, CaseGUI);
		
		GUI.Button(new Rect(0+x,Box+y,Box,Box),
		string.Empty, MultiCaseGUI);
		
		GUI.Button(new Rect(0+x,2*Box+y,Box,Box),
		string.Empty, SpeedCaseGUI);
		
		// Set again here because skin changes persist and CaseBar leaves labels left-aligned.
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(Box+x,0+y,Box*3,Box),Case.ToString());
		GUI.Label(new Rect(Box+x,Box+y,Box*3,Box),MultiCase.ToString());
		GUI.Label(new Rect(Box+x,Box*2+y,Box*3,Box),SpeedCase.ToString());
	}
	
	/// <summary>
	/// Draws five heart slots along the bottom edge; slot n uses LifeGUIOn when Health is at least
	/// n. With Health 3 the first three are lit and two are off; above 5 still shows five lit, zero
	/// or below shows none.
	/// </summary>
	void HealthBar()
	{
		if (Data.Health >= 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/4.85f,Screen.height-Screen.height/8,Screen.height/8,Screen.height/8), LifeGUIOn);
		}
		else
		{
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/4.85f,Screen.height-Screen.height/8,Screen.height/8,Screen.height/8), LifeGUIOff);
		}
		
		if (Data.Health >= 2)
		{
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/7.5f,Screen.height-Screen.height/8,Screen.height/8,Screen.height/8), LifeGUIOn);
		}
		else
		{
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/7.5f,Screen.height-Screen.height/8,Screen.height/8,Screen.height/8), LifeGUIOff);
		}
		
		if (Data.Health >= 3)
		{
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/16,Screen.height-Screen.height/8,Screen.height/8,Screen.height/8), LifeGUIOn);
		}
		else
		{
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/16,Screen.height-Screen.height/8,Screen.height/8,Screen.height/8), LifeGUIOff);
		}
		
		if (Data.Health >= 4)
		{
			GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/100,Screen.height-Screen.height/8,Screen.height/8,Screen.height/8), LifeGUIOn);
		}
		else
		{
			GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/100,Screen.height-Screen.height/8,Screen.height/8,Screen.height/8), LifeGUIOff);
		}
		
		if (Data.Health >= 5)
		{
			GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/12.4f,Screen.height-Screen.height/8,Screen.height/8,Screen.height/8), LifeGUIOn);
		}
		else
		{
			GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/12.4f,Screen.height-Screen.height/8,Screen.height/8,Screen.height/8), LifeGUIOff);
		}
		
		
	}
	
	/// <summary>
	/// Runs on every OnGUI pass while the player is dead, so one-time work must be guarded.
	/// </summary>
	void GameOverMenu()
	{
		// The SaveCase flag makes the case update and save happen once rather than on every GUI
		// event.
		if (Data.SaveCase == false)
		{
			Data.UpdateCase();
			Data.SaveCases();
			Data.SaveCase = true;
		}
		
		// Checked on every pass, so UpdateScore is called whenever Score still exceeds Record.
		if (Data.Score > Data.Record)
		{
			Data.UpdateScore();
		}
		
		
		GUI.skin.box.fontSize = Screen.height/22;
		
        //1 Окно  Конечного результата
        GUI.Box(new Rect(Screen.width/2f - BoxWidth/2,Screen.height/2.2f - BoxHeight/2,BoxWidth,BoxHeight),string.Empty);
		
		//2 Окно  Блок кнопок и очков
        GUI.Box(new Rect(Screen.width/2f-BoxWidth/2.1f,Screen.height/2.2f-(Screen.height/18), BoxWidth/2.2f,BoxHeight/1.9f),string.Empty);
        
		//3 Окно  Очков
        GUI.Box(new Rect(Screen.width/2 + BoxWidth/2.2f*0.05f,Screen.height/2 - Screen.height/2.5f, BoxWidth/2.2f,Screen.height/12),
		Localization.ScoreText + ": " + Data.Score);
		
		//4 Окно  Рекорд
        GUI.Box(new Rect(Screen.width/2 + BoxWidth/2.2f*0.05f,Screen.height/2 - Screen.height/3.5f, BoxWidth/2.2f,Screen.height/12),
		Localization.RecordText + ": " + Data.Record);
		
        MenuButton();
		CaseAllBar(Screen.width/7,Screen.height/2.4f,Data.NumCaseAll,Data.NumMiltiCaseAll,Data.NumSpeedCaseAll);
		HealthBar();
	}
	
	void MenuButton()
    {
        //5 Окно Кнопка Меню
        float SizeButtonX = BoxWidth/2.2f;
		// Buttons are 1/2.2 of the panel width and 1/5 of its height; the restart button sits 1.05
		// button heights below center, just under the menu button.
		float SizeButtonY = BoxHeight/5;
        GUI.skin.button.fontSize = Screen.height/20;
		MenuGUI.fontSize = Screen.height/14;
		// Screen.height/7 is integer division before the float divide: 720 gives 102/4.5, about
		// 22.7 px of text shift.
		MenuGUI.contentOffset = new Vector2(Screen.height/7/4.5f,0);
		RestartGUI.fontSize = Screen.height/18;
		RestartGUI.contentOffset = new Vector2(Screen.height/7/4.5f,0);
		if(GUI.Button(new Rect(Screen.width/2+SizeButtonX*0.05f,Screen.height/2-SizeButtonY*0.05f,SizeButtonX,SizeButtonY),
		Localization.MainMenuText,MenuGUI))
		{
			// Scenes are loaded by name, so "Menu" and "Game1" must be in the build's scene list.
			Application.LoadLevel("Menu");
			audio.PlayOneShot(Button);
		}
        //6 Окно Кнопка Рестарт 
       
        if(GUI.Button(new Rect(Screen.width/2+SizeButtonX*0.05f,Screen.height/2+SizeButtonY*1.05f,SizeButtonX,SizeButtonY),
		Localization.RestartText,RestartGUI))
		{
			Application.LoadLevel("Game1");
			audio.PlayOneShot(Button);
		}
		
		HeartButtonGUI.fontSize = Screen.height/10;
		if(GUI.Button(new Rect(Screen.width/2-SizeButtonX*0.77f,Screen.height/2-SizeButtonY*2.6f,(SizeButtonY*1.8f),(SizeButtonY*1.8f)),"+1",HeartButtonGUI))
		{
			// A heart costs 500 of the total cases and Health is capped at 5; e.g. 1200 cases with
			// Health 3 become 700 and 4, then both values are saved. Otherwise the error sound
			// plays.
			if (Data.Health < 5  && Data.NumCaseAll >= 500)
			{
				Data.NumCaseAll-=500;
				Data.Health++;
				Data.SaveCases();
				Data.SaveHearts();
				audio.PlayOneShot(Button);
			}
			else
			{
				audio.PlayOneShot(ErrorBut);
			}
		}
    }
	
	/// <summary>
	/// Left-pads input with zeros to NumZero characters, e.g. (42, 5) gives "00042"; if the number
	/// already has NumZero or more characters the loop does not run and the digits are returned as
	/// they are.
	/// </summary>
	string ScoreTostring(int input, int NumZero)
	{
		string S = string.Empty;
		
		// For negative input the minus sign counts toward the length.
		int NumZerolvl = NumZero - input.ToString().Length;
		
		for (int i=0;i<NumZerolvl;i++)
		{
			S += "0";
		}
		S += input.ToString();
		return S;
	}
}
