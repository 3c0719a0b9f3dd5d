/*
 * Draws the in-game HUD with Unity's immediate-mode GUI and runs the timers behind it. Start finds
 * the player ship on this object and the scene objects named "GameStats" and "GameSystem", then
 * starts a fade-in. Update counts down the fade, message and level-transition timers. OnGUI reads
 * the resulting alpha and flag fields to draw the stat bars, the dialogs, the pause and settings
 * menus, and a black full-screen overlay. Other code calls ShowGameMessage and ShowScreenMessage
 * to post messages; the jump button starts a timed sequence that ends in LevelNext.
 */
using System;
using UnityEngine;

public class InterfaceSystem : MonoBehaviour
{
	//Ссылаемые объекты
	public PlayerShip PlayerControl;
	public GUISkin GameSkin;
	public GUIStyle GameText;
	public bool EndGame;
	public bool GameMessage;
	public bool EnemyMessage;
	public string MessageText;
	public string EnemyMessageText;
	/// <summary>
	/// Seconds left for the ally dialog; during its last second this value also becomes the
	/// dialog's alpha.
	/// </summary>
	public float MessageTimer;
	public float EnemyMessageTimer;
	public GameStats Stats;
	public GameSystem System;
	public GameObject UseButton;
	//Интерфейс
	public Texture2D ShipIcon;
	public Texture2D BarIcon;
	public Texture2D ShieldBar;
	public Texture2D ArmorBar;
	public Texture2D CargoBar;
	public Texture2D AmmoBar;
	public Texture2D DialogFace;
	public Texture2D  EnemyDialogFace;
	public float AlphaAlly;
	public float AlphaEnemy;
	public bool ShowInterface;
	public bool GamePause;
	public bool Menu;
	//Системный месседж
	public float SMessageTime;
	public float SMessageAlpha;
	public string SMessageText;
	public bool SMessage;
	//Загрузочный титр
	public bool GameStart;
	public bool GameEnd;
	public float EndTimer;
	public float StartTimer;
	/// <summary>
	/// Opacity of the black full-screen overlay drawn at the end of OnGUI. It changes by deltaTime
	/// / LoadImgRate each frame, so LoadImgRate is the number of seconds one full fade takes.
	/// </summary>
	public float LoadImgAlpha;
	public float LoadImgRate;
	//Конец миссии/уровня/цикла
	public bool MissionEnd;
	public bool MissionLoadNext;
	public float MissionLoadTimer;

	/// <summary>
	/// PlayerControl comes from this same GameObject. The two scene objects are found by exact
	/// name, so renaming either of them breaks these lookups.
	/// </summary>
	private void Start()
	{
		PlayerControl = GetComponent<PlayerShip>();
		Stats = GameObject.Find("GameStats").GetComponent<GameStats>();
		System = GameObject.Find("GameSystem").GetComponent<GameSystem>();
		SetRezolution();
		LoadImg();
	}
	
	/// <summary>
	/// Starts a fade-in from a fully black overlay. At a rate of 1.5, alpha drops from 1 to 0 in
	/// 1.5 seconds, while GameStart stays true for the full 3 seconds.
	/// </summary>
	public void LoadImg()
	{
		GameStart = true;
		StartTimer = 3;
		LoadImgAlpha = 1f;
		LoadImgRate = 1.5f;
		ShowInterface = true;
	}
	
