/*
 * Holds UI strings as static fields that other scripts such as GamePlayGUI read directly, refilled
 * on every Update from Application.systemLanguage. Only Russian and English are handled; any other
 * language leaves the fields at their previous values, which are null if no case has matched yet.
 */
using UnityEngine;

public class Localization : MonoBehaviour {
	/// <summary>
	/// Static, so one set of strings is shared by all scripts, and each stays null until an Update
	/// of an active Localization component has assigned it.
	/// </summary>
	public static string ScoreText;
	public static string RecordText;
	public static string RestartText;
	public static string MainMenuText;
	public static string StoreText;
	public static string HeartInfoText;
	public static string SpeedInfoText;
	public static string MultiInfoText;
	public static string ConnectText;
	// Update is called once per frame
	void Update () 
	{
		// Re-evaluated every frame; the newline characters in the info texts split them across
		// lines when drawn.
		switch (Application.systemLanguage)
		{
			case SystemLanguage.Russian:
				ScoreText = "Счёт";
				RecordText = "Рекорд";
				RestartText = "Рестарт";
				MainMenuText = "В меню";
				StoreText = "Магазин";
				HeartInfoText = "Закупитесь дополнительным\nздоровьем, что бы иметь\nшанс на ошибку";
				SpeedInfoText = "Уменьшайте игровое ускорение,\nчто бы легче входить\nв повороты";
				MultiInfoText = "Постоянный мультипликатор\nигрового счета";
				ConnectText = "Соединить";
				break;
			case SystemLanguage.English:
				ScoreText = "Score";
				RecordText = "Record";
				RestartText = "Restart";
				MainMenuText = "Menu";
				StoreText = "Store";
				HeartInfoText = "Purchase additional health\nthat would have a chance\nto make a mistake";
				SpeedInfoText = "Reduce gaming acceleration\nthat would be easier\nto enter the turns";
				MultiInfoText = "Constant multiplier\nthe gaming account";
				ConnectText = "Connect";
				break;
		}
		
	}
}
