using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Drives every menu screen through IMGUI. Update runs the timers and the fade, and OnGUI draws
/// whichever screen GameMenu names. All persistent data lives on the GameStats object in Stats.
/// Every screen change here also calls Stats.RecordsSave, so anything changed on the screen being
/// left gets saved.
/// </summary>
public class MenuInterface : MonoBehaviour {
public Menu GameMenu; //активное меню - главное, игра, паузы и тд.
	public GUISkin MenuSkin; //скин для меню
	public GameStats Stats; //статистика игровая

	/// <summary>
	/// This is the index of the first of three shop rows on the current page. It starts at 0 and
	/// only moves in steps of 3, so it stays a multiple of 3, and the rows shown are ShopList,
	/// ShopList+1 and ShopList+2.
	/// </summary>
	public int ShopList; //какой из предметов будет показываться в главном меню
	public bool ShipShop = false; //переключатель корабль предметы для покупки в магазине 
	public bool ShipUpgrade = false; //переключатель активирует меню прокачки кораблей
	/// <summary>
	/// This is an index into Stats.Shop.SellItems, not into the equipped list. It wraps to 0 after
	/// the last entry.
	/// </summary>
	public int CurrItemLoad = 0; //какой предмет для взятия в бой в данный момент.
	
	public bool Selling = false; //переключатель для продажи/покупки вещей и кораблей
	public bool ArtSell = false; //переключатель для продажи - какой раздел - корабли или вещи?
	/// <summary>
	/// This holds the row index copied from ShopList (+0, +1 or +2) when a buy button is pressed.
	/// The detail overlay reads every array with it, so it must stay valid for whichever list
	/// ShipShop selects.
	/// </summary>
	public int CurrItemSellNum = 0; //номер вещи/корабля для продажи.
	
	/// <summary>
	/// This is the first of three achievement rows on the page. It moves in steps of 3, just like
	/// ShopList.
	/// </summary>
	public int AchivMenuNum; //переменная сохраняющяя список выпуска инфо о дастижении
	
	public string DifName; //имя сложности в главном меню.
	
	public List<GameObject> Scenes;
	
	public bool GameStart; //переключатель запуска игры с таймером
	public float GameStartTimer; //таймер запуска
	public bool MenuStart; //переключатель запуска меню с таймером (для плавного появления экрана)
	public float MenuStartTimer; //таймер запуска
	/// <summary>
	/// This is the alpha of the black overlay drawn at the end of OnGUI. Values of 1 or more give
	/// full black, and values of 0 or less hide it.
	/// </summary>
	public float LoadImgAlpha; //сила прозрачности текстуры с затемнением экрана заставки
	/// <summary>
	/// This is the divisor for the fade speed: the alpha changes by deltaTime/LoadImgRate each
	/// frame, which is 1/LoadImgRate per second.
	/// </summary>
	public float LoadImgRate; //скорость проявляния или затемнения экрана загрузки
	
	public string ShopMessage; //сообщение продавца в магазине
	/// <summary>
	/// The message stays while this is at least 0. Once it goes negative, Update clears ShopMessage
	/// every frame.
	/// </summary>
	public float TimeShopMessage; //время показа сообщения продавца

	public string JournalType; //тип страницы журнала - вещества, характеристики, броня и тд.
	public int JournalNum; //номер страницы журнала - которая из списка вещества или чего-то еще. 
	/// <summary>
	/// This selects the pack screen in SubBlackStore. It must match one of the case labels there
	/// ("Pack25" to "Pack600", "No_ADS"), or that screen shows only its exit button.
	/// </summary>
	public string StoreType; //тип магазинчика - с более мелкой очередностью вещей, потому так.
	
	public AdMobPlugin AdPlug;
	
	[System.Serializable]
	public enum Menu {Main, Game, Pref, Stats, LastMission, Shop, Achivs, Journal, SubJournal, BlackStore, SubBlackStore, Coming};
	/// <summary>
	/// This reuses an existing GameStats object if one is found, and otherwise creates one from
	/// Resources. Either way, Stats is set before anything below reads it.
	/// </summary>
	void Start () {
		if (GameObject.Find("GameStats") != null) {
		Stats = GameObject.Find("GameStats").GetComponent<GameStats>();}
		else { //если статистика не найдена - создаем ее
		Transform clone; 
		clone = Instantiate(Resources.Load<Transform>("GameStats"), transform.position, transform.rotation) as Transform; //создание объекта статистики
		// Instantiate appends "(Clone)" to the name. Renaming it to "GameStats" lets
		// GameObject.Find locate it by that exact name the next time Start runs.
		clone.name = "GameStats"; //переименование
		Stats = clone.GetComponent<GameStats>();} //получаем компонент этой таблицы
		MenuStart = true; //включаем загрузку меню
		// These three values set up the opening fade. The alpha starts at 1.5 and drops by
		// deltaTime/2, so it reaches 1 after 1 s, 0 after 3 s and about -0.5 when the 4 s timer
		// ends. The first second stays fully black, and the last second changes nothing visible.
		MenuStartTimer = 4f; //время, сколько все появится на экране и начнет работать.
		LoadImgAlpha = 1.5f; 
		LoadImgRate = 2f; 
		SetRezolution(); //устанавливаем разрешение для меню.
		// The int overload of Random.Range excludes the upper bound, so this picks one of
		// 0..Count-1. An empty Scenes list makes the index invalid.
		Scenes[Random.Range(0,Scenes.Count)].SetActive(true);
	}
	
	/// <summary>
	/// The checks run from small to large widths with no else, so the last threshold passed wins.
	/// For example, a width of 1200 passes 400, 700, 1000 and 1100 but not 1400, giving Button and
	/// ButtonShop 20 and Label 18. At 400 or less, nothing is changed and the skin keeps its stored
	/// sizes. The sizes are written into the shared MenuSkin styles, so every screen using that
	/// skin gets them.
	/// </summary>
	public void SetRezolution(){
		if (Screen.width > 400){
			MenuSkin.GetStyle("Button").fontSize = 10;
			MenuSkin.GetStyle("ButtonShop").fontSize = 10;
			MenuSkin.GetStyle("Label").fontSize = 8;
		}
		if (Screen.width > 700){
				MenuSkin.GetStyle("Button").fontSize = 14;
				MenuSkin.GetStyle("ButtonShop").fontSize = 14;
				MenuSkin.GetStyle("Label").fontSize = 11;
		}
		if (Screen.width > 1000){
				MenuSkin.GetStyle("Button").fontSize = 18;
				MenuSkin.GetStyle("ButtonShop").fontSize = 18;
				MenuSkin.GetStyle("Label").fontSize = 15;
		}
		if (Screen.width > 1100){
				MenuSkin.GetStyle("Button").fontSize = 20;
				MenuSkin.GetStyle("ButtonShop").fontSize = 20;
				MenuSkin.GetStyle("Label").fontSize = 18;
		}
		if (Screen.width > 1400){
				MenuSkin.GetStyle("Button").fontSize = 25;
				MenuSkin.GetStyle("ButtonShop").fontSize = 25;
				MenuSkin.GetStyle("Label").fontSize = 22;
		}
		if (Screen.width > 1800){
				MenuSkin.GetStyle("Button").fontSize = 31;
				MenuSkin.GetStyle("ButtonShop").fontSize = 31;
				MenuSkin.GetStyle("Label").fontSize = 26;
		}
		if (Screen.width > 2000){
				MenuSkin.GetStyle("Button").fontSize = 36;
				MenuSkin.GetStyle("ButtonShop").fontSize = 36;
				MenuSkin.GetStyle("Label").fontSize = 28;
		}
	}
	
	void Update () {
		 
		// GetKey is true on every frame the key is held, so a long press saves once per frame, not
		// just once.
		if (Input.GetKey(KeyCode.Escape)){ //кнопочка бек на телефоне
			GameMenu = Menu.Main; //основное меню чтоб точно было
			Selling = false; ShipUpgrade = false;
			Stats.RecordsSave(); //запись статистики, для сохранения настроек и всего остального.
		}
		// The fade-in stops by clearing MenuStart only one frame after the timer passes 0.
		// LoadImgAlpha is left wherever the last subtraction put it.
		if (MenuStart){ //плавное появление меню
			if (MenuStartTimer > 0){ //и по таймеру
				MenuStartTimer -= Time.deltaTime; //уменьшаем время загрузки
				LoadImgAlpha -= Time.deltaTime/LoadImgRate; //и ослабляем затемнение экрана загрузки
			} else {
				MenuStart = false; //отключаем полностью таймер
			}
		}
		// This is the launch sequence started by the Game screen's start button: a 3 s countdown
		// that darkens the screen, then the level load.
		if (GameStart){ //запуск игры с таймером и сама игра запускается
			if (GameStartTimer > 0){
				GameStartTimer -= Time.deltaTime; //уменьшаем время загрузки
				// With LoadImgRate set to 1.5 at launch, the alpha rises by 2 over 3 s. For
				// example, starting from about -0.5 after the fade-in, it reaches about 1.5, so
				// the screen is fully black by the end.
				LoadImgAlpha += Time.deltaTime/LoadImgRate; //и усиливаем затемнение.
			} else {
				// The mission is counted toward the "Mission" achievement when it is launched, not
				// when it finishes.
				Stats.Achives.AddProgress("Mission", 1); //аддим миссию, как выполненную
				Stats.RecordsSave(); //запись статистики, для сохранения настроек и всего остального.
				// Application.LoadLevel takes effect at the end of the frame, so the two
				// assignments below still run in this scene and are already on Stats when "Test"
				// starts.
				Application.LoadLevel("Test"); //загружаем - уровень с нашим миром.
				// This turns the index into the opened-ship list into a ship name, so the game
				// scene gets the name and does not depend on this menu's index.
				Stats.CurrShipName = Stats.OpenItems.ShipOpened[Stats.CurrShip]; //запоминаем выбранный корабль
				Stats.Game = true; //запускаем игру
			}
		}
		
		// Using >= means a timer that starts at 10 shows the message for just over 10 s. It is
		// cleared on the first frame that finds the timer below zero.
		if(TimeShopMessage >= 0){ //таймер сообщения продавца в магазине
			TimeShopMessage -= Time.deltaTime; //уменьшаем время сообщения
		} else {
			ShopMessage = string.Empty; //обнуляем его, чтоб оно не писалось и не читалось потом
		}
		// Difficulty 1..6 maps to MenuText 24..29, so entry 23+Dif is used. Any other value leaves
		// DifName as it was, which is null before the first match.
		switch(Stats.Dif){ //надписи сложности
		case 1: DifName = Stats.LoadText.MenuText[24];
		break;
		case 2: DifName = Stats.LoadText.MenuText[25];
		break;
		case 3: DifName = Stats.LoadText.MenuText[26];
		break;
		case 4: DifName = Stats.LoadText.MenuText[27];
		break;
		case 5: DifName = Stats.LoadText.MenuText[28];
		break;
		case 6: DifName = Stats.LoadText.MenuText[29];
		break;
		}
	}
	