	/// <summary>
	/// Each later check overrides the earlier ones, so the largest threshold exceeded decides the
	/// sizes. For example, a 1200-pixel-wide screen passes the 400, 700, 1000 and 1100 checks and
	/// ends with 22/26/24. Widths of 400 or less leave the skin's sizes as they are.
	/// </summary>
	public void SetRezolution()
	{
		if(Screen.width > 400)
		{ 
			GameSkin.GetStyle("Button").fontSize = 9;
			GameSkin.GetStyle("BarLabel").fontSize = 18;
			GameSkin.GetStyle("MessageLabel").fontSize = 15;
		}
		
		if(Screen.width > 700)
		{ 
			GameSkin.GetStyle("Button").fontSize = 12;
			GameSkin.GetStyle("BarLabel").fontSize = 22;
			GameSkin.GetStyle("MessageLabel").fontSize = 20;
		}
                if(Screen.width > 1000)
		{ 
			GameSkin.GetStyle("Button").fontSize = 20;
			GameSkin.GetStyle("BarLabel").fontSize = 24;
			GameSkin.GetStyle("MessageLabel").fontSize = 24;
		}
		
		if(Screen.width > 1100)
		{ 
			GameSkin.GetStyle("Button").fontSize = 22;
			GameSkin.GetStyle("BarLabel").fontSize = 26;
			GameSkin.GetStyle("MessageLabel").fontSize = 24;
		}
		
		if(Screen.width > 1400)
		{ 
			GameSkin.GetStyle("Button").fontSize = 25;
			GameSkin.GetStyle("BarLabel").fontSize = 28;
			GameSkin.GetStyle("MessageLabel").fontSize = 26;
		}
		
		if(Screen.width > 1800)
		{ 
			GameSkin.GetStyle("Button").fontSize = 28;
			GameSkin.GetStyle("BarLabel").fontSize = 30;
			GameSkin.GetStyle("MessageLabel").fontSize = 28;
		}

		if(Screen.width > 2000)
		{ 
			GameSkin.GetStyle("Button").fontSize = 32;
			GameSkin.GetStyle("BarLabel").fontSize = 32;
			GameSkin.GetStyle("MessageLabel").fontSize = 32;
		}
	}
	
	private void Update()
	{
		if(GameStart)
		{
			if(StartTimer > 0)
			{
				StartTimer -= Time.deltaTime;
				LoadImgAlpha -= Time.deltaTime / LoadImgRate;
			}
			else
				GameStart = false;
		}
		
		// Fades the overlay in toward black while EndTimer runs down. Nothing in this class sets
		// GameEnd or EndTimer.
		if(GameEnd)
		{
			if(EndTimer > 0)
			{
				EndTimer -= Time.deltaTime;
				LoadImgAlpha += Time.deltaTime / LoadImgRate;
			}
			else
                              GameEnd = false;
		}
		
		if(MissionLoadNext)
		{
			if(MissionLoadTimer > 0)
			{
				// Parents the main camera to this object on every frame of the sequence, so it
				// follows the ship as MoveUp lifts it.
				GameObject.Find("Main Camera").transform.parent = transform;
				MissionLoadTimer -= Time.deltaTime;
				LoadImgAlpha += Time.deltaTime / LoadImgRate;
				PlayerControl.MoveUp(3f);
				// About 0.1 seconds before the timer ends, the ship's load object is deactivated.
				// LevelNext runs on the first frame after the timer reaches zero or below.
				if(MissionLoadTimer <= 0.1f)
                              PlayerControl.PlayerShipLoad.SetActive(false);
			}
			else
			{
				MissionLoadNext = false;
				LevelNext();
			}
		}
		
		// Shared fade pattern for all three message kinds: alpha stays at 1 until one second
		// remains, then equals the remaining time. For example, a 4-second message is fully opaque
		// for 3 seconds and then fades out over the last second. Once the timer drops below zero,
		// the text is cleared and the flag is dropped.
		if(SMessageTime >= 0)
		{
			SMessageTime -= Time.deltaTime;
			if(SMessageTime <= 1f)
				SMessageAlpha = SMessageTime;
			else
                              SMessageAlpha = 1f;
		}
		else
		{
			SMessageText = String.Empty;
			SMessage = false;
		}
		
		if(MessageTimer >= 0)
		{
			MessageTimer -= Time.deltaTime;
			if(MessageTimer <= 1f)
                              AlphaAlly = MessageTimer;
                       else
			AlphaAlly = 1f;
		}
                else
		{
			GameMessage = false;
                       MessageText = String.Empty;
		}

		if(EnemyMessageTimer >= 0)
		{
			EnemyMessageTimer -= Time.deltaTime;
			if(EnemyMessageTimer <= 1f)
                              AlphaEnemy = EnemyMessageTimer;
                       else
			AlphaEnemy = 1f;
		}
                else
		{
			// Unlike the ally dialog, the enemy alpha is reset to 1 when its message expires.
			AlphaEnemy = 1f;
			EnemyMessage = false;
                       EnemyMessageText = String.Empty;
		}
		
		// Lookups are retried every frame while either reference is missing, using the same object
		// names as Start.
		if(Stats == null)
		Stats = GameObject.Find("GameStats").GetComponent<GameStats>();
		
		if(System == null)
		System = GameObject.Find("GameSystem").GetComponent<GameSystem>();
	}
	
