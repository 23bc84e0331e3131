/*
 * Draws an immediate-mode main menu with three screens: main menu, settings and shop. Which screen
 * is drawn is chosen by the Location string, which the screen buttons rewrite. Case counts,
 * record, health and the two global upgrade levels all live on the Prop component, which Start
 * fetches. OnGUI reads them each pass and the shop writes them back, calling the Prop save methods
 * after every change. Sizes and positions are fractions of Screen.width and Screen.height, so the
 * layout scales with the window.
 */
using UnityEngine;

public class MainMenuGUI : MonoBehaviour
{
	public AudioClip Button;

	public AudioClip ErrorBut;

	public Texture Title;

	public Texture Sale;

	public Texture SpeedTex;

	public Texture HealthTex;

	public Texture MultiTex;

	public Texture CaseTex;

	public Texture MultiCaseTex;

	public Texture SpeedCaseTex;

	public GUIStyle CaseGUI;

	public GUIStyle MultiCaseGUI;

	public GUIStyle SpeedCaseGUI;

	public GUIStyle HeartGUI;

	public GUIStyle SettingsGui;

	public GUIStyle BackGUI;

	public GUIStyle MultiSellGUI;

	public GUIStyle SpeedSellGUI;

	public GUIStyle SpeedGUI;

	public GUIStyle MultiGUI;

	public GUIStyle ShopGUI;

	public GUIStyle StartGUI;

	/// <summary>
	/// Found in Start on the scene object named "Prop"; OnGUI dereferences it on every pass, so
	/// that object must exist before the first GUI event.
	/// </summary>
	private Prop Data;

	/// <summary>
	/// Any value other than "MainMenu", "Settings" or "Shop" makes OnGUI draw nothing.
	/// </summary>
	public string Location;

	private void Start()
	{
		this.Location = "MainMenu";
		this.Data = GameObject.Find("Prop").GetComponent<Prop>();
	}

	/// <summary>
	/// Unity may call this several times per frame, once per GUI event, so the branch is
	/// re-evaluated on each call.
	/// </summary>
	private void OnGUI()
	{
		switch (this.Location)
		{
		case "MainMenu":
			this.MainMenu();
			break;
		case "Settings":
			this.Settings();
			break;
		case "Shop":
			this.Shop();
			break;
		}
	}

	/// <summary>
	/// Draws three icons stacked vertically from (x, y), one for each case type, each with its
	/// count label to its right. The icons are buttons whose click result is ignored, so they only
	/// display.
	/// </summary>
	private void CaseAllBar(float x, float y, int Case, int MultiCase, int SpeedCase)
	{
		// The division is an integer one. At height 720 a cell is 90 px and each count
		// label is 270 px wide.
		float cellSize = Screen.height / 8;
		// These skin settings stay in effect for later GUI calls in the same pass, so callers set
		// their own label style again afterwards.
		GUI.skin.label.alignment = TextAnchor.MiddleLeft;
		GUI.skin.label.fontSize = Screen.height / 13;
		GUI.Button(new Rect(0f + x, 0f + y, cellSize, cellSize), string.Empty, this.CaseGUI);
		GUI.Button(new Rect(0f + x, cellSize + y, cellSize, cellSize), string.Empty, this.MultiCaseGUI);
		GUI.Button(new Rect(0f + x, 2f * cellSize + y, cellSize, cellSize), string.Empty, this.SpeedCaseGUI);
		GUI.Label(new Rect(cellSize + x, 0f + y, cellSize * 3f, cellSize), Case.ToString());
		GUI.Label(new Rect(cellSize + x, cellSize + y, cellSize * 3f, cellSize), MultiCase.ToString());
		GUI.Label(new Rect(cellSize + x, cellSize * 2f + y, cellSize * 3f, cellSize), SpeedCase.ToString());
	}