	/// <summary>
	/// OnGUI runs several times per frame, once for layout and once per event. A GUI.Button returns
	/// true only during the pass that handles the click, so each state change below happens once
	/// per click. Resources.Load is called on every pass for every texture drawn.
	/// </summary>
	void OnGUI () {
		switch(GameMenu){
		// This is the main screen. It shows the profile bar with level, experience and both
		// currencies, and one button per screen. Every button saves before or after switching.
		case Menu.Main: //все отрисовывается новым методом - текстура - упрощенным. Пересоздавать шрифты, вырисовывать фон и тд - траблы.
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), Resources.Load("MainMenu") as Texture2D); //Главный фон (дополнительные изображения на меню загружаются по ходу событий чтоб не тратить ресурсы на лежание.
			GUI.DrawTexture(new Rect(0,0,Screen.width/5.5f,Screen.height/6), Resources.Load("LevelBar") as Texture2D); //фон для апгрейда профиля.
			GUI.Label(new Rect(Screen.width/2*0.01f,Screen.height/2*0.05f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[6] +": "+ Stats.PlayerLevel, MenuSkin.GetStyle("Label")); //уровень профиля			
			// The cast to float avoids integer division. For example, 30 of 120 experience gives
			// (int)(0.25*100) = 25%. The int cast truncates, so 119 of 120 shows 99%.
			GUI.Label(new Rect(Screen.width/2*0.01f,Screen.height/2*0.15f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[7] +": "+ (int)(((float)Stats.PlayerExp/Stats.PlayerMaxExp)*100)+"%", MenuSkin.GetStyle("Label")); //опыт профиля от 0 до 100%
			GUI.Label(new Rect(Screen.width/2*0.195f,Screen.height/2*0.05f,Screen.width/4,Screen.height/12), " "+ Stats.ImperialMoney, MenuSkin.GetStyle("Label")); //деньги имперские в цифрах
			GUI.Label(new Rect(Screen.width/2*0.195f,Screen.height/2*0.15f,Screen.width/4,Screen.height/12), " "+ Stats.BlackMarketMoney, MenuSkin.GetStyle("Label")); //деньги с черного рынка в цифрах
			GUI.DrawTexture(new Rect(Screen.width/2*0.155f,Screen.height/2*0.03f,Screen.width/28,Screen.width/28), Resources.Load("IC") as Texture2D); //Иконка имперской валюты, ну или деньги
			GUI.DrawTexture(new Rect(Screen.width/2*0.155f,Screen.height/2*0.13f,Screen.width/28,Screen.width/28), Resources.Load("BMC") as Texture2D); //Иконка черного рынка, ну или деньги с черного рынка.
			// The no-ads button is drawn only while Settng.Ads is 0. This if wraps only the button
			// statement that follows.
			if (Stats.Settng.Ads == 0)
			if(GUI.Button(new Rect(Screen.width/2*1.45f,Screen.height/2*0.175f,Screen.width/4,Screen.height/6),Stats.LoadText.MenuText[71], MenuSkin.GetStyle("Button"))){
				GameMenu = Menu.SubBlackStore;
				StoreType = "No_ADS";
				Stats.RecordsSave();
			} // переход к покупке отключения рекламы
			if(GUI.Button(new Rect(Screen.width/2*1.5f,Screen.height/2*0.55f,Screen.width/5,Screen.height/12), Stats.LoadText.MenuText[0], MenuSkin.GetStyle("Button"))){
				GameMenu = Menu.Game;
				Stats.RecordsSave();
			} // кнопка старт - вход в меню с кораблем и новостями об игре
			 if(GUI.Button(new Rect(Screen.width/2*1.5f,Screen.height/2*0.725f,Screen.width/5,Screen.height/12), Stats.LoadText.MenuText[1], MenuSkin.GetStyle("Button"))){GameMenu = Menu.Pref; Stats.RecordsSave();} //кнопка настроек - всякие регуляторы звука эффектов и тд
			 if(GUI.Button(new Rect(Screen.width/2*1.5f,Screen.height/2*0.885f,Screen.width/5,Screen.height/12), Stats.LoadText.MenuText[2], MenuSkin.GetStyle("Button"))){GameMenu = Menu.Stats; Stats.RecordsSave();} //кнопка статистики
			 if(GUI.Button(new Rect(Screen.width/2*1.5f,Screen.height/2*1.055f,Screen.width/5,Screen.height/12), Stats.LoadText.MenuText[3], MenuSkin.GetStyle("Button"))){GameMenu = Menu.Shop; Stats.RecordsSave();GenerateGameMessage("Open");} //кнопка магазина
			 if(GUI.Button(new Rect(Screen.width/2*1.5f,Screen.height/2*1.215f,Screen.width/5,Screen.height/12), Stats.LoadText.MenuText[4], MenuSkin.GetStyle("Button"))){GameMenu = Menu.Achivs; Stats.RecordsSave();GenerateGameMessage("OpenAchive");} //кнопка достижений
			 if(GUI.Button(new Rect(Screen.width/2*1.5f,Screen.height/2*1.375f,Screen.width/5,Screen.height/12), Stats.LoadText.MenuText[14], MenuSkin.GetStyle("Button"))){GameMenu = Menu.Journal; Stats.RecordsSave();} //кнопка историй с разными предметами и персонажами
			 // StoreOpen is called on entry, and the BlackStore exit calls StoreClose and Refresh.
			 // Leaving by any other path, such as the Escape key, skips those calls.
			 if(GUI.Button(new Rect(Screen.width/2*1.5f,Screen.height/2*1.535f,Screen.width/5,Screen.height/12), Stats.LoadText.MenuText[15], MenuSkin.GetStyle("Button"))){GameMenu = Menu.BlackStore; Stats.Store.StoreOpen(); Stats.RecordsSave();} //кнопка магазина - черного магазинчика.
			 if(GUI.Button(new Rect(Screen.width/2*1.5f,Screen.height/2*1.695f,Screen.width/5,Screen.height/12), Stats.LoadText.MenuText[5], MenuSkin.GetStyle("Button"))){Stats.RecordsSave();Application.Quit();} //кнопка выхода из игры
		break;
		case Menu.Game: //меню с новостями и кораблем
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), Resources.Load("GameStart") as Texture2D); //Заставка Игра с кораблем
			// The ship icon is found in three steps: ShipOpened[CurrShip] gives a name,
			// FindShipNum turns it into a shop index, and SellingShipName at that index names the
			// texture under "Icons/". CurrShip must be a valid index into ShipOpened.
			GUI.DrawTexture(new Rect(0,Screen.height/2*0.05f,Screen.width/5.5f,Screen.width/6.5f), Resources.Load("Icons/"+Stats.Shop.SellingShipName[Stats.Shop.FindShipNum(Stats.OpenItems.ShipOpened[Stats.CurrShip])]) as Texture2D); //загрузка иконки корабля слева вверху.
			GUI.Label(new Rect(Screen.width/2*0.025f,Screen.height/2*0.85f,Screen.width/6,Screen.height/1.5f), Stats.Shop.ShipFullInfo[Stats.Shop.FindShipNum(Stats.OpenItems.ShipOpened[Stats.CurrShip])], MenuSkin.GetStyle("Label"));
			//тут выведение информации по кораблю
			if (Stats.OpenItems.StartedItems.Count != 0){
				GUI.Label(new Rect(Screen.width/2*1.555f,Screen.height/2*0.225f,Screen.width/5,Screen.height/10), Stats.LoadText.MenuText[16] + Stats.OpenItems.StartedItems.Count + "/"+ Stats.OpenItems.ItemLoadMax + "\n" + Stats.LoadText.MenuText[19], MenuSkin.GetStyle("Label"));
			//выведение информации по вещам, которые мы взяли в бой - если нет ни одной активной вещи - выводится сообщение
			for(int i=0;i<Stats.OpenItems.StartedItems.Count;i++){
				// Each row's y is scaled by (1+0.15*i) rather than offset, so the gaps grow
				// slightly. With the top at h*0.175, row 0 is at 0.175h, row 1 at about 0.201h and
				// row 2 at about 0.228h.
				GUI.Label(new Rect(Screen.width/2*1.555f,Screen.height/2*0.35f*(1+i*0.15f),Screen.width/5,Screen.height/10), Stats.Shop.FindFullItemName(Stats.OpenItems.StartedItems[i]), MenuSkin.GetStyle("Label"));
			}
			} else 
				GUI.Label(new Rect(Screen.width/2*1.555f,Screen.height/2*0.225f,Screen.width/5,Screen.height/10), Stats.LoadText.MenuText[16] + Stats.OpenItems.StartedItems.Count + "/"+ Stats.OpenItems.ItemLoadMax + "\n" + Stats.LoadText.MenuText[20], MenuSkin.GetStyle("Label"));
			if(GUI.Button(new Rect(Screen.width/2*0.5f,Screen.height/2*0.225f,Screen.width/4,Screen.height/7),Stats.LoadText.MenuText[0], MenuSkin.GetStyle("Button"))){
				GameStart = true; //старт игры (включаем таймер)
				// The launch fade is 3 s at rate 1.5. Compare this with the 4 s at rate 2 used for
				// the opening fade in Start.
				GameStartTimer = 3f; //время таймера
				LoadImgRate = 1.5f; //скорость проявления экрана загрузки
			}
			if(GUI.Button(new Rect(Screen.width/2*0.5f,Screen.height/2*0.625f,Screen.width/4,Screen.height/7),string.Empty+ DifName, MenuSkin.GetStyle("Button"))){ //смена сложности
				// The difficulty cycles 1, 2, ... 6, then back to 1, which keeps it inside the
				// range the DifName switch in Update handles.
				if (Stats.Dif < 6){
					Stats.Dif++; //смена по кругу
				} else {
					Stats.Dif = 1; //если больше ничего нету - начинается сначала
				}
			}
			GUI.Label(new Rect(Screen.width/2*0.675f,Screen.height/2*1.275f,Screen.width/5,Screen.height/10), Stats.LoadText.MenuText[68]+(Stats.CurrShip+1)+"/"+Stats.OpenItems.ShipOpened.Count, MenuSkin.GetStyle("Label")); //номер выбранного корабля из открытых
			// A stock count is shown only for ships with shop status 3.
			if (Stats.Shop.SellShipStatus[Stats.Shop.FindShipNum(Stats.OpenItems.ShipOpened[Stats.CurrShip])] == 3)
				GUI.Label(new Rect(Screen.width/2*0.6f,Screen.height/2*1.375f,Screen.width/5,Screen.height/10), Stats.LoadText.MenuText[69]+Stats.Shop.FindItemCount(Stats.Shop.SellingShipName[Stats.Shop.FindShipNum(Stats.OpenItems.ShipOpened[Stats.CurrShip])],"Ship"), MenuSkin.GetStyle("Label")); //вывод кол-ва кораблей - если статус корабля 3
			//кнопка смены корабля - прокручивает по циклу имеющиеся корабли
			if(GUI.Button(new Rect(Screen.width/2*0.5f,Screen.height/2*1.025f,Screen.width/4,Screen.height/7),Stats.LoadText.MenuText[17]+"\n"+ Stats.Shop.FindFullShipName(Stats.OpenItems.ShipOpened[Stats.CurrShip]), MenuSkin.GetStyle("Button"))){
				// This wraps around the opened ships, so CurrShip stays within 0..Count-1.
				if (Stats.CurrShip < Stats.OpenItems.ShipOpened.Count-1){
					Stats.CurrShip++;
				} else {
					Stats.CurrShip = 0;
				}
			}
			//кнопка смены вещи в бой
			if (Stats.Shop.SellItems.Count >= 1){
				if(GUI.Button(new Rect(Screen.width/2*1.05f,Screen.height/2*0.225f,Screen.width/4,Screen.height/7),Stats.LoadText.MenuText[18]+Stats.Shop.FindFullItemName(Stats.Shop.SellItems[CurrItemLoad]) +"\n"+ Stats.Shop.FindItemCount(Stats.Shop.SellItems[CurrItemLoad],"Art")+ Stats.LoadText.MenuText[21], MenuSkin.GetStyle("Button"))){
					if (CurrItemLoad < Stats.Shop.SellItems.Count-1){
						CurrItemLoad++;
					} else {
						CurrItemLoad = 0;
					}
				}
				//кнопка экипировки вещи на корабль
				if(GUI.Button(new Rect(Screen.width/2*1.05f,Screen.height/2*0.625f,Screen.width/4,Screen.height/7), Stats.LoadText.MenuText[22], MenuSkin.GetStyle("Button"))){
					// CurrItemLoad goes back to 0 after equipping, so the next frame reads
					// SellItems from its first entry instead of an old position.
					Stats.Shop.EquipItem(Stats.Shop.SellItems[CurrItemLoad]);
					CurrItemLoad = 0;
				}
				//кнопка снятия вещей с корабля
				if(GUI.Button(new Rect(Screen.width/2*1.05f,Screen.height/2*1.025f,Screen.width/4,Screen.height/7),Stats.LoadText.MenuText[23], MenuSkin.GetStyle("Button"))){
					Stats.OpenItems.ReturnItems();
				}
			} else {
				if(GUI.Button(new Rect(Screen.width/2*1.05f,Screen.height/2*0.225f,Screen.width/4,Screen.height/7),Stats.LoadText.MenuText[20], MenuSkin.GetStyle("Button"))){ //сообщение, что у нас нету вещицы
				}
				if(GUI.Button(new Rect(Screen.width/2*1.05f,Screen.height/2*1.025f,Screen.width/4,Screen.height/7),Stats.LoadText.MenuText[23], MenuSkin.GetStyle("Button"))){ //интерактивно удаляем все вещи, которые были привязаны к кораблю.
					Stats.OpenItems.ReturnItems();
				}
			}
			//кнопка выхода в главное меню
			if (GUI.Button(new Rect(Screen.width/2*0.95f,Screen.height/2*1.6f,Screen.width/4,Screen.height/7), Stats.LoadText.MenuText[8], MenuSkin.GetStyle("Button"))){ //сохраняем статистику и снимаем вещи
				Stats.RecordsSave();
				Stats.OpenItems.ReturnItems();
				GameMenu = Menu.Main; //переход в главное меню.
			}
		break;
		// On the settings screen, every toggle saves through Settng.SaveSett right away,
		// separately from RecordsSave.
		case Menu.Pref: //меню настроек, короче
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), Resources.Load("Pref") as Texture2D); //Заставка настройки
			//кнопка выключения или включения эффектов.
			if(GUI.Button(new Rect(Screen.width/2*0.4f,Screen.height/2*0.25f,Screen.width/5,Screen.height/8), Stats.Settng.GetName("SubEffects",Stats.Settng.SubEffectOff), MenuSkin.GetStyle("Button"))){
				if (Stats.Settng.SubEffectOff == 0){
				Stats.Settng.SubEffectOff = 1;} else {
				Stats.Settng.SubEffectOff = 0;}
				Stats.Settng.SaveSett();
			}
			//кнопка выключения или включения звука
			if(GUI.Button(new Rect(Screen.width/2*0.4f,Screen.height/2*0.45f,Screen.width/5,Screen.height/8), Stats.Settng.GetName("Sound",Stats.Settng.SoundOff), MenuSkin.GetStyle("Button"))){
				if (Stats.Settng.SoundOff == 0){
				Stats.Settng.SoundOff = 1;} else {
				Stats.Settng.SoundOff = 0;}
				Stats.Settng.SaveSett();
			}
			//кнопка выключения или включения музыки
			if(GUI.Button(new Rect(Screen.width/2*0.4f,Screen.height/2*0.65f,Screen.width/5,Screen.height/8), Stats.Settng.GetName("Music",Stats.Settng.MusicOff), MenuSkin.GetStyle("Button"))){
				if (Stats.Settng.MusicOff == 0){
				Stats.Settng.MusicOff = 1;} else {
				Stats.Settng.MusicOff = 0;}
				Stats.Settng.SaveSett();
			}
			//кнопка смены языка у игры.
			if(GUI.Button(new Rect(Screen.width/2*0.4f,Screen.height/2*0.85f,Screen.width/5,Screen.height/8), Stats.Settng.GetName("Lang",Stats.Settng.Lang), MenuSkin.GetStyle("Button"))){
				if (Stats.Settng.Lang == 0){
				Stats.Settng.Lang = 1;} else {
				Stats.Settng.Lang = 0;}
				// Lang 0 means Russian and Lang 1 means English. The text class language is set
				// here from the number, so the two stay in step after a toggle.
				switch(Stats.Settng.Lang){ //преключатель - чтоб не привязывать к классу текста.
				case 0:	Stats.LoadText.GameLang = Text.Lang.RUS; //русский язык
				break;
				case 1:	Stats.LoadText.GameLang = Text.Lang.ENG; //английский
				break;}
				Stats.Settng.SaveSett();
			}
			//кнопка размера джойстика
			if(GUI.Button(new Rect(Screen.width/2*0.4f,Screen.height/2*1.05f,Screen.width/5,Screen.height/8), Stats.Settng.GetName("JoystickSize",Stats.Settng.JoystickSize), MenuSkin.GetStyle("Button"))){
				// The joystick size cycles 0, 1, 2, then back to 0.
				if (Stats.Settng.JoystickSize < 2){
				Stats.Settng.JoystickSize++;} else { //прокручивается по циклу - размеры джойстика.
				Stats.Settng.JoystickSize = 0;}
				Stats.Settng.SaveSett();
			}
			//кнопка смены лево - право управления - джойстиком.
			if(GUI.Button(new Rect(Screen.width/2*0.4f,Screen.height/2*1.25f,Screen.width/5,Screen.height/8), Stats.Settng.GetName("Joystick control",Stats.Settng.JoystickControl), MenuSkin.GetStyle("Button"))){
				if (Stats.Settng.JoystickControl == 0){
				Stats.Settng.JoystickControl = 1;} else {
				Stats.Settng.JoystickControl = 0;}
				Stats.Settng.SaveSett();
			}
			
			//кнопка выхода из настроек в главное меню
			if(GUI.Button(new Rect(Screen.width/2*0.8f,Screen.height/2*1.65f,Screen.width/5,Screen.height/8), Stats.LoadText.MenuText[5], MenuSkin.GetStyle("Button"))){Stats.RecordsSave(); GameMenu = Menu.Main;} //выход в главное меню.
		break;
		case Menu.Shop: //наверное самое большое меню - магазин имперский и черная биржа.
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), Resources.Load("MainShop") as Texture2D); //Заставка магазин
			 // The portrait is drawn only while a message is active, but the label below is drawn
			 // every pass. An empty message just shows nothing.
			 if (ShopMessage != string.Empty){
				GUI.DrawTexture(new Rect(Screen.width/2*0.075f,Screen.height/2*0.375f,Screen.width/6,Screen.height/3.5f), Resources.Load("Faces/Bob") as Texture2D);}
				GUI.Label (new Rect(Screen.width/2*0.075f,Screen.height/2*1.175f,Screen.width/6,Screen.height/3.5f), ShopMessage, MenuSkin.GetStyle("Label")); //сообщение торгаша магазина.
			GUI.DrawTexture(new Rect(0,0,Screen.width/5.5f,Screen.height/6), Resources.Load("LevelBar") as Texture2D); //данные о статистике - деньги и тд
			GUI.Label(new Rect(Screen.width/2*0.01f,Screen.height/2*0.05f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[6] +": "+ Stats.PlayerLevel, MenuSkin.GetStyle("Label"));			
			GUI.Label(new Rect(Screen.width/2*0.01f,Screen.height/2*0.15f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[7] +": "+ (int)(((float)Stats.PlayerExp/Stats.PlayerMaxExp)*100)+"%", MenuSkin.GetStyle("Label"));
			GUI.Label(new Rect(Screen.width/2*0.195f,Screen.height/2*0.05f,Screen.width/4,Screen.height/12), " "+ Stats.ImperialMoney, MenuSkin.GetStyle("Label"));
			GUI.Label(new Rect(Screen.width/2*0.195f,Screen.height/2*0.15f,Screen.width/4,Screen.height/12), " "+ Stats.BlackMarketMoney, MenuSkin.GetStyle("Label"));
			GUI.DrawTexture(new Rect(Screen.width/2*0.155f,Screen.height/2*0.03f,Screen.width/28,Screen.width/28), Resources.Load("IC") as Texture2D);
			GUI.DrawTexture(new Rect(Screen.width/2*0.155f,Screen.height/2*0.13f,Screen.width/28,Screen.width/28), Resources.Load("BMC") as Texture2D);
			//кнопка прокрутки вправо списка товаров, которые можно купить
			if(GUI.Button(new Rect(Screen.width/2*1.75f,Screen.height/2*0.875f,Screen.width/8,Screen.height/12), Stats.LoadText.MenuText[9], MenuSkin.GetStyle("Button"))) if (!Selling){
				if (ShopList <= 0) {ShopList = 0;} else {ShopList-=3;}}
			 if (!ShipShop){
			//кнопка переключения на продажу вещей или кораблей - тут мы вещи продаем.
			if(GUI.Button(new Rect(Screen.width/2*1.1f,Screen.height/2*0.1f,Screen.width/8,Screen.height/12), Stats.LoadText.MenuText[11], MenuSkin.GetStyle("Button"))) if (!Selling){
				ShipShop = true; ShopList = 0;}
			//кнопка прокрутки влево списка товаров, которые можно купить
			if(GUI.Button(new Rect(Screen.width/2*1.755f,Screen.height/2*1.125f,Screen.width/8,Screen.height/12), Stats.LoadText.MenuText[10], MenuSkin.GetStyle("Button"))) if (!Selling){
				// Items page forward only while ShopList < SellItemCount-3. For example, with 7
				// items the pages start at 0, 3 and 6, and 6 stops because 6 < 4 is false.
				if (ShopList < Stats.Shop.SellItemCount-3) {ShopList+=3;}}
				// Each of the three rows has its own Count check, so a partial last page draws
				// only the rows that exist. A null name hides its row. A missing icon skips just
				// the icon.
				if (Stats.Shop.SellingItemsName.Count > 0){
				if (Stats.Shop.SellingItemsName.Count>ShopList){
				 if (Stats.Shop.SellingItemsName[ShopList] != null){		
				if (Resources.Load("Icons/"+Stats.Shop.SellingItemsName[ShopList]) != null)
					GUI.DrawTexture(new Rect(Screen.width/2*0.61f,Screen.height/2*0.3f,Screen.width/10,Screen.width/10), Resources.Load("Icons/"+Stats.Shop.SellingItemsName[ShopList]) as Texture2D);
				// InfoName is indexed with the same row number as SellingItemsName, so the two
				// lists must line up entry for entry.
				GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*0.325f,Screen.width/4,Screen.height/12), Stats.Shop.InfoName[ShopList], MenuSkin.GetStyle("Label"));
				GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*0.4f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[51]+Stats.Shop.FindItemCount(Stats.Shop.SellingItemsName[ShopList],"Art")+ Stats.LoadText.MenuText[21], MenuSkin.GetStyle("Label"));
				//кнопка покупки, или перехода к покупке вещи из ассортимента.
				if(GUI.Button(new Rect(Screen.width/2*1.555f,Screen.height/2*0.45f,Screen.width/8,Screen.height/12), Stats.LoadText.MenuText[13], MenuSkin.GetStyle("Button"))){
					if (!Selling){ //если мы не в меню покупки - то включаем меню покупки - выключая предыдущие переключатели
					CurrItemSellNum = ShopList; //получаем номер вещи для покупки - продажи.
					Selling = true;} //включение меню продажи - открывается чистая карта с вещью, выбранной магазинчиком.
				}}
				}
				if (Stats.Shop.SellingItemsName.Count>ShopList+1){
				if (Stats.Shop.SellingItemsName[ShopList+1] != null){	
				//выведение иконки вещи в лист зоны по продаже
				if (Resources.Load("Icons/"+Stats.Shop.SellingItemsName[ShopList+1]) != null)
				GUI.DrawTexture(new Rect(Screen.width/2*0.61f,Screen.height/2*0.855f,Screen.width/10,Screen.width/10), Resources.Load("Icons/"+Stats.Shop.SellingItemsName[ShopList+1]) as Texture2D);
				GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*0.925f,Screen.width/4,Screen.height/12), Stats.Shop.InfoName[ShopList+1], MenuSkin.GetStyle("Label"));
				GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*1f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[51]+Stats.Shop.FindItemCount(Stats.Shop.SellingItemsName[ShopList+1],"Art")+ Stats.LoadText.MenuText[21], MenuSkin.GetStyle("Label"));
				//кнопка покупки, или перехода к покупке вещи из ассортимента.
				if(GUI.Button(new Rect(Screen.width/2*1.455f,Screen.height/2*0.95f,Screen.width/8,Screen.height/12), Stats.LoadText.MenuText[13], MenuSkin.GetStyle("Button"))){
					if (!Selling){//если мы не в меню покупки - то включаем меню покупки - выключая предыдущие переключатели
					CurrItemSellNum = ShopList+1;//получаем номер вещи для покупки - продажи.
					Selling = true;}} //включение меню продажи - открывается чистая карта с вещью, выбранной магазинчиком.
				}}
				if (Stats.Shop.SellingItemsName.Count>ShopList+2){
				if (Stats.Shop.SellingItemsName[ShopList+2] != null){	
				//выведение иконки вещи в лист зоны по продаже
				if (Resources.Load("Icons/"+Stats.Shop.SellingItemsName[ShopList+2]) != null)
				GUI.DrawTexture(new Rect(Screen.width/2*0.61f,Screen.height/2*1.425f,Screen.width/10,Screen.width/10), Resources.Load("Icons/"+Stats.Shop.SellingItemsName[ShopList+2]) as Texture2D);
				GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*1.5f,Screen.width/4,Screen.height/12), Stats.Shop.InfoName[ShopList+2], MenuSkin.GetStyle("Label"));
				GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*1.575f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[51]+Stats.Shop.FindItemCount(Stats.Shop.SellingItemsName[ShopList+2],"Art")+ Stats.LoadText.MenuText[21], MenuSkin.GetStyle("Label"));
				//кнопка покупки, или перехода к покупке вещи из ассортимента.
				if(GUI.Button(new Rect(Screen.width/2*1.555f,Screen.height/2*1.535f,Screen.width/8,Screen.height/12), Stats.LoadText.MenuText[13], MenuSkin.GetStyle("Button"))){
					if (!Selling){//если мы не в меню покупки - то включаем меню покупки - выключая предыдущие переключатели
					CurrItemSellNum = ShopList+2;//получаем номер вещи для покупки - продажи.
					Selling = true;}} //включение меню продажи - открывается чистая карта с вещью, выбранной магазинчиком.
				}}
				
				
				
				} else {
					GUI.Label(new Rect(Screen.width/2*0.35f,Screen.height/2*0.35f*1.3f,Screen.width/4,Screen.height/8), string.Empty, MenuSkin.GetStyle("Label")); //сообщение что еще не загружена миссия
				}	
		} else {
		//кнопка переключения на вещи
			if(GUI.Button(new Rect(Screen.width/2*1.1f,Screen.height/2*0.1f,Screen.width/8,Screen.height/12), Stats.LoadText.MenuText[12], MenuSkin.GetStyle("Button"))) if (!Selling){
				ShipShop = false;ShopList = 0;}
			//кнопка прокрутки влево списка товаров, которые можно купить
			if(GUI.Button(new Rect(Screen.width/2*1.755f,Screen.height/2*1.125f,Screen.width/8,Screen.height/12), Stats.LoadText.MenuText[10], MenuSkin.GetStyle("Button"))){
				// Ships use Count-3, as items do. For example, with 6 ships the pages start at 0
				// and 3, and 3 stops because 3 < 3 is false.
				if (ShopList < Stats.Shop.SellShipCount-3) {ShopList+=3;}}
				if (Stats.Shop.SellingShipName.Count > 0){
				if (Stats.Shop.SellingShipName.Count>ShopList){
				 if (Stats.Shop.SellingShipName[ShopList] != null){		
				if (Resources.Load("Icons/"+Stats.Shop.SellingShipName[ShopList]) != null)
					GUI.DrawTexture(new Rect(Screen.width/2*0.61f,Screen.height/2*0.3f,Screen.width/10,Screen.width/10), Resources.Load("Icons/"+Stats.Shop.SellingShipName[ShopList]) as Texture2D);
					// Status 4 shows text 52 instead of the stock count. Ships with status 1 to 3
					// show their count.
					if(Stats.Shop.SellShipStatus[ShopList] <=3){ //если корабль не имеет уровня 4
					GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*0.4f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[51]+Stats.Shop.FindItemCount(Stats.Shop.SellingShipName[ShopList],"Ship")+ Stats.LoadText.MenuText[21], MenuSkin.GetStyle("Label")); 
				} else { 
					GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*0.4f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[52], MenuSkin.GetStyle("Label")); //если корабль уровня 4 - то таких в палитре нет
				}
				GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*0.325f,Screen.width/4,Screen.height/12), Stats.Shop.ShipName[ShopList], MenuSkin.GetStyle("Label"));
				// The upgrade value is cast to int here, so any fractional level is truncated in
				// the display.
				GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*0.525f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[53]+(int)Stats.Shop.GetShipUpgrade(Stats.Shop.SellingShipName[ShopList]), MenuSkin.GetStyle("Label")); //вывод уровня корабля
				//кнопка покупки, или перехода к покупке вещи из ассортимента.
				if(GUI.Button(new Rect(Screen.width/2*1.555f,Screen.height/2*0.35f,Screen.width/8,Screen.height/12), Stats.LoadText.MenuText[13], MenuSkin.GetStyle("Button"))){
					if (!Selling){//если мы не в меню покупки - то включаем меню покупки - выключая предыдущие переключатели
					CurrItemSellNum = ShopList;//получаем номер вещи для покупки - продажи.
					Selling = true;}
				}
				// The upgrade button is offered only for ship status 3 or higher. It opens the
				// same overlay as buying but with ShipUpgrade set.
				if (Stats.Shop.SellShipStatus[ShopList] >= 3)
				if(GUI.Button(new Rect(Screen.width/2*1.555f,Screen.height/2*0.5f,Screen.width/8,Screen.height/12), Stats.LoadText.MenuText[54], MenuSkin.GetStyle("Button"))){
					if (!Selling){//если мы не в меню покупки - то включаем меню покупки - выключая предыдущие переключатели
					CurrItemSellNum = ShopList;//получаем номер вещи для покупки - продажи.
					Selling = true; ShipUpgrade = true;} 
				}}
				}
				if (Stats.Shop.SellingShipName.Count>ShopList+1){
				if (Stats.Shop.SellingShipName[ShopList+1] != null){	
				if (Resources.Load("Icons/"+Stats.Shop.SellingShipName[ShopList+1]) != null)
				GUI.DrawTexture(new Rect(Screen.width/2*0.61f,Screen.height/2*0.855f,Screen.width/10,Screen.width/10), Resources.Load("Icons/"+Stats.Shop.SellingShipName[ShopList+1]) as Texture2D);
				if(Stats.Shop.SellShipStatus[ShopList+1] <=3){ //если корабль не имеет уровня 4
					GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*1f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[51]+Stats.Shop.FindItemCount(Stats.Shop.SellingShipName[ShopList+1],"Ship")+ Stats.LoadText.MenuText[21], MenuSkin.GetStyle("Label"));
				} else {
					GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*1f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[52], MenuSkin.GetStyle("Label")); //если имеет уровень 4- то текст такой, дабы все было норм.
				}
				GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*0.925f,Screen.width/4,Screen.height/12), Stats.Shop.ShipName[ShopList+1], MenuSkin.GetStyle("Label"));
				GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*1.125f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[53]+(int)Stats.Shop.GetShipUpgrade(Stats.Shop.SellingShipName[ShopList+1]), MenuSkin.GetStyle("Label")); //выведение уровня корабля
				//кнопка покупки, или перехода к покупке вещи из ассортимента.
				if(GUI.Button(new Rect(Screen.width/2*1.455f,Screen.height/2*0.9f,Screen.width/8,Screen.height/12), Stats.LoadText.MenuText[13], MenuSkin.GetStyle("Button"))){
					if (!Selling){//если мы не в меню покупки - то включаем меню покупки - выключая предыдущие переключатели
					CurrItemSellNum = ShopList+1;//получаем номер вещи для покупки - продажи.
					Selling = true;}}
				if (Stats.Shop.SellShipStatus[ShopList+1] >= 3)
				if(GUI.Button(new Rect(Screen.width/2*1.455f,Screen.height/2*1.05f,Screen.width/8,Screen.height/12), Stats.LoadText.MenuText[54], MenuSkin.GetStyle("Button"))){
					if (!Selling){//если мы не в меню покупки - то включаем меню покупки - выключая предыдущие переключатели
					CurrItemSellNum = ShopList+1;//получаем номер вещи для покупки - продажи.
					Selling = true; ShipUpgrade = true;}
				}}
				}
				if (Stats.Shop.SellingShipName.Count>ShopList+2){
				if (Stats.Shop.SellingShipName[ShopList+2] != null){	
				if (Resources.Load("Icons/"+Stats.Shop.SellingShipName[ShopList+2]) != null)
				GUI.DrawTexture(new Rect(Screen.width/2*0.61f,Screen.height/2*1.425f,Screen.width/10,Screen.width/10), Resources.Load("Icons/"+Stats.Shop.SellingShipName[ShopList+2]) as Texture2D);
				if(Stats.Shop.SellShipStatus[ShopList+2] <=3){ //если корабль не имеет уровня 4
					GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*1.575f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[51]+Stats.Shop.FindItemCount(Stats.Shop.SellingShipName[ShopList+2],"Ship")+ Stats.LoadText.MenuText[21], MenuSkin.GetStyle("Label"));
				} else {
					GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*1.575f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[52], MenuSkin.GetStyle("Label")); //типа кто-то купил их все.
				}
				GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*1.5f,Screen.width/4,Screen.height/12), Stats.Shop.ShipName[ShopList+2], MenuSkin.GetStyle("Label"));
				GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*1.7f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[53]+(int)Stats.Shop.GetShipUpgrade(Stats.Shop.SellingShipName[ShopList+2]), MenuSkin.GetStyle("Label")); //уровень корабля выведение.
				//кнопка покупки, или перехода к покупке вещи из ассортимента.
				if(GUI.Button(new Rect(Screen.width/2*1.555f,Screen.height/2*1.485f,Screen.width/8,Screen.height/12), Stats.LoadText.MenuText[13], MenuSkin.GetStyle("Button"))){
					if (!Selling){//если мы не в меню покупки - то включаем меню покупки - выключая предыдущие переключатели
					CurrItemSellNum = ShopList+2;//получаем номер вещи для покупки - продажи.
					Selling = true;}}
				if (Stats.Shop.SellShipStatus[ShopList+2] >= 3)
				if(GUI.Button(new Rect(Screen.width/2*1.555f,Screen.height/2*1.635f,Screen.width/8,Screen.height/12), Stats.LoadText.MenuText[54], MenuSkin.GetStyle("Button"))){
					if (!Selling){//если мы не в меню покупки - то включаем меню покупки - выключая предыдущие переключатели
					CurrItemSellNum = ShopList+2;//получаем номер вещи для покупки - продажи.
					Selling = true; ShipUpgrade = true;}
				}}
				}
				
				
				
				} else {
					// This draws an empty label and has no other effect.
					GUI.Label(new Rect(Screen.width/2*0.35f,Screen.height/2*0.35f*1.3f,Screen.width/4,Screen.height/8), string.Empty, MenuSkin.GetStyle("Label")); //отображение сообщения магазинчика - вещей в ассортименте мало - т.е. он купил у нас))
				}		
			}
		//кнопка возврата в главное меню.
			if(GUI.Button(new Rect(Screen.width/2*1.655f,Screen.height/2*0.1f,Screen.width/8,Screen.height/12), Stats.LoadText.MenuText[8], MenuSkin.GetStyle("Button"))) if (!Selling){GameMenu = Menu.Main; Stats.RecordsSave();}
		// This is the buy/upgrade overlay. It is drawn after the list on the same pass, so it
		// covers the list, but the list's buttons still get input. That is why every list button
		// above checks !Selling. ShipShop decides whether CurrItemSellNum indexes ships or items,
		// so it must not change while Selling is true; both page toggles check Selling.
		if (Selling){ //таким образом - если мы в режиме покупки - вкл его - и он никак не будет зависеть от переключения меню - полностью перерисовывается доп слоем
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), Resources.Load("SellItem") as Texture2D); //Заставка Обзор вещи в подробностях как реклама по телеку, блин
			 if (ShipShop){ // если нам выбрали корабль
				if(!ShipUpgrade){ //то обычная логика - покупки корабля
					GUI.DrawTexture(new Rect(Screen.width/2*0.665f,Screen.height/2*0.625f,Screen.width/8,Screen.width/8), Resources.Load("Icons/"+Stats.Shop.SellingShipName[CurrItemSellNum]) as Texture2D); //иконка корабля
					GUI.Label(new Rect(Screen.width/2*1.075f,Screen.height/2*0.545f,Screen.width/4,Screen.height/12), Stats.Shop.ShipName[CurrItemSellNum], MenuSkin.GetStyle("Label")); //имя корабля
					GUI.Label(new Rect(Screen.width/2*1.105f,Screen.height/2*0.75f,Screen.width/3,Screen.height/3), Stats.Shop.ShipFullInfo[CurrItemSellNum], MenuSkin.GetStyle("Label")); //все характеристики корабля
					// Ship status decides the currencies: 1 is imperial only, 2 is black market
					// only, 3 is both, and 4 cannot be bought. For BuyItem, the arguments are the
					// row index, the currency (1 imperial, 2 black market), the list ("Ship" or
					// "Art") and the status.
					switch(Stats.Shop.SellShipStatus[CurrItemSellNum]){ //анализ статуса для того, чтоб наши кораблики не разбегались.
					case 1: //если доступны всем - т.е. имперские
					GUI.DrawTexture(new Rect(Screen.width/2*1.245f,Screen.height/2*1.515f,Screen.width/26,Screen.width/26), Resources.Load("IC") as Texture2D); //иконка для покупки имперскими
					if (GUI.Button(new Rect(Screen.width/2*0.85f,Screen.height/2*1.455f,Screen.width/5,Screen.height/8), string.Empty + Stats.Shop.ImperialShipCost[CurrItemSellNum], MenuSkin.GetStyle("ButtonShop"))){ //надписи, для кнопки которая будет покупки корабля
						Stats.Shop.BuyItem(CurrItemSellNum,1,"Ship",1); //покупка корабля
						Selling = false; //выключение покупки - для перехода на обычный интерфейс магазина
						GenerateGameMessage("BuyShip"); //новое сообщение от торгаша
					}
					break;
					case 2: //если не имперским - то все равно можно купить
					GUI.DrawTexture(new Rect(Screen.width/2*1.575f,Screen.height/2*1.51f,Screen.width/26,Screen.width/26), Resources.Load("BMC") as Texture2D); //кнопка для покупки того же на черном рынке.
					if (GUI.Button(new Rect(Screen.width/2*1.175f,Screen.height/2*1.455f,Screen.width/5,Screen.height/8), string.Empty + Stats.Shop.BlackMarketShipCost[CurrItemSellNum], MenuSkin.GetStyle("ButtonShop"))){
						Stats.Shop.BuyItem(CurrItemSellNum,2,"Ship",2); //собственно покупка
						Selling = false; //выключение покупки
						GenerateGameMessage("BuyShip"); //новое сообщение от торгаша
					}
					break;
					case 3: //для кораблей уровня 3 - есть исключения - если имперские или черные - да, можно купить
					GUI.DrawTexture(new Rect(Screen.width/2*1.245f,Screen.height/2*1.515f,Screen.width/26,Screen.width/26), Resources.Load("IC") as Texture2D);
					// Status 3 charges SubImperialShipCost for the imperial price, not
					// ImperialShipCost. The black market price is the same array as in status 2.
					if (GUI.Button(new Rect(Screen.width/2*0.85f,Screen.height/2*1.455f,Screen.width/5,Screen.height/8), string.Empty + Stats.Shop.SubImperialShipCost[CurrItemSellNum], MenuSkin.GetStyle("ButtonShop"))){
						Stats.Shop.BuyItem(CurrItemSellNum,1,"Ship",3);
						Selling = false;
						GenerateGameMessage("BuyShip"); //новое сообщение от торгаша
					}
					GUI.DrawTexture(new Rect(Screen.width/2*1.575f,Screen.height/2*1.51f,Screen.width/26,Screen.width/26), Resources.Load("BMC") as Texture2D);
					if (GUI.Button(new Rect(Screen.width/2*1.175f,Screen.height/2*1.455f,Screen.width/5,Screen.height/8), string.Empty + Stats.Shop.BlackMarketShipCost[CurrItemSellNum], MenuSkin.GetStyle("ButtonShop"))){
						Stats.Shop.BuyItem(CurrItemSellNum,2,"Ship",3);
						Selling = false;
						GenerateGameMessage("BuyShip"); //новое сообщение от торгаша
					}
					break;case 4: //для кораблей с уровнем 4 - невозможно купить
					break;}
				} else { //если мы улучшаем корабль
					GUI.DrawTexture(new Rect(Screen.width/2*0.665f,Screen.height/2*0.625f,Screen.width/8,Screen.width/8), Resources.Load("Icons/"+Stats.Shop.SellingShipName[CurrItemSellNum]) as Texture2D); // выведение иконки корабля
					GUI.Label(new Rect(Screen.width/2*1.075f,Screen.height/2*0.545f,Screen.width/4,Screen.height/12), Stats.Shop.ShipName[CurrItemSellNum], MenuSkin.GetStyle("Label")); //имя корабля
					 //характеристики корабля
					GUI.Label(new Rect(Screen.width/2*1.105f,Screen.height/2*0.75f,Screen.width/3,Screen.height/3), Stats.Shop.ShipFullInfo[CurrItemSellNum], MenuSkin.GetStyle("Label"));
					 //иконки покупки за имперские деньги или черные
					GUI.DrawTexture(new Rect(Screen.width/2*1.245f,Screen.height/2*1.515f,Screen.width/26,Screen.width/26), Resources.Load("IC") as Texture2D);
					// The upgrade cost is asked for each currency separately (1 imperial, 2 black
					// market). Both flags are cleared after an upgrade, so the next overlay opens
					// as a plain purchase.
					if (GUI.Button(new Rect(Screen.width/2*0.85f,Screen.height/2*1.455f,Screen.width/5,Screen.height/8), string.Empty + Stats.Shop.UpgradeShipCost(CurrItemSellNum, 1), MenuSkin.GetStyle("ButtonShop"))){
						Stats.Shop.UpgradeShipLevel(CurrItemSellNum,1); //улучшение корабля
						Selling = false; ShipUpgrade = false; //выключение всех просмоторов
						GenerateGameMessage("BuyShip"); //новое сообщение от торгаша
					}
					GUI.DrawTexture(new Rect(Screen.width/2*1.575f,Screen.height/2*1.51f,Screen.width/26,Screen.width/26), Resources.Load("BMC") as Texture2D);
					if (GUI.Button(new Rect(Screen.width/2*1.175f,Screen.height/2*1.455f,Screen.width/5,Screen.height/8), string.Empty + Stats.Shop.UpgradeShipCost(CurrItemSellNum, 2), MenuSkin.GetStyle("ButtonShop"))){
						Stats.Shop.UpgradeShipLevel(CurrItemSellNum,2);
						Selling = false; ShipUpgrade = false;
						GenerateGameMessage("BuyShip"); //новое сообщение от торгаша
					}
				}
				} else {  //если мы обычный режим - т.е. показываем вещи - стандартно
					GUI.DrawTexture(new Rect(Screen.width/2*0.665f,Screen.height/2*0.625f,Screen.width/8,Screen.width/8), Resources.Load("Icons/"+Stats.Shop.SellingItemsName[CurrItemSellNum]) as Texture2D);
					GUI.Label(new Rect(Screen.width/2*1.075f,Screen.height/2*0.545f,Screen.width/4,Screen.height/12), Stats.Shop.InfoName[CurrItemSellNum], MenuSkin.GetStyle("Label"));
					GUI.Label(new Rect(Screen.width/2*1.105f,Screen.height/2*0.75f,Screen.width/3,Screen.height/3), Stats.Shop.FullInfo[CurrItemSellNum], MenuSkin.GetStyle("Label"));
					// Items follow the same status scheme as ships: 1 imperial, 2 black market, 3
					// both with SubImperialItemCost as the imperial price, and 4 cannot be bought.
					switch(Stats.Shop.SellItemStatus[CurrItemSellNum]){ //соответственная логика покупки - каждая вещь может быть куплена только по разным валютам
				case 1: //1 вариант - покупка только имперской вещи
					GUI.DrawTexture(new Rect(Screen.width/2*1.245f,Screen.height/2*1.515f,Screen.width/26,Screen.width/26), Resources.Load("IC") as Texture2D);
					if (GUI.Button(new Rect(Screen.width/2*0.85f,Screen.height/2*1.455f,Screen.width/5,Screen.height/8), string.Empty + Stats.Shop.ImperialItemCost[CurrItemSellNum], MenuSkin.GetStyle("ButtonShop"))){
						Stats.Shop.BuyItem(CurrItemSellNum,1,"Art",1); Selling = false; //покупка вещи
						GenerateGameMessage("BuyItem"); //сообщение в магазинчик, дабы он звал нас как и бывало прежде
					}
					break;
					case 2: //2 вариант - покупка только черной вещи
					GUI.DrawTexture(new Rect(Screen.width/2*1.575f,Screen.height/2*1.51f,Screen.width/26,Screen.width/26), Resources.Load("BMC") as Texture2D); //для черной валюты
					if (GUI.Button(new Rect(Screen.width/2*1.175f,Screen.height/2*1.455f,Screen.width/5,Screen.height/8), string.Empty + Stats.Shop.BlackMarketItemCost[CurrItemSellNum], MenuSkin.GetStyle("ButtonShop"))){
						Stats.Shop.BuyItem(CurrItemSellNum,2,"Art",2); Selling = false; //покупка вещи
						GenerateGameMessage("BuyItem"); //сообщение в магазинчик, дабы он звал нас как и бывало прежде
					}
					break;
					case 3: //3 вариант - покупка как черная, так и имперская.
					GUI.DrawTexture(new Rect(Screen.width/2*1.245f,Screen.height/2*1.515f,Screen.width/26,Screen.width/26), Resources.Load("IC") as Texture2D);
					if (GUI.Button(new Rect(Screen.width/2*0.85f,Screen.height/2*1.455f,Screen.width/5,Screen.height/8), string.Empty + Stats.Shop.SubImperialItemCost[CurrItemSellNum], MenuSkin.GetStyle("ButtonShop"))){
						Stats.Shop.BuyItem(CurrItemSellNum,1,"Art",3); Selling = false; //покупка вещи
						GenerateGameMessage("BuyItem"); //сообщение в магазинчик, дабы он звал нас как и бывало прежде
					}
					GUI.DrawTexture(new Rect(Screen.width/2*1.575f,Screen.height/2*1.51f,Screen.width/26,Screen.width/26), Resources.Load("BMC") as Texture2D);
					if (GUI.Button(new Rect(Screen.width/2*1.175f,Screen.height/2*1.455f,Screen.width/5,Screen.height/8), string.Empty + Stats.Shop.BlackMarketItemCost[CurrItemSellNum], MenuSkin.GetStyle("ButtonShop"))){
						Stats.Shop.BuyItem(CurrItemSellNum,2,"Art",3); Selling = false; //покупка вещи
						GenerateGameMessage("BuyItem"); //сообщение в магазинчик, дабы он звал нас как и бывало прежде
					}
					break;
					case 4: //последний - купить нельзя
					break;}
				}
			// The close texture and an empty-text button share one rect, so the texture acts as
			// the clickable area. Both flags are reset here so that an upgrade view does not carry
			// over into the next purchase.
			GUI.DrawTexture(new Rect(Screen.width/2*1.76f,Screen.height/2*0.575f,Screen.height/12,Screen.height/12), Resources.Load("Close") as Texture2D);
			if(GUI.Button(new Rect(Screen.width/2*1.76f,Screen.height/2*0.575f,Screen.height/12,Screen.height/12), string.Empty, MenuSkin.GetStyle("ButtonShop"))){ //кнопка выхода из просмотра вещи для покупки - спец меню
				Selling = false;
				ShipUpgrade = false; //т.е. выход из меню интерактивной покупки, где мы рискуем чета купить случайно.
			}
		}
		break;
		case Menu.Stats: //меню статистики - собственно просто выведение данных, которые где-то и когда-то собирали в игре.
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), Resources.Load("Pref") as Texture2D); //Заставка настройки или статистики
			GUI.Label(new Rect(Screen.width/2*0.1f,Screen.height/2*0.35f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[55]+Stats.LoadText.MenuText[57]+Stats.ScoreMax, MenuSkin.GetStyle("Label")); 
			GUI.Label(new Rect(Screen.width/2*0.1f,Screen.height/2*0.45f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[55]+Stats.LoadText.MenuText[58]+Stats.FragsMax, MenuSkin.GetStyle("Label")); 
			GUI.Label(new Rect(Screen.width/2*0.1f,Screen.height/2*0.55f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[55]+Stats.LoadText.MenuText[59]+Stats.AstroMax, MenuSkin.GetStyle("Label")); 
			GUI.Label(new Rect(Screen.width/2*0.1f,Screen.height/2*0.65f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[55]+Stats.LoadText.MenuText[60]+Stats.MoneyMax, MenuSkin.GetStyle("Label")); 
			GUI.Label(new Rect(Screen.width/2*0.1f,Screen.height/2*0.75f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[55]+Stats.LoadText.MenuText[61]+Stats.LevelMax, MenuSkin.GetStyle("Label")); 
			GUI.Label(new Rect(Screen.width/2*0.1f,Screen.height/2*0.85f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[55]+Stats.LoadText.MenuText[62]+Stats.MaxTime, MenuSkin.GetStyle("Label")); 
			GUI.Label(new Rect(Screen.width/2*0.1f,Screen.height/2*0.95f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[55]+Stats.LoadText.MenuText[63]+Stats.StageMax, MenuSkin.GetStyle("Label")); 
			GUI.Label(new Rect(Screen.width/2*0.1f,Screen.height/2*1.05f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[55]+Stats.LoadText.MenuText[64]+Stats.ItemsMax, MenuSkin.GetStyle("Label")); 
			GUI.Label(new Rect(Screen.width/2*0.1f,Screen.height/2*1.15f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[65]+Stats.KillAll, MenuSkin.GetStyle("Label")); 
			GUI.Label(new Rect(Screen.width/2*0.1f,Screen.height/2*1.25f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[66]+Stats.AstroKills, MenuSkin.GetStyle("Label")); 
			
			GUI.Label(new Rect(Screen.width/2*1.05f,Screen.height/2*0.35f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[56]+Stats.LoadText.MenuText[57]+Stats.Score, MenuSkin.GetStyle("Label")); 
			GUI.Label(new Rect(Screen.width/2*1.05f,Screen.height/2*0.45f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[56]+Stats.LoadText.MenuText[58]+Stats.Frags, MenuSkin.GetStyle("Label")); 
			GUI.Label(new Rect(Screen.width/2*1.05f,Screen.height/2*0.55f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[56]+Stats.LoadText.MenuText[59]+Stats.Astro, MenuSkin.GetStyle("Label")); 
			GUI.Label(new Rect(Screen.width/2*1.05f,Screen.height/2*0.65f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[56]+Stats.LoadText.MenuText[60]+Stats.Money, MenuSkin.GetStyle("Label")); 
			GUI.Label(new Rect(Screen.width/2*1.05f,Screen.height/2*0.75f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[56]+Stats.LoadText.MenuText[61]+Stats.Level, MenuSkin.GetStyle("Label")); 
			GUI.Label(new Rect(Screen.width/2*1.05f,Screen.height/2*0.85f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[56]+Stats.LoadText.MenuText[62]+Stats.Time, MenuSkin.GetStyle("Label")); 
			GUI.Label(new Rect(Screen.width/2*1.05f,Screen.height/2*0.95f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[56]+Stats.LoadText.MenuText[63]+Stats.Stage, MenuSkin.GetStyle("Label")); 
			GUI.Label(new Rect(Screen.width/2*1.05f,Screen.height/2*1.05f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[56]+Stats.LoadText.MenuText[64]+Stats.Items, MenuSkin.GetStyle("Label")); 
			if(GUI.Button(new Rect(Screen.width/2*0.8f,Screen.height/2*1.65f,Screen.width/5,Screen.height/8), Stats.LoadText.MenuText[8], MenuSkin.GetStyle("Button"))){GameMenu = Menu.Main; Stats.RecordsSave();} //выход в главное меню.
		break;
		// The achievement pages work like the shop list: pages of three rows from AchivMenuNum,
		// each guarded by Count. The !Selling checks here test the shop's overlay flag.
		case Menu.Achivs: //система работы меню аналогична магазину
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), Resources.Load("MainShop") as Texture2D); //Заставка магазин
			 if (ShopMessage != string.Empty){ //рисуем магазинчика - если он продолжает эффект сообщения
				GUI.DrawTexture(new Rect(Screen.width/2*0.075f,Screen.height/2*0.375f,Screen.width/6,Screen.height/3.5f), Resources.Load("Faces/Bob") as Texture2D);}
				GUI.Label (new Rect(Screen.width/2*0.075f,Screen.height/2*1.175f,Screen.width/6,Screen.height/3.5f), ShopMessage, MenuSkin.GetStyle("Label")); //висит плашка сообщения переговорника магазина
			//кнопка прокрутки вправо списка товаров, которые можно купить
			if(GUI.Button(new Rect(Screen.width/2*1.75f,Screen.height/2*0.875f,Screen.width/8,Screen.height/12), Stats.LoadText.MenuText[9], MenuSkin.GetStyle("Button"))) if (!Selling){
				if (AchivMenuNum <= 0) {AchivMenuNum = 0;} else {AchivMenuNum-=3;}} //работа кнопки вправо - по циклу - для достижений
			//кнопка прокрутки влево списка товаров, которые можно купить
			if(GUI.Button(new Rect(Screen.width/2*1.755f,Screen.height/2*1.125f,Screen.width/8,Screen.height/12), Stats.LoadText.MenuText[10], MenuSkin.GetStyle("Button"))) if (!Selling){
				// The page moves forward while AchivMenuNum < Count-3. For example, with 6
				// achievements the pages start at 0 and 3, and 3 stops because 3 < 3 is false.
				if (AchivMenuNum < Stats.Achives.AName.Count-3) {AchivMenuNum+=3;}} //работы кнопки влево - по циклу - для достижений
				if (Stats.Achives.AName.Count>AchivMenuNum){ //рисуется слой 1
				 if (Stats.Achives.AName[AchivMenuNum] != null){		
				if (Resources.Load("Achiv/"+Stats.Achives.AName[AchivMenuNum]) != null)
					GUI.DrawTexture(new Rect(Screen.width/2*0.5715f,Screen.height/2*0.195f,Screen.width/7,Screen.height/3.2f), Resources.Load("Achiv/"+Stats.Achives.AName[AchivMenuNum]) as Texture2D);
				GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*0.325f,Screen.width/3,Screen.height/12), Stats.Achives.AInfoName[AchivMenuNum], MenuSkin.GetStyle("Label"));
				GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*0.4f,Screen.width/3,Screen.height/12), Stats.Achives.AInfo[AchivMenuNum], MenuSkin.GetStyle("Label"));
				GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*0.55f,Screen.width/3,Screen.height/12), Stats.LoadText.MenuText[30] + Stats.Achives.PriceInfo[AchivMenuNum], MenuSkin.GetStyle("Label"));
				// Complite 0 shows progress as count/max. Any other value shows the finished text
				// 32.
				if (Stats.Achives.Complite[AchivMenuNum] == 0){
				GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*0.6f,Screen.width/3,Screen.height/12), Stats.LoadText.MenuText[31] + Stats.Achives.AProgressCount[AchivMenuNum]+"/"+Stats.Achives.AProgressMax[AchivMenuNum], MenuSkin.GetStyle("Label"));
				}else
					GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*0.6f,Screen.width/3,Screen.height/12), Stats.LoadText.MenuText[32], MenuSkin.GetStyle("Label"));
				}}
				if (Stats.Achives.AName.Count>AchivMenuNum+1){ //рисуется слой 2
				if (Stats.Achives.AName[AchivMenuNum+1] != null){	
				if (Resources.Load("Achiv/"+Stats.Achives.AName[AchivMenuNum+1]) != null)
				GUI.DrawTexture(new Rect(Screen.width/2*0.5715f,Screen.height/2*0.765f,Screen.width/7,Screen.height/3.2f), Resources.Load("Achiv/"+Stats.Achives.AName[AchivMenuNum+1]) as Texture2D);
				GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*0.925f,Screen.width/3,Screen.height/12), Stats.Achives.AInfoName[AchivMenuNum+1], MenuSkin.GetStyle("Label"));
				GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*1f,Screen.width/3,Screen.height/12), Stats.Achives.AInfo[AchivMenuNum+1], MenuSkin.GetStyle("Label"));
				GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*1.15f,Screen.width/3,Screen.height/12), Stats.LoadText.MenuText[30] + Stats.Achives.PriceInfo[AchivMenuNum+1], MenuSkin.GetStyle("Label"));
				if (Stats.Achives.Complite[AchivMenuNum+1] == 0){
				GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*1.2f,Screen.width/3,Screen.height/12), Stats.LoadText.MenuText[31] + Stats.Achives.AProgressCount[AchivMenuNum+1]+"/"+Stats.Achives.AProgressMax[AchivMenuNum+1], MenuSkin.GetStyle("Label"));
				}else
					GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*1.2f,Screen.width/3,Screen.height/12), Stats.LoadText.MenuText[32], MenuSkin.GetStyle("Label"));
				}}
				if (Stats.Achives.AName.Count>AchivMenuNum+2){ //рисуется слой 3
				if (Stats.Achives.AName[AchivMenuNum+2] != null){	
				if (Resources.Load("Achiv/"+Stats.Achives.AName[AchivMenuNum+2]) != null)
				GUI.DrawTexture(new Rect(Screen.width/2*0.5715f,Screen.height/2*1.34f,Screen.width/7,Screen.height/3.2f), Resources.Load("Achiv/"+Stats.Achives.AName[AchivMenuNum+2]) as Texture2D);
				GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*1.5f,Screen.width/3,Screen.height/12), Stats.Achives.AInfoName[AchivMenuNum+2], MenuSkin.GetStyle("Label"));
				GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*1.575f,Screen.width/3,Screen.height/12), Stats.Achives.AInfo[AchivMenuNum+2], MenuSkin.GetStyle("Label"));
				GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*1.675f,Screen.width/3,Screen.height/12), Stats.LoadText.MenuText[30] + Stats.Achives.PriceInfo[AchivMenuNum+2], MenuSkin.GetStyle("Label"));
				if (Stats.Achives.Complite[AchivMenuNum+2] == 0){
				GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*1.725f,Screen.width/3,Screen.height/12), Stats.LoadText.MenuText[31] + Stats.Achives.AProgressCount[AchivMenuNum+2]+"/"+Stats.Achives.AProgressMax[AchivMenuNum+2], MenuSkin.GetStyle("Label"));
				}else
					GUI.Label(new Rect(Screen.width/2*0.95f,Screen.height/2*1.725f,Screen.width/3,Screen.height/12), Stats.LoadText.MenuText[32], MenuSkin.GetStyle("Label"));
				}}
			//кнопка возврата в главное меню.
			if(GUI.Button(new Rect(Screen.width/2*1.655f,Screen.height/2*0.1f,Screen.width/8,Screen.height/12), Stats.LoadText.MenuText[8], MenuSkin.GetStyle("Button"))) if (!Selling){GameMenu = Menu.Main; Stats.RecordsSave();}
		break;
		// The LastMission screen shows the results of the last run from the values on Stats.
		// Nothing is recorded until the exit button is pressed.
		case Menu.LastMission: //меню итогов миссии - его вызывает игра в конце
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), Resources.Load("Pref") as Texture2D); //Заставка итогов
			 if(Stats.MissionComplite) //если мы выиграли в игре
				GUI.Label(new Rect(Screen.width/2*0.75f,Screen.height/2*0.15f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[33], MenuSkin.GetStyle("Label"));
			 else //иначе - ты проиграл
				GUI.Label(new Rect(Screen.width/2*0.75f,Screen.height/2*0.15f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[34], MenuSkin.GetStyle("Label"));
			GUI.Label(new Rect(Screen.width/2*0.75f,Screen.height/2*0.25f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[35]+Stats.AddLastLevelExp, MenuSkin.GetStyle("Label")); //опыт за миссию
			GUI.DrawTexture(new Rect(Screen.width/2*0.725f,Screen.height/2*0.29f,Screen.width/18,Screen.width/18), Resources.Load("IC") as Texture2D); //иконка конечно же
			GUI.Label(new Rect(Screen.width/2*0.8f,Screen.height/2*0.35f,Screen.width/4,Screen.height/12), " "+ Stats.AddLastLevelMoney, MenuSkin.GetStyle("Label")); //имперские деньги за миссию
			GUI.DrawTexture(new Rect(Screen.width/2*0.725f,Screen.height/2*0.49f,Screen.width/18,Screen.width/18), Resources.Load("BMC") as Texture2D); //иконка черных денег
			GUI.Label(new Rect(Screen.width/2*0.8f,Screen.height/2*0.55f,Screen.width/4,Screen.height/12), " "+ Stats.BMC, MenuSkin.GetStyle("Label")); //деньги черного рынка за миссию
			GUI.Label(new Rect(Screen.width/2*0.75f,Screen.height/2*0.75f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[36]+Stats.Score, MenuSkin.GetStyle("Label"));
			GUI.Label(new Rect(Screen.width/2*0.75f,Screen.height/2*0.85f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[37]+Stats.Frags, MenuSkin.GetStyle("Label"));
			GUI.Label(new Rect(Screen.width/2*0.75f,Screen.height/2*0.95f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[38]+Stats.Astro, MenuSkin.GetStyle("Label"));
			GUI.Label(new Rect(Screen.width/2*0.75f,Screen.height/2*1.05f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[39]+Stats.Money, MenuSkin.GetStyle("Label")); //статистика боя
			GUI.Label(new Rect(Screen.width/2*0.75f,Screen.height/2*1.15f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[40]+Stats.Level, MenuSkin.GetStyle("Label"));
			GUI.Label(new Rect(Screen.width/2*0.75f,Screen.height/2*1.25f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[41]+Stats.Time, MenuSkin.GetStyle("Label"));
			GUI.Label(new Rect(Screen.width/2*0.75f,Screen.height/2*1.35f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[42]+Stats.Stage, MenuSkin.GetStyle("Label"));
			GUI.Label(new Rect(Screen.width/2*0.75f,Screen.height/2*1.45f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[43]+Stats.Items, MenuSkin.GetStyle("Label")); 
			if(GUI.Button(new Rect(Screen.width/2*0.8f,Screen.height/2*1.65f,Screen.width/5,Screen.height/8), Stats.LoadText.MenuText[8], MenuSkin.GetStyle("Button"))){ //кнопка выхода
				// The run's score counts toward "Records" only when this screen is left through
				// its button. Leaving with Escape skips the call and does not clear GameEnd.
				Stats.Achives.AddProgress("Records",Stats.Score);
				Stats.GameEnd = false;
				Stats.RecordsSave(); //сохранение рекордов
				GameMenu = Menu.Main;} //выход в главное меню.
		break;
		case Menu.Journal: //меню журнальчик, блин.
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), Resources.Load("MainMenu") as Texture2D); //Заставка главное меню
			GUI.DrawTexture(new Rect(0,0,Screen.width/5.5f,Screen.height/6), Resources.Load("LevelBar") as Texture2D);
			GUI.Label(new Rect(Screen.width/2*0.01f,Screen.height/2*0.05f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[6] +": "+ Stats.PlayerLevel, MenuSkin.GetStyle("Label"));			
			GUI.Label(new Rect(Screen.width/2*0.01f,Screen.height/2*0.15f,Screen.width/4,Screen.height/12), Stats.LoadText.MenuText[7] +": "+ (int)(((float)Stats.PlayerExp/Stats.PlayerMaxExp)*100)+"%", MenuSkin.GetStyle("Label"));
			GUI.Label(new Rect(Screen.width/2*0.195f,Screen.height/2*0.05f,Screen.width/4,Screen.height/12), " "+ Stats.ImperialMoney, MenuSkin.GetStyle("Label"));
			GUI.Label(new Rect(Screen.width/2*0.195f,Screen.height/2*0.15f,Screen.width/4,Screen.height/12), " "+ Stats.BlackMarketMoney, MenuSkin.GetStyle("Label"));
			GUI.DrawTexture(new Rect(Screen.width/2*0.155f,Screen.height/2*0.03f,Screen.width/28,Screen.width/28), Resources.Load("IC") as Texture2D);
			GUI.DrawTexture(new Rect(Screen.width/2*0.155f,Screen.height/2*0.13f,Screen.width/28,Screen.width/28), Resources.Load("BMC") as Texture2D);
			//кнопка A к просмотру разделу
			if(GUI.Button(new Rect(Screen.width/2*1.5f,Screen.height/2*0.55f,Screen.width/5,Screen.height/12), Stats.LoadText.MenuText[44], MenuSkin.GetStyle("Button"))){
				GameMenu = Menu.Coming;}
			//кнопка B к просмотру разделу
			if(GUI.Button(new Rect(Screen.width/2*1.5f,Screen.height/2*0.725f,Screen.width/5,Screen.height/12), Stats.LoadText.MenuText[45], MenuSkin.GetStyle("Button"))){
				GameMenu = Menu.Coming;}
			//кнопка C к просмотру разделу
			if(GUI.Button(new Rect(Screen.width/2*1.5f,Screen.height/2*0.885f,Screen.width/5,Screen.height/12), Stats.LoadText.MenuText[46], MenuSkin.GetStyle("Button"))){
				GameMenu = Menu.Coming;}
			//кнопка D к просмотру разделу
			if(GUI.Button(new Rect(Screen.width/2*1.5f,Screen.height/2*1.055f,Screen.width/5,Screen.height/12), Stats.LoadText.MenuText[47], MenuSkin.GetStyle("Button"))){
				GameMenu = Menu.Coming;}
			//кнопка E к просмотру разделу
			if(GUI.Button(new Rect(Screen.width/2*1.5f,Screen.height/2*1.215f,Screen.width/5,Screen.height/12), Stats.LoadText.MenuText[48], MenuSkin.GetStyle("Button"))){
				GameMenu = Menu.Coming;}
			//кнопка F к просмотру разделу
			if(GUI.Button(new Rect(Screen.width/2*1.5f,Screen.height/2*1.375f,Screen.width/5,Screen.height/12), Stats.LoadText.MenuText[49], MenuSkin.GetStyle("Button"))){
				GameMenu = Menu.Coming;}
			//кнопка G к просмотру разделу
			if(GUI.Button(new Rect(Screen.width/2*1.5f,Screen.height/2*1.535f,Screen.width/5,Screen.height/12), Stats.LoadText.MenuText[50], MenuSkin.GetStyle("Button"))){
				GameMenu = Menu.Coming;
			}
			if(GUI.Button(new Rect(Screen.width/2*1.5f,Screen.height/2*1.695f,Screen.width/5,Screen.height/12), Stats.LoadText.MenuText[8], MenuSkin.GetStyle("Button"))){GameMenu = Menu.Main; Stats.RecordsSave();} //выход в главное меню.
		break;
		case Menu.SubJournal: //подменю - для вывозов статей журнала.
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), Resources.Load("Journal") as Texture2D); //Заставка журнал - всякие там бисквиты и тд
			// Only "Story" draws content. For any other JournalType, just the previous and back
			// buttons appear.
			switch(JournalType){
			case "Story": //раздел истории
				GUI.DrawTexture(new Rect(Screen.width/2*0.055f,Screen.height/2*0.1f,Screen.width/2.255f,Screen.height/1.125f), Resources.Load("Journal/"+Stats.Journal.SStory[JournalNum]) as Texture2D);
				GUI.Label(new Rect(Screen.width/2*1.025f,Screen.height/2*0.2f,Screen.width/2.5f,Screen.height/1.5f), Stats.Journal.SStoryInfo[JournalNum], MenuSkin.GetStyle("Label"));
				 if(GUI.Button(new Rect(Screen.width/2*1.4f,Screen.height/2*1.6f,Screen.width/8,Screen.height/12), Stats.LoadText.MenuText[10], MenuSkin.GetStyle("Button"))) //вправо
					if (JournalNum < Stats.Journal.SStory.Count-1){ //если статья не последняя
						JournalNum+=1;} //следующая статья
				break;
			}
			if(GUI.Button(new Rect(Screen.width/2*1.1f,Screen.height/2*1.6f,Screen.width/8,Screen.height/12), Stats.LoadText.MenuText[9], MenuSkin.GetStyle("Button"))){ //кнопка влево
					if (JournalNum > 0){ //если статья не первая
						JournalNum-=1; //предыдущая статья
					}
				}
					// This returns to the journal menu, not the main menu.
					if(GUI.Button(new Rect(Screen.width/2*1.6f,Screen.height/2*1.8f,Screen.width/8,Screen.height/12), Stats.LoadText.MenuText[14], MenuSkin.GetStyle("Button"))){GameMenu = Menu.Journal; Stats.RecordsSave();} //выход в меню журнала, а не в главное
		break;
		case Menu.BlackStore: //магазинчик черных денег.
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), Resources.Load("StoreBack/Main") as Texture2D);
			// The five pack buttons split the screen width into fifths, with column k starting at
			// width/5*k, and each covers the top 80% of the height. They have no text, so the
			// background image shows the packs.
			if(GUI.Button(new Rect(0,0,Screen.width/5,Screen.height/2*1.6f),string.Empty, MenuSkin.GetStyle("ButtonShop"))){
				GameMenu = Menu.SubBlackStore;
				StoreType = "Pack25";
				Stats.RecordsSave();
			} // кнопка пака 25
			if(GUI.Button(new Rect(Screen.width/5 *1,0,Screen.width/5,Screen.height/2*1.6f),string.Empty, MenuSkin.GetStyle("ButtonShop"))){
				GameMenu = Menu.SubBlackStore;
				StoreType = "Pack75";
				Stats.RecordsSave();
			} // кнопка пака 75
			if(GUI.Button(new Rect(Screen.width/5 *2,0,Screen.width/5,Screen.height/2*1.6f),string.Empty, MenuSkin.GetStyle("ButtonShop"))){
				GameMenu = Menu.SubBlackStore;
				StoreType = "Pack150";
				Stats.RecordsSave();
			} // кнопка пака 150
			if(GUI.Button(new Rect(Screen.width/5 *3,0,Screen.width/5,Screen.height/2*1.6f),string.Empty, MenuSkin.GetStyle("ButtonShop"))){
				GameMenu = Menu.SubBlackStore;
				StoreType = "Pack300";
				Stats.RecordsSave();
			} // кнопка пака 300
			if(GUI.Button(new Rect(Screen.width/5 *4,0,Screen.width/5,Screen.height/2*1.6f),string.Empty, MenuSkin.GetStyle("ButtonShop"))){
				GameMenu = Menu.SubBlackStore;
				StoreType = "Pack600";
				Stats.RecordsSave();
			} // кнопка пака 600
			if(GUI.Button(new Rect(Screen.width/2*1.6f,Screen.height/2*1.8f,Screen.width/8,Screen.height/12), Stats.LoadText.MenuText[8], MenuSkin.GetStyle("Button"))) //выход из магаза
				{
				GameMenu = Menu.Main;
				// The store is closed before saving and then refreshed, so the next visit starts
				// from a new list.
				Stats.Store.StoreClose();
				Stats.RecordsSave();
				Stats.Store.Refresh(); //обновление старого списка - рисуется новый.
			}
			break;
		case Menu.SubBlackStore: //подменю на покупку
			switch(StoreType){
			case "Pack25":
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), Resources.Load("StoreBack/Pack25") as Texture2D);
				if (GUI.Button(new Rect(Screen.width/2*0.9f,Screen.height/2*1.4f,Screen.width/5,Screen.height/7),Stats.LoadText.MenuText[67],MenuSkin.GetStyle("Button"))){
					// Each pack button calls its own Store method and then saves. What is
					// credited, and when, is decided inside Store.
					Stats.Store.BuyBlack25();
					Stats.RecordsSave();
				}
				break;
			case "Pack75":
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), Resources.Load("StoreBack/Pack75") as Texture2D);
				if (GUI.Button(new Rect(Screen.width/2*0.9f,Screen.height/2*1.4f,Screen.width/5,Screen.height/7),Stats.LoadText.MenuText[67],MenuSkin.GetStyle("Button"))){
					Stats.Store.BuyBlack75();
					Stats.RecordsSave();
				}
				break;
			case "Pack150":
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), Resources.Load("StoreBack/Pack150") as Texture2D);
				if (GUI.Button(new Rect(Screen.width/2*0.9f,Screen.height/2*1.4f,Screen.width/5,Screen.height/7),Stats.LoadText.MenuText[67],MenuSkin.GetStyle("Button"))){
					Stats.Store.BuyBlack150();
					Stats.RecordsSave();
				}
				break;
			case "Pack300":
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), Resources.Load("StoreBack/Pack300") as Texture2D);
				if (GUI.Button(new Rect(Screen.width/2*0.9f,Screen.height/2*1.4f,Screen.width/5,Screen.height/7),Stats.LoadText.MenuText[67],MenuSkin.GetStyle("Button"))){
					Stats.Store.BuyBlack300();
					Stats.RecordsSave();
				}
				break;
			case "Pack600":
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), Resources.Load("StoreBack/Pack600") as Texture2D);
				if (GUI.Button(new Rect(Screen.width/2*0.9f,Screen.height/2*1.4f,Screen.width/5,Screen.height/7),Stats.LoadText.MenuText[67],MenuSkin.GetStyle("Button"))){
					Stats.Store.BuyBlack600();
					Stats.RecordsSave();
				}
				break;
			case "No_ADS":
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), Resources.Load("StoreBack/NoADS") as Texture2D);
				GUI.Label(new Rect(Screen.width/2*0.75f,Screen.height/2*0.05f,Screen.width/3,Screen.height/3), Stats.LoadText.MenuText[72], MenuSkin.GetStyle("Label"));
				if (GUI.Button(new Rect(Screen.width/2*0.9f,Screen.height/2*1.4f,Screen.width/5,Screen.height/7),Stats.LoadText.MenuText[67],MenuSkin.GetStyle("Button"))){
					Stats.Store.BuyNoAds();
					Stats.RecordsSave();
				}
				break;
			}
			// Every pack screen, including the no-ads one, exits straight to the main menu and not
			// back to BlackStore, so StoreClose and Refresh are not called on this path.
			if(GUI.Button(new Rect(Screen.width/2*1.6f,Screen.height/2*1.8f,Screen.width/8,Screen.height/12), Stats.LoadText.MenuText[8], MenuSkin.GetStyle("Button"))){GameMenu = Menu.Main; Stats.RecordsSave();} //выход в главное меню.
			break;	
		case Menu.Coming: //меню раздела в разработке
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), Resources.Load("InDevelop") as Texture2D); //Заставка в разработке
			GUI.Label(new Rect(Screen.width/2*0.885f,Screen.height/2*0.95f,Screen.width/3,Screen.height/3), Stats.LoadText.MenuText[70], MenuSkin.GetStyle("Label")); //сообщение - надпись.
			if(GUI.Button(new Rect(Screen.width/2*0.55f,Screen.height/2*1.375f,Screen.width/4,Screen.height/6),Stats.LoadText.MenuText[8], MenuSkin.GetStyle("ButtonShop"))){ //кнопка выхода
				GameMenu = Menu.Main; Stats.RecordsSave(); //в главное меню и сохраняемся!!
			}
			break;
		}
		// The fade overlay is drawn last so it covers whichever screen was drawn above. It uses
		// the current LoadImgAlpha and is invisible at 0 or below.
		GUI.color = new Color(GUI.color.r,GUI.color.g,GUI.color.b,LoadImgAlpha); //Мажем экран отрисовываемый альфой и размываем ее назад.
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),Resources.Load("Black") as Texture2D); //черная заставка для смены экранов
		// The alpha is set to 0 right after the overlay, so the fade value is not applied to
		// anything else drawn with GUI.color.
		GUI.color = new Color(GUI.color.r,GUI.color.g,GUI.color.b,0); //сбросили альфу
	}
	
	/// <summary>
	/// This sets a random shopkeeper line for the given event and restarts the 10 s timer. An
	/// unknown MType keeps the current text but still restarts the timer.
	/// </summary>
	public void GenerateGameMessage(string MType){ //генератор сообщений - согласно критерию выбора 
		// The int overload returns 0..4, one value for each of the five cases in every branch
		// below. Adding a sixth line means raising the upper bound to 6.
		int Message = Random.Range(0,5); //рандомизатор сообщений
		switch(MType){
		case "Open": //открытие магазина
			switch (Message){ //каждый тип сообщения - свой вариант генерации
			case 0:
				ShopMessage = "Привет, как жизнь братан?";
				break;
			case 1:
				ShopMessage = "За покупками пришел или просто посмотреть?";
				break;
			case 2:
				ShopMessage = "Много врагов поубивал?";
				break;
			case 3:
				ShopMessage = "Че как дел?";
				break;
			case 4:
				ShopMessage = "Что выбираешь так долго? Денег нет? Скидок не даю!";
				break;
			}
			
			break;
		case "OpenAchive":
			switch (Message){
			case 0:
				ShopMessage = "Ну, посмотрим чего ты достиг.";
				break;
			case 1:
				ShopMessage = "Много еще осталось?";
				break;
			case 2:
				ShopMessage = "Проходишь одни, открываются другие, им вообще есть конец? Хотя почему я это говорю, ведь тебе их проходить.";
				break;
			case 3:
				ShopMessage = "Проходи, зарабатывай и покупай. Покупай у меня конечно.";
				break;
			case 4:
				ShopMessage = "Дать совет? Если выполнять их, то можно получить доступ к новым предметам и кораблям. Но я не говорил тебе это. ОНИ не любят когда раскрывают секреты.";
				break;
			}
			
			break;
		case "BuyItem":
			switch (Message){
			case 0:
				ShopMessage = "Надеюсь это поможет тебе.";
				break;
			case 1:
				ShopMessage = "А еще брать будешь?";
				break;
			case 2:
				ShopMessage = "Купил? Молодец!";
				break;
			case 3:
				ShopMessage = "Крутая штука, отвечаю!";
				break;
			case 4:
				ShopMessage = "Поставь на свой корабль и что-то произойдет!";
				break;
			}
			
			break;
		case "BuyShip":
			switch (Message){
			case 0:
				ShopMessage = "Сможешь этим управлять?";
				break;
			case 1:
				ShopMessage = "Удачных полетов!";
				break;
			case 2:
				ShopMessage = "Не сломай только, хотя если что, я всегда готов продать еще один!";
				break;
			case 3:
				ShopMessage = "Осторожнее летай, покупателей терять не хочется!";
				break;
			case 4:
				ShopMessage = "Старайся не угробить!";
				break;
			}
			break; //если покупаем корабль - соответственное сообщение
		}
		TimeShopMessage = 10f; //включение на 10 секунд
	}
}