	void OnGUI()
	{
		// Positions are fractions of half the screen size in pixels, measured from the top-left
		// corner, so the layout scales with resolution. Screen.width/2 is integer division before
		// the float multiply.
		if(ShowInterface)
		{
			//Messages
			if(GameMessage)
			{
				GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, AlphaAlly);
				GUI.DrawTexture(new Rect((Screen.width/2)*0.085f, (Screen.height/2)*0.525f, Screen.width/11, Screen.width/11), DialogFace);
				GUI.DrawTexture(new Rect((Screen.width/2)*0.06f, (Screen.height/2)*0.45f, Screen.width/8.5f, Screen.width/8f), Resources.Load<Texture2D>("AllyBack"));
				GUI.Label(new Rect((Screen.width/2)*0.345f, (Screen.height/2)*0.54f, Screen.width/5, Screen.height/6), MessageText, GameSkin.GetStyle("MessageLabel"));
				GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1f);
			}

			if(EnemyMessage)
			{
				GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, AlphaEnemy);
				// The negative width makes this rect extend leftward from near the right edge,
				// which mirrors the enemy face compared with the ally face.
				GUI.DrawTexture(new Rect((Screen.width/2)*1.955f, (Screen.height/2)*0.525f, -Screen.width/11, Screen.width/11), EnemyDialogFace);
				GUI.DrawTexture(new Rect((Screen.width/2)*1.72f, (Screen.height/2)*0.45f, Screen.width/8.5f, Screen.width/8f), Resources.Load<Texture2D>("EnemyBack"));
				GUI.Label(new Rect((Screen.width/2)*1.345f, (Screen.height/2)*0.54f, Screen.width/5, Screen.height/6), EnemyMessageText, GameSkin.GetStyle("MessageLabel"));
				GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1f);
			}
			
			if(SMessage)
			{
				GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, SMessageAlpha);
				GUI.Label(new Rect((Screen.width/2)*0.7f, (Screen.height/2)*0.5f, Screen.width/3, Screen.height/6), SMessageText, GameSkin.GetStyle("SMessage"));
				GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1f);
			}
			
			//Bars
			GUI.DrawTexture (new Rect((Screen.width/ 2)*0.16f, (Screen.height/2)*0.085f, (Screen.width / 6.1f) * (PlayerControl.Shield / PlayerControl.FShieldMax), Screen.width/65), ShieldBar);
			GUI.DrawTexture (new Rect((Screen.width / 2)*0.129f, (Screen.height/2)*0.1795f, (Screen.width / 6.1f) * (PlayerControl.Armor / PlayerControl.FArmorMax), Screen.width/65), ArmorBar);
			// Cargo and ammo are cast to float so that the ratio is computed in floating point.
			GUI.DrawTexture (new Rect((Screen.width / 2)*0.0925f, (Screen.height/2)*0.2835f, (Screen.width / 6.1f) * ((float)PlayerControl.Cargo / PlayerControl.FCargoMax), Screen.width/65), CargoBar);
			GUI.DrawTexture (new Rect((Screen.width / 2)*0.0625f, (Screen.height/2)*0.382f, (Screen.width / 6.1f) * ((float)PlayerControl.SecondAmmoCount / PlayerControl.FAmmoStoreMax), Screen.width/65), AmmoBar);
			// Drawn after the four bars, so this full-screen texture lies on top of them.
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), Resources.Load<Texture2D>("Background"));
			//Text
			GUI.Label(new Rect((Screen.width/2)*0.51f, (Screen.height/2)*0.275f, Screen.width/6, Screen.width/6), "" + PlayerControl.Cargo + "/" + PlayerControl.FCargoMax , GameSkin.GetStyle("BarLabel"));
			GUI.Label(new Rect((Screen.width/2)*0.58f, (Screen.height/2)*0.06f, Screen.width/6, Screen.width/6), "" + Mathf.Round(PlayerControl.Shield) + "/" + Mathf.Round(PlayerControl.FShieldMax), GameSkin.GetStyle("BarLabel"));
			GUI.Label(new Rect((Screen.width/2)*0.55f, (Screen.height/2)*0.17f, Screen.width/6, Screen.width/6), "" + Mathf.Round(PlayerControl.Armor) + "/" + Mathf.Round(PlayerControl.FArmorMax), GameSkin.GetStyle("BarLabel"));
			GUI.Label(new Rect((Screen.width/2)*0.47f, (Screen.height/2)*0.385f, Screen.width/6, Screen.width/6), "" + PlayerControl.SecondAmmoCount + "/" + PlayerControl.FAmmoStoreMax, GameSkin.GetStyle("BarLabel"));
			GUI.Label(new Rect((Screen.width/2)*0.85f, (Screen.height/2)*0.05f, Screen.width / 6, Screen.width/6), Stats.LoadText.InterfaceText[0] + (PlayerControl.Level+1), GameSkin.GetStyle("BarLabel"));
			GUI.Label(new Rect((Screen.width/2)*0.85f, (Screen.height/2)*0.12f, Screen.width / 6, Screen.width/6), Stats.LoadText.InterfaceText[1] + (int)((PlayerControl.Exp / PlayerControl.MaxExp) * 100) + "%", GameSkin.GetStyle("BarLabel"));
			GUI.Label(new Rect((Screen.width/2)*0.85f, (Screen.height/2)*0.19f, Screen.width / 6, Screen.width/6), Stats.LoadText.InterfaceText[2] + PlayerControl.BaseDistance.ToString("N"), GameSkin.GetStyle("BarLabel"));
			GUI.Label(new Rect((Screen.width/2)*0.85f, (Screen.height/2)*0.26f, Screen.width / 6, Screen.width/6), PlayerControl.Money + " $", GameSkin.GetStyle("BarLabel"));
			// Energy label has three states: the charge percentage while Energy is below
			// MaxEnergy, else the truncated PowerTimer while it is positive, else the fixed text
			// at index 5.
			if(PlayerControl.MaxEnergy > PlayerControl.Energy)
			GUI.Label(new Rect((Screen.width/2)*0.85f, (Screen.height/2)*0.32f, Screen.width / 6, Screen.width/6), Stats.LoadText.InterfaceText[3] + (int)((PlayerControl.Energy / PlayerControl.MaxEnergy)*100) + "%", GameSkin.GetStyle("BarLabel"));
			else if(PlayerControl.PowerTimer > 0)
			GUI.Label(new Rect((Screen.width/2)*0.85f, (Screen.height/2)*0.32f, Screen.width / 6, Screen.width/6), Stats.LoadText.InterfaceText[4] + (int)PlayerControl.PowerTimer, GameSkin.GetStyle("BarLabel"));
			else
			GUI.Label(new Rect((Screen.width/2)*0.85f, (Screen.height/2)*0.32f, Screen.width / 6, Screen.width/6), Stats.LoadText.InterfaceText[5], GameSkin.GetStyle("BarLabel"));
			// Quest progress is shown as a truncated percentage: Progress 3 of ProgressMax 4
			// prints 75%.
			if(PlayerControl.Quest.QuestActive) //Quest Window
			GUI.Label(new Rect((Screen.width/4)*2.8f, (Screen.height/2)*0.05f, Screen.width/4.4f, Screen.height/6), PlayerControl.Quest.QuestInfo + "\n" + Stats.LoadText.InterfaceText[6] + (int)((PlayerControl.Quest.Progress / PlayerControl.Quest.ProgressMax) * 100) + "%\n" + Stats.LoadText.InterfaceText[7] + PlayerControl.Quest.QuestPriceInfo, GameSkin.GetStyle("MessageLabel"));
			// The escape and teleport countdowns share the same rect, so if both flags are set the
			// two labels overlap.
			if(PlayerControl.EscapeLevel)
			GUI.Label(new Rect((Screen.width/2)*0.85f, (Screen.height/2)*0.45f, Screen.width / 6, Screen.width/6), Stats.LoadText.InterfaceText[8] + PlayerControl.EscapeLevelTime.ToString("N") + Stats.LoadText.InterfaceText[9], GameSkin.GetStyle("BarLabel"));
			if(PlayerControl.Teleportation)
			GUI.Label(new Rect((Screen.width/2)*0.85f, (Screen.height/2)*0.45f, Screen.width / 6, Screen.width/6), Stats.LoadText.InterfaceText[10] + PlayerControl.TeleportTime.ToString("N") + Stats.LoadText.InterfaceText[11], GameSkin.GetStyle("BarLabel"));
			//User button
			if(PlayerControl.UseTarget != null)
			{
				UseButton.SetActive(true);
				UseButton.GetComponent<EasyButton>().receiverGameObject = PlayerControl.UseTarget.gameObject;
			}
			else
				UseButton.SetActive(false);
			//Pause button
			GUI.DrawTexture(new Rect((Screen.width/2)*1.875f, 0, Screen.width / 16, Screen.width/16), Resources.Load<Texture2D>("Pause"));
			if (GUI.Button(new Rect((Screen.width/2)*1.875f, 0, Screen.width / 16, Screen.width/16), string.Empty, GameSkin.GetStyle("INButton")))
			{  
				GamePause = true;
				Time.timeScale = 0.01f;
			}
			
			// Only available while PowerMax is set. It hides the HUD and starts the 7-second
			// MissionLoadNext sequence in Update, during which the overlay goes from 0 to black at
			// rate 7, so it is fully black just as LevelNext runs.
			if(PlayerControl.PowerMax)
			{
				GUI.DrawTexture(new Rect((Screen.width/2)*1.125f, 0, Screen.width / 12, Screen.width/12), Resources.Load<Texture2D>("Jump"));
				if (GUI.Button(new Rect((Screen.width/2)*1.125f, 0, Screen.width / 12, Screen.width/12), string.Empty, GameSkin.GetStyle("INButton")))
				{  
					ShowInterface = false;
					PlayerControl.FlyEffect.SetActive(true);
					PlayerControl.ControlPanel.gameObject.SetActive(false);
					MissionLoadNext = true;
					MissionLoadTimer = 7f;
					LoadImgAlpha = 0f;
					LoadImgRate = 7f;
				}
			}
		}
		
		// Drawn even when ShowInterface is false. Menu chooses between the three-button pause
		// panel and the settings screen.
		if(GamePause)
		{
			
			if(!Menu)
			{
				GUI.DrawTexture(new Rect((Screen.width/2)*0.7f, (Screen.height/2)*0.5f, Screen.width/3f, Screen.height/2f), Resources.Load<Texture2D>("ShopBack"));
				// Resume restores normal time scale.
				if(GUI.Button(new Rect((Screen.width/2)*0.8f, (Screen.height/2)*0.6f, Screen.width/5, Screen.height/10),  Stats.LoadText.InterfaceText[12], GameSkin.GetStyle("Button")))
				{
					GamePause = false;
					Time.timeScale = 1f;
				}
				
				if(GUI.Button(new Rect((Screen.width/2)*0.8f, (Screen.height/2)*0.9f, Screen.width/5, Screen.height/10),  Stats.LoadText.InterfaceText[13], GameSkin.GetStyle("Button")))
				{
					Menu = true;
				}

				// Leaves the level through the player's escape countdown, set to 5 seconds with
				// FastExit, and resumes normal time so that the countdown can run.
				if(GUI.Button(new Rect((Screen.width/2)*0.8f, (Screen.height/2)*1.2f, Screen.width/5, Screen.height/10),  Stats.LoadText.InterfaceText[14], GameSkin.GetStyle("Button")))
				{
                               PlayerControl.EscapeLevelTime = 5f;
					PlayerControl.EscapeLevel = true;
					PlayerControl.FastExit = true;
					GamePause = false;
					Time.timeScale = 1f;
				}
			}
			else
			{
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), Resources.Load<Texture2D>("Pref"));
				// Each settings button shows the name GetName returns for the current value.
				// Clicking it flips the value between 0 and 1, or cycles it, and saves right away.
				if(GUI.Button(new Rect((Screen.width/2)*0.4f, (Screen.height/2)*0.25f, Screen.width/5, Screen.height/8),  Stats.Settng.GetName("SubEffects", Stats.Settng.SubEffectOff), GameSkin.GetStyle("Button")))
				{
					if(Stats.Settng.SubEffectOff == 0)
						Stats.Settng.SubEffectOff = 1;
					else
						Stats.Settng.SubEffectOff = 0;
					Stats.Settng.SaveSett();
				}
				
				if(GUI.Button(new Rect((Screen.width/2)*0.4f, (Screen.height/2)*0.45f, Screen.width/5, Screen.height/8), Stats.Settng.GetName("Sound", Stats.Settng.SoundOff), GameSkin.GetStyle("Button")))
				{
					if(Stats.Settng.SoundOff == 0)
						Stats.Settng.SoundOff = 1;
					else
						Stats.Settng.SoundOff = 0;
					Stats.Settng.SaveSett();
				}
				
				if(GUI.Button(new Rect((Screen.width/2)*0.4f, (Screen.height/2)*0.65f, Screen.width/5, Screen.height/8), Stats.Settng.GetName("Music", Stats.Settng.MusicOff), GameSkin.GetStyle("Button")))
				{
					if(Stats.Settng.MusicOff == 0)
						Stats.Settng.MusicOff = 1;
					else
						Stats.Settng.MusicOff = 0;
					Stats.Settng.SaveSett();
				}
				
				if(GUI.Button(new Rect((Screen.width/2)*1.2f, (Screen.height/2)*0.25f, Screen.width/5, Screen.height/8), Stats.Settng.GetName("Lang", Stats.Settng.Lang), GameSkin.GetStyle("Button")))
				{
					if(Stats.Settng.Lang == 0)
						Stats.Settng.Lang = 1;
					else
						Stats.Settng.Lang = 0;
					// Keeps the text loader's language in step with the setting just toggled: 0 is
					// Russian, 1 is English.
					switch(Stats.Settng.Lang)
					{
						case 0:
							Stats.LoadText.GameLang = Text.Lang.RUS;
						break;
						case 1:
							Stats.LoadText.GameLang = Text.Lang.ENG;
						break;
					}
					Stats.Settng.SaveSett();
				}

				if(GUI.Button(new Rect((Screen.width/2)*1.2f, (Screen.height/2)*0.45f, Screen.width/5, Screen.height/8), Stats.Settng.GetName("JoystickSize", Stats.Settng.JoystickSize), GameSkin.GetStyle("Button")))
				{
					// Cycles the joystick size 0, 1, 2, then back to 0. JoystickSize reads this
					// value on every frame.
					if(Stats.Settng.JoystickSize < 2)
						Stats.Settng.JoystickSize++;
					else
						Stats.Settng.JoystickSize = 0;
					Stats.Settng.SaveSett();
				}

				if(GUI.Button(new Rect((Screen.width/2)*1.2f, (Screen.height/2)*0.65f, Screen.width/5, Screen.height/8), Stats.Settng.GetName("Joystick control", Stats.Settng.JoystickControl), GameSkin.GetStyle("Button")))
				{
					if(Stats.Settng.JoystickControl == 0)
						Stats.Settng.JoystickControl = 1;
					else
						Stats.Settng.JoystickControl = 0;
					Stats.Settng.SaveSett();
				}

				// Back returns to the pause panel; the game stays paused.
				if(GUI.Button(new Rect((Screen.width/2)*0.8f, (Screen.height/2)*0.95f, Screen.width/5, Screen.height/8),  Stats.LoadText.MenuText[5], GameSkin.GetStyle("Button")))
				{
					Menu = false;
				}
			}
		}
		// Drawn last so the fade overlay covers everything above, menus included. GUI alpha is
		// left at 0 afterward.
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, LoadImgAlpha);
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), Resources.Load<Texture2D>("Black"));
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 0);
	}
	
	/// <summary>
	/// Copies the current difficulty and timer values into Stats and advances the stage counter
	/// before asking the player ship to set up and load the next level.
	/// </summary>
	public void LevelNext()
	{
		Stats.GameNext = true;
		EndGame = false;
		Stats.CurrStage++;
		Stats.CDif = System.LevelDif;
		Stats.CMin = System.GameTime;
		Stats.CSec = System.MinTimer;
		PlayerControl.NextLevel();
		PlayerControl.LoadNextGame();
	}
	
	public void LevelEnd()
	{
		Debug.Log("WAAAT");
		// Hands the player's level totals and the global difficulty to Stats for the end-of-level
		// summary.
		Stats.GetLevelEndStats(PlayerControl.Level, System.GameTime, PlayerControl.Kills, PlayerControl.AstroKills, PlayerControl.ArtMax, PlayerControl.MoneyAll, System.GlobalDif, PlayerControl.Destroyed, PlayerControl.ICBank, PlayerControl.BCBank);
	}
	
	public void FastLevelEnd()
	{
		Debug.Log("WAAAT");
		// Reports the end with level -1, zero counts and the destroyed flag set. Only the global
		// difficulty is passed through.
		Stats.GetLevelEndStats(-1, 0, 0, 0, 0, 0, System.GlobalDif, true, 0, 0);
	}
	
	/// <summary>
	/// Type must be exactly "Ally" or "Enemy"; any other value does nothing. The face is loaded
	/// from Resources under Faces/ plus the sender name. A new call replaces the message on that
	/// side and restarts its timer.
	/// </summary>
	public void ShowGameMessage(string NewMessageText, float NewMessageTime, string MessageSender, string Type)
	{
		if(Type == "Ally")
		{
			DialogFace = Resources.Load<Texture2D>("Faces/" + MessageSender);
			MessageText = NewMessageText;
			MessageTimer = NewMessageTime;
			GameMessage = true;
		}
		
		if(Type == "Enemy")
		{
			EnemyDialogFace = Resources.Load<Texture2D>("Faces/" + MessageSender);
			EnemyMessageText = NewMessageText;
			EnemyMessageTimer = NewMessageTime;
			EnemyMessage = true;
		}
	}
	
	/// <summary>
	/// Replaces any current centre-screen message and restarts its fade timer.
	/// </summary>
	public void ShowScreenMessage(string MessageText, float MessageTime)
	{
		SMessageText = MessageText;
		SMessageTime = MessageTime;
		SMessage = true;
	}

}