	private void MainMenu()
	{
		// Several operands are integers, so parts of these sums are truncated before any float
		// maths is done.
		GUI.Box(new Rect(Screen.width / 30, Screen.height / 25 + Screen.height / 5f, Screen.width / 1.5f, Screen.height - Screen.height / 25 * 2 - Screen.height / 5f), string.Empty);
		GUI.DrawTexture(new Rect(Screen.width / 17, Screen.height / 23, Screen.width / 1.65f, Screen.height / 5.5f), this.Title);
		// This icon sits at the same rect as the one in Settings, so the same spot toggles between
		// the two screens.
		if (GUI.Button(new Rect(Screen.width / 15, Screen.height - Screen.height / 4.5f, Screen.height / 7, Screen.height / 7), string.Empty, this.SettingsGui))
		{
			this.Location = "Settings";
			base.audio.PlayOneShot(this.Button);
		}
		this.ShopGUI.fontSize = Screen.height / 20;
		// Screen.height / 7 is an integer division done first; at height 720 it gives 102, and the
		// offset is then 102 / 4.5 ≈ 22.7 px.
		this.ShopGUI.contentOffset = new Vector2(Screen.height / 7 / 4.5f, 0f);
		if (GUI.Button(new Rect(Screen.width / 6, Screen.height - Screen.height / 4.5f, Screen.height / 2.5f, Screen.height / 7), Localization.StoreText, this.ShopGUI))
		{
			this.Location = "Shop";
			base.audio.PlayOneShot(this.Button);
		}
		this.StartGUI.fontSize = Screen.height / 24;
		this.StartGUI.contentOffset = new Vector2(Screen.height / 7 / 4.5f, 0f);
		if (GUI.Button(new Rect(Screen.width / 2.34f, Screen.height - Screen.height / 4.5f, Screen.height / 2.5f, Screen.height / 7), Localization.ConnectText, this.StartGUI))
		{
			// Switches the scene to "Game1" right after the click.
			Application.LoadLevel("Game1");
			base.audio.PlayOneShot(this.Button);
		}
		this.CaseAllBar(Screen.width / 17, Screen.height / 25 + Screen.height / 4f, this.Data.NumCaseAll, this.Data.NumMiltiCaseAll, this.Data.NumSpeedCaseAll);
		GUI.skin.box.fontSize = Screen.height / 20;
		GUI.skin.box.alignment = TextAnchor.MiddleCenter;
		GUI.Box(new Rect(Screen.width / 2 - Screen.width / 8, Screen.height / 25 + Screen.height / 3.7f, Screen.width / 3.2f, Screen.height / 12), Localization.RecordText + ": " + this.Data.Record.ToString());
		this.HeartGUI.fontSize = Screen.height / 11;
		GUI.skin.button.fontSize = Screen.height / 20;
		// The heart is drawn as a button showing Health, but the click result is not used here.
		GUI.Button(new Rect(Screen.width / 2 - Screen.height / 8, Screen.height / 2 - Screen.height / 12, Screen.height / 3, Screen.height / 3), this.Data.Health.ToString(), this.HeartGUI);
	}

	private void Settings()
	{
		GUI.Box(new Rect(Screen.width / 30, Screen.height / 25 + Screen.height / 5f, Screen.width / 1.5f, Screen.height - Screen.height / 25 * 2 - Screen.height / 5f), string.Empty);
		GUI.DrawTexture(new Rect(Screen.width / 17, Screen.height / 23, Screen.width / 1.65f, Screen.height / 5.5f), this.Title);
		// Placeholder text; this screen offers nothing but the way back.
		GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 25 + Screen.height / 2f, Screen.height / 2.1f, Screen.height / 10), "Coming Soon");
		if (GUI.Button(new Rect(Screen.width / 15, Screen.height - Screen.height / 4.5f, Screen.height / 7, Screen.height / 7), string.Empty, this.SettingsGui))
		{
			this.Location = "MainMenu";
			base.audio.PlayOneShot(this.Button);
		}
	}

	private void Shop()
	{
		GUI.Box(new Rect(Screen.width / 2 - Screen.width / 7.6f, Screen.height / 25 + Screen.height / 4.5f, Screen.width / 3.2f, Screen.height - Screen.height / 25 * 2 - Screen.height / 4f), string.Empty);
		GUI.Box(new Rect(Screen.width / 20, Screen.height / 25 + Screen.height / 4.5f, Screen.width / 3.2f, Screen.height - Screen.height / 25 * 2 - Screen.height / 4f), string.Empty);
		GUI.Box(new Rect(Screen.width - Screen.width / 3.2f, Screen.height / 25 + Screen.height / 4.5f, Screen.width / 3.6f, Screen.height - Screen.height / 25 * 2 - Screen.height / 4f), string.Empty);
		GUI.DrawTexture(new Rect(Screen.width / 17, Screen.height / 23, Screen.width / 1.65f, Screen.height / 5.5f), this.Title);
		// Occupies the same rect as the settings icon on the main menu and returns there.
		if (GUI.Button(new Rect(Screen.width / 15, Screen.height - Screen.height / 4.5f, Screen.height / 7, Screen.height / 7), string.Empty, this.BackGUI))
		{
			this.Location = "MainMenu";
			base.audio.PlayOneShot(this.Button);
		}
		// Trades one multi-case for 25 normal cases, e.g. 2 multi and 10 cases become 1 and 35.
		// With none left, only the error sound plays and nothing changes.
		if (GUI.Button(new Rect(Screen.width / 6.1f, Screen.height - Screen.height / 4.5f, Screen.height / 7, Screen.height / 7), string.Empty, this.MultiSellGUI))
		{
			if (this.Data.NumMiltiCaseAll > 0)
			{
				this.Data.NumMiltiCaseAll--;
				this.Data.NumCaseAll += 25;
				this.Data.SaveCases();
				base.audio.PlayOneShot(this.Button);
			}
			else
			{
				base.audio.PlayOneShot(this.ErrorBut);
			}
		}
		// Same exchange for speed-cases: one is traded for 25 normal cases.
		if (GUI.Button(new Rect(Screen.width / 3.8f, Screen.height - Screen.height / 4.5f, Screen.height / 7, Screen.height / 7), string.Empty, this.SpeedSellGUI))
		{
			if (this.Data.NumSpeedCaseAll > 0)
			{
				this.Data.NumSpeedCaseAll--;
				this.Data.NumCaseAll += 25;
				this.Data.SaveCases();
				base.audio.PlayOneShot(this.Button);
			}
			else
			{
				base.audio.PlayOneShot(this.ErrorBut);
			}
		}
		GUI.skin.label.fontSize = Screen.height / 15;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(Screen.width / 2 - Screen.width / 8, Screen.height / 25 + Screen.height / 4.5f, Screen.height / 2.1f, Screen.height / 10), Localization.StoreText);
		GUI.skin.button.fontSize = Screen.height / 28;
		this.HeartGUI.fontSize = Screen.height / 14;
		this.MultiGUI.fontSize = Screen.height / 10;
		this.SpeedGUI.fontSize = Screen.height / 14;
		// Buys one Health for 500 normal cases. Both SaveCases and SaveHearts are called because
		// two stored values change.
		if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 22, Screen.height / 2 - Screen.height / 9f, Screen.height / 4.5f, Screen.height / 4.5f), this.Data.Health.ToString(), this.HeartGUI))
		{
			if (this.Data.NumCaseAll >= 500)
			{
				this.Data.NumCaseAll -= 500;
				this.Data.Health++;
				this.Data.SaveCases();
				this.Data.SaveHearts();
				base.audio.PlayOneShot(this.Button);
			}
			else
			{
				base.audio.PlayOneShot(this.ErrorBut);
			}
		}
		if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 8, Screen.height / 2 + Screen.height / 6.8f, Screen.height / 4.5f, Screen.height / 4.5f), "x" + this.Data.MultiGlobal.ToString(), this.MultiGUI))
		{
			// The price grows with the level: at MultiGlobal 3 it costs 30 multi-cases and raises
			// the level to 4. Purchases stop once the level reaches 100.
			if (this.Data.NumMiltiCaseAll >= 10 * this.Data.MultiGlobal && this.Data.MultiGlobal < 100)
			{
				this.Data.NumMiltiCaseAll -= 10 * this.Data.MultiGlobal;
				this.Data.MultiGlobal++;
				this.Data.SaveCases();
				this.Data.SaveGlobal();
				base.audio.PlayOneShot(this.Button);
			}
			else
			{
				base.audio.PlayOneShot(this.ErrorBut);
			}
		}
		if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 30, Screen.height / 2 + Screen.height / 6.8f, Screen.height / 4.5f, Screen.height / 4.5f), this.Data.SpeedGlobal.ToString(), this.SpeedGUI))
		{
			// Speed is bought downward toward 1, and a lower level costs more: from SpeedGlobal 10
			// it costs 100 speed-cases, from 2 it costs 900. At 1 the purchase is refused.
			if (this.Data.NumSpeedCaseAll >= 100 * (11 - this.Data.SpeedGlobal) && this.Data.SpeedGlobal > 1)
			{
				this.Data.NumSpeedCaseAll -= 100 * (11 - this.Data.SpeedGlobal);
				this.Data.SpeedGlobal--;
				this.Data.SaveCases();
				this.Data.SaveGlobal();
				base.audio.PlayOneShot(this.Button);
			}
			else
			{
				base.audio.PlayOneShot(this.ErrorBut);
			}
		}
		GUI.DrawTexture(new Rect(Screen.width / 15, Screen.height / 1.5f, Screen.width / 3.5f, Screen.height / 10), this.Sale);
		this.CaseAllBar(Screen.width / 17, Screen.height / 25 + Screen.height / 4.5f, this.Data.NumCaseAll, this.Data.NumMiltiCaseAll, this.Data.NumSpeedCaseAll);
		string speedCost;
		// These price strings use the same formulas and limits as the purchase checks above, so
		// what is shown matches what will be charged, or "Max" when the level can no longer
		// change.
		if (this.Data.SpeedGlobal > 1)
		{
			speedCost = (100 * (11 - this.Data.SpeedGlobal)).ToString();
		}
		else
		{
			speedCost = "Max";
		}
		string multiCost;
		if (this.Data.MultiGlobal < 100)
		{
			multiCost = (10 * this.Data.MultiGlobal).ToString();
		}
		else
		{
			multiCost = "Max";
		}
		// The three info rows, for heart, multiplier and speed, share one width, 95% of the
		// right-hand box, and differ only in y and content.
		this.InfoShop(Screen.width - Screen.width / 3.4f, Screen.height / 2 - Screen.width / 7, Screen.height / 10, this.CaseTex, this.HealthTex, "500", Screen.width / 3.6f * 0.95f, Localization.HeartInfoText);
		this.InfoShop(Screen.width - Screen.width / 3.4f, Screen.height / 2 - Screen.height / 100, Screen.height / 10, this.MultiCaseTex, this.MultiTex, multiCost, Screen.width / 3.6f * 0.95f, Localization.MultiInfoText);
		this.InfoShop(Screen.width - Screen.width / 3.4f, Screen.height / 2 + Screen.height / 4.8f, Screen.height / 10, this.SpeedCaseTex, this.SpeedTex, speedCost, Screen.width / 3.6f * 0.95f, Localization.SpeedInfoText);
	}

	/// <summary>
	/// Lays out one shop info row. On top are the bonus icon at the left, the price right-aligned
	/// after it and a 70%-size case icon at the right end. Below is a box with the description.
	/// With MaxWidth 100 and Size 20, the price label spans x+20 to x+80 and the case icon starts
	/// at x+80 with size 14.
	/// </summary>
	private void InfoShop(float x, float y, float Size, Texture Case, Texture Bonus, string Value, float MaxWidth, string Info)
	{
		GUI.skin.label.alignment = TextAnchor.MiddleRight;
		GUI.skin.label.fontSize = Screen.height / 22;
		GUI.DrawTexture(new Rect(x, y, Size, Size), Bonus);
		GUI.Label(new Rect(x + Size, y, MaxWidth - Size - Size, Size), Value);
		GUI.DrawTexture(new Rect(x + Size + (MaxWidth - Size * 2f), y, Size * 0.7f, Size * 0.7f), Case);
		GUI.skin.box.fontSize = Screen.height / 40;
		GUI.Box(new Rect(x, y + Size * 1.1f, MaxWidth * 0.95f, Size), Info);
	}
}
