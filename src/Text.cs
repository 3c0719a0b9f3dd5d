/*
 * Stores all player-facing strings as seventeen ordered lists and fills them in either Russian or
 * English. The entries have no keys, so a string is found only by its position. LoadLang clears
 * every list and refills it from the branch that matches GameLang, and both branches add entries
 * in the same order so that one position holds the same text in either language. Awake loads once
 * with the language already in GameLang. Start fetches the Settings component from the same
 * GameObject. Update then checks its Lang value each frame, switching GameLang and LangNum and
 * reloading when the value differs from LangNum.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Must sit on a GameObject that also has a Settings component, because Start looks it up with
/// GetComponent on this object and Update reads it every frame. The public lists are serialized
/// fields that appear in the inspector, but anything typed into them there is wiped by the first
/// LoadLang call in Awake, which clears each list before refilling it.
/// </summary>
public class Text : MonoBehaviour {

	/// <summary>
	/// The members have implicit values, so RUS is 0 and ENG is 1. These are the two Settings.Lang
	/// values that Update maps by hand. They also follow the order of the two language labels at
	/// the end of GameSettings.
	/// </summary>
	public enum Lang {RUS,ENG};
	/// <summary>
	/// Chooses which branch LoadLang fills from. Awake uses its serialized value, because Settings
	/// has not been fetched yet at that point; after that only Update assigns it. If nothing is set
	/// in the inspector it holds RUS, the enum's zero value.
	/// </summary>
	public Lang GameLang;

	/// <summary>
	/// Main-menu, shop and results labels, 73 entries per language. The //1, //11, //21 markers
	/// inside LoadLang count from one, so the entry under //11 is at index 10. For example, the
	/// ninth entry, the word for Back, is at index 8. Many labels end in ': ' or a space so that a
	/// value written straight after them does not run into the text.
	/// </summary>
	public List<string> MenuText;
	/// <summary>
	/// In-mission HUD and pause-menu labels, 15 entries per language. As in MenuText, the //11
	/// marker counts from one, so the entry under it is at index 10 and the last entry is at index
	/// 14.
	/// </summary>
	public List<string> InterfaceText;
	/// <summary>
	/// Shop entries stored as alternating name and description: 42 strings per language for 21
	/// items. Item k has its name at index 2k and its description at 2k + 1. For k = 1, the cargo
	/// container's name is at index 2 and its text at index 3. Adding a single string instead of a
	/// pair would move every later name onto an odd index.
	/// </summary>
	public List<string> ShopItemText;
	/// <summary>
	/// Achievement titles, 108 per language, matched to AchivInfo by position. Index 0 holds the
	/// English title It's normal, and AchivInfo[0] holds its condition, Destroy 10 enemy. A title
	/// added without a condition at the same index would shift every later title away from its
	/// condition.
	/// </summary>
	public List<string> AchivText;
	/// <summary>
	/// Reward labels, 13 per language, in this order: seven credit amounts at indexes 0 to 6, five
	/// black-market credit amounts at 7 to 11, and one ship at index 12. Its length differs from
	/// the 108 achievement titles, so it does not pair with AchivText one entry for one.
	/// </summary>
	public List<string> AchivPrice;
	/// <summary>
	/// Achievement conditions, 108 per language, in the same order as AchivText. The markers run
	/// from //1 to //101 in steps of ten and count from one. The eight entries after //101 are
	/// therefore indexes 100 to 107.
	/// </summary>
	public List<string> AchivInfo;
	/// <summary>
	/// Lines for ordinary enemies, 20 per language. EliteEnemyVoice, BossVoice and AllyVoice also
	/// hold 20 each in both branches, so after any load an index from 0 to 19 is in range for all
	/// four voice lists.
	/// </summary>
	public List<string> EnemyVoice;
	/// <summary>
	/// Lines for elite enemies. One entry in each branch includes a number from Random.Range. That
	/// number is fixed when LoadLang builds the string and does not change each time the line is
	/// read.
	/// </summary>
	public List<string> EliteEnemyVoice;
	public List<string> AllyVoice;
	public List<string> BossVoice;
	/// <summary>
	/// Quest text, 19 entries per language: a sender label, six briefing sentences, short goal
	/// texts, and reward labels. Several goal pieces start or end with a space so they can be
	/// joined around a number.
	/// </summary>
	public List<string> QuestText;
	/// <summary>
	/// Eleven entries per language. Index 0 holds the word for system, and indexes 1 to 10 hold
	/// three-letter prefixes ending in a hyphen. The prefixes are the same strings in both
	/// branches.
	/// </summary>
	public List<string> GameText;
	/// <summary>
	/// Shop greetings and remarks, 20 per language, at indexes 0 to 19.
	/// </summary>
	public List<string> ShopMessage;
	/// <summary>
	/// Pilot first names, 11 per language. PilotFam also holds 11 entries, so any index valid for
	/// one of the two lists is valid for the other.
	/// </summary>
	public List<string> PilotName;
	/// <summary>
	/// Eleven two-letter entries that are the same, in the same order, in the Russian and English
	/// branches.
	/// </summary>
	public List<string> PilotFam;


	/// <summary>
	/// Five in-mission tips per language. The second tip, at index 1, ends with the word for "for"
	/// and a space, so a price can be appended directly.
	/// </summary>
	public List<string> GameTips;
	/// <summary>
	/// Settings-screen labels, 11 per language. On/off pairs sit at indexes 0–1, 2–3 and 4–5. Index
	/// 6 is a joystick-size prefix, 7 and 8 are two movement modes, and 9 and 10 are the two
	/// language names in the enum's RUS, ENG order.
	/// </summary>
	public List<string> GameSettings;

	/// <summary>
	/// The Settings.Lang value most recently applied. Update reloads only when Settings.Lang
	/// differs from it. It starts at its serialized value, 0 unless set in the inspector. If
	/// Settings.Lang is also 0 on the first frame, nothing reloads and the lists stay as Awake
	/// built them from GameLang.
	/// </summary>
	public int LangNum;
	/// <summary>
	/// The Settings component on this GameObject, null until Start runs. Unity calls Start before
	/// the first Update of an enabled component, so Update always finds it assigned when the
	/// component is present.
	/// </summary>
	private Settings Setng;

	// Use this for initialization
	void Awake () {
		// Fills the lists from GameLang as set in the inspector. Awake runs before this
		// component's Start, so Settings is not read here; the first Update brings the language in
		// line with Settings if the two differ.
		LoadLang();
	}
	
	void Start () {
		// GetComponent searches only this GameObject. Storing the result in a field means Update
		// does not look it up again every frame.
		Setng = GetComponent<Settings> ();
	}
	void Update () {
		// The lists are public, so anything holding a reference can empty them. When MenuText in
		// particular is found empty, all seventeen lists are rebuilt. The other sixteen lists are
		// not checked, so emptying only one of them does not trigger a reload.
		if(MenuText.Count<1)LoadLang ();
		// Example: Settings.Lang changes from 0 to 1 while LangNum is 0. Case 1 sets GameLang to
		// ENG and LangNum to 1, and LoadLang rebuilds in English. On the next frame both values
		// are 1 and nothing happens, so each change causes one reload rather than one per frame.
		if (Setng.Lang != LangNum) {
			// Cases exist only for 0 and 1, the values of the two enum members.
			switch (Setng.Lang) {
			case 0:
				GameLang = Lang.RUS;
				LangNum = 0;		//Русский
				break;
			case 1:
				GameLang = Lang.ENG;
				LangNum = 1;		//Английский
				break;
			}
			// Runs after the switch because LoadLang reads GameLang to choose its branch. Calling
			// it before the switch would rebuild the lists in the old language.
			LoadLang ();
		}
	}

	/// <summary>
	/// Rebuilds every list for the current GameLang. All seventeen are cleared first. Without the
	/// clear, a second call would append a second copy: MenuText would grow from 73 to 146 entries,
	/// with the old language still at indexes 0 to 72. Each list must already exist, because Clear
	/// is called on every one of them.
	/// </summary>
	public void LoadLang () {
		MenuText.Clear ();
		InterfaceText.Clear ();
		ShopItemText.Clear ();
		AchivInfo.Clear ();
		AchivText.Clear ();
		EnemyVoice.Clear ();
		AllyVoice.Clear ();
		EliteEnemyVoice.Clear();
		BossVoice.Clear ();
		QuestText.Clear ();
		AchivPrice.Clear ();
		GameText.Clear ();
		ShopMessage.Clear ();
		PilotName.Clear ();
		PilotFam.Clear ();
		GameTips.Clear ();
		GameSettings.Clear ();
		// Only RUS and ENG have cases. A GameLang holding any other integer, which a cast can
		// produce, matches neither case and leaves every list empty after the clears above.
		switch (GameLang) {
		// Russian strings. The //1, //11, //21 comments mark every tenth entry and count from one,
		// which helps locate an index: the entry under //31 is at index 30.
		case Lang.RUS:
			//Русский язык
			//Основное меню
			//1
			MenuText.Add ("Старт");
			MenuText.Add ("Опции");
			MenuText.Add ("Статистика");
			MenuText.Add ("Магазин");
			MenuText.Add ("Достижения");
			MenuText.Add ("Выход");
			MenuText.Add ("Уровень");
			MenuText.Add ("Опыт");
			MenuText.Add ("Назад");
			MenuText.Add ("Пред.");
			//11
			MenuText.Add ("След.");
			MenuText.Add ("Корабли");
			MenuText.Add ("Предметы");
			MenuText.Add ("Выбрать");
			MenuText.Add ("Журнал");
			MenuText.Add ("Черный рынок");
			// This label and several after it end in a space or ': ', so a value written after
			// them stays separate from the text.
			MenuText.Add ("Доступно ");
			MenuText.Add ("Выбор корабля: ");
			MenuText.Add ("Предмет: ");
			MenuText.Add ("Предметы: ");
			//21
			MenuText.Add ("Предметов нет");
			// Starts with a space so it can follow a count: 3 followed by this entry reads as "3
			// шт.". It sits at index 21, one after the entry under //21.
			MenuText.Add (" шт.");
			MenuText.Add ("Добавить предмет");
			MenuText.Add ("Вернуть в инвентарь");
			// Difficulty names fill indexes 24 to 29, in rising order from training to the
			// hardest. The English branch has the same six at the same indexes.
			MenuText.Add ("Тренировка");
			MenuText.Add ("Легко");
			MenuText.Add ("Нормально");
			MenuText.Add ("Тяжело");
			MenuText.Add ("Невыносимо");
			MenuText.Add ("Ад");
			//31
			MenuText.Add ("Награда: ");
			MenuText.Add ("Прогресс: ");
			MenuText.Add ("Выполнено!");
			MenuText.Add ("Победа!");
			MenuText.Add ("Поражение!");
			MenuText.Add ("Получено опыта: ");
			MenuText.Add ("Счет: ");
			MenuText.Add ("Уничтожено: ");
			MenuText.Add ("Астероиды: ");
			MenuText.Add ("Деньги: ");
			//41
			MenuText.Add ("Уровень: ");
			MenuText.Add ("Время: ");
			MenuText.Add ("Стадия: ");
			MenuText.Add ("Предметы: ");
			MenuText.Add ("История");
			MenuText.Add ("Корабли");
			MenuText.Add ("Союзники");
			MenuText.Add ("Противники");
			MenuText.Add ("Фракции");
			MenuText.Add ("Оружие и предметы");
			//51
			MenuText.Add ("Записи");
			MenuText.Add ("В наличии: ");
			MenuText.Add ("Куплено");
			MenuText.Add ("Ранг: ");
			MenuText.Add ("Улучшить");
			// Index 55, with the next label at 56. The lower-case result labels that follow, at 57
			// to 64, are separate entries from the capitalised ones at 36 to 43. Editing one set
			// leaves the other unchanged.
			MenuText.Add ("Макс. ");
			MenuText.Add ("Посл. ");
			MenuText.Add ("cчет: ");
			MenuText.Add ("уничтожено: ");
			MenuText.Add ("астероиды: ");
			//61
			MenuText.Add ("деньги: ");
			MenuText.Add ("уровень: ");
			MenuText.Add ("время: ");
			MenuText.Add ("стадия: ");
			MenuText.Add ("предметы: ");
			MenuText.Add ("Общее кол-во уничтоженных");
			MenuText.Add ("Общее кол-во астероидов");
			MenuText.Add ("Купить");
			MenuText.Add ("Корабль: ");
			MenuText.Add ("Экземпляров корабля: ");
			//71
			MenuText.Add ("В разработке...");
			MenuText.Add ("Специальное предложение!");
			// The \n escape splits this offer into two lines wherever it is drawn. At index 72 it
			// is the last MenuText entry, which gives the total of 73.
			MenuText.Add ("Набор новичка!\nОтключение рекамы, уникальный корабль 'Хищник'!");
			

			//1
			InterfaceText.Add ("Уровень ");
			InterfaceText.Add ("Опыт ");
			InterfaceText.Add ("База ");
			InterfaceText.Add ("Топливо " );
			// Index 4 of InterfaceText. It ends in ': ' so a value can follow it directly.
			InterfaceText.Add ("Прыжок через: ");
			InterfaceText.Add ("Гиперпривод готов!");
			InterfaceText.Add ("Прогресс: ");
			InterfaceText.Add ("Награда: ");
			InterfaceText.Add ("Возвращение: " );
			InterfaceText.Add (" ! Гипер привод активирован!!");
			//11
			InterfaceText.Add ("Телепортация: " );
			InterfaceText.Add (" !!! Возвращайтесь на поле боя!"  );
			InterfaceText.Add (  "Продолжить");
			InterfaceText.Add ("Настройки");
			// Index 14, the last InterfaceText entry. The three pause-menu words at 12 to 14
			// appear in the same order in the English branch.
			InterfaceText.Add (  "Выход"  );
			//Описания кораблей, предметов
			//1
			ShopItemText.Add  ("Оса Mk I"); 
			// From here ShopItemText alternates name and description, starting with the name just
			// above at index 0. Every item must add exactly two strings so that names stay on even
			// indexes.
			ShopItemText.Add 	( "Легкий корабль разведки, предназначен для коротких разведовательных миссий. Вооружение: 2 плазменных орудия, многоствольная плазменная пушка 'Яаар'. Торпеда 'Раскол'");
			ShopItemText.Add  (	"Грузовой контейнер"  );
			ShopItemText.Add  ( "Дополнительный контейнер, позволяет перевозить больше груза."  );
			ShopItemText.Add  (	"Энергоячейка щита"  );
			ShopItemText.Add  ( "Расширяет возможности щита, позволяя поглотить больше урона."  );
			ShopItemText.Add  (	"Навесная обшивка"  );
			ShopItemText.Add  ( "Адаптивная броня что может быть установлена на корабль."  );
			ShopItemText.Add  (	"Генератор щита"  );
			ShopItemText.Add  ( "Дополнительный генератор энергии щита, ускоряет восстановление щита в условиях боя."  );
			ShopItemText.Add  (	"Самовосстанавливающаяся броня"  );
			ShopItemText.Add  ( "'Умная' броня способная ремонтировать небольшие повреждения."  );
			ShopItemText.Add  (	"Оружений реактор"  );
			ShopItemText.Add  ( "Установка на все оружейные системы корабля дополнительных генераторов, позволяет увеличить наносимый урон."  );
			ShopItemText.Add  (	"Тень Mk I"   );
			ShopItemText.Add  ( "Средний разведовательный корабль, предназначен для коротких боев. Вооружение: 2 плазменных орудия, крупнокалиберная плазменная пушка 'Пульсар'. Приносит на 5% больше опыта."  );
			ShopItemText.Add  (	"Плазменная турель Mk I"  );
			ShopItemText.Add  ( "Легкая плазменная турель, наносит небольшие повреждения."  ); 
			ShopItemText.Add  (	"Концентратор щита"  );
			ShopItemText.Add  ( "Направляет излишки энергии на восстановление щита, недоступно во время боя."  );
			ShopItemText.Add  (	"Ремонтные дроны"  );
			ShopItemText.Add  ( "Установка нано дронов, запускается вне боя для починки средних повреждений."  );
			ShopItemText.Add  (	"Экстренный генератор щита"  );
			ShopItemText.Add  ( "Перебрасывает всю энергию корабля на восстановление щита. Необходимо отключить все орудия и двигатели для активации."  );
			ShopItemText.Add  (	"Поглотитель материи"  );
			ShopItemText.Add  ( "Направляет генераторы корабля на поглощение материи вокруг корабля для ускоренной починки. Необходимо отключить орудия и двигатели."  );
			ShopItemText.Add  (	"Рино Mk I"  );
			// Index 27, the description of the item named at 26. Using the 2k rule, 26 / 2 gives
			// item 13.
			ShopItemText.Add  ( "Тяжелый бурильщик. Жертвуя скоростью, маневренностью и основным вооружением позволяет перевозить огромные количества груза. Вооружение: две автоматические плазменные турели, разворачиваемая огневая система 'Туман', тяжелая бомба 'Затмение'. Приносит на 5% больше дохода."  );
			ShopItemText.Add  (	"Сертификат наемника"  );
			ShopItemText.Add  ( "С сертификатом наемника вам будут оплачивать каждого уничтоженного противника."  );
			ShopItemText.Add  (	"Сканер данных"  );
			ShopItemText.Add  ( "Взламывая данные черных ящиков вы узнаете больше информации, зарабатывая бесценный опыт за уничтожение противников."  );
			ShopItemText.Add  (	"Система 'Вампир'"  );
			ShopItemText.Add  ( "С системой 'Вампир' вы сможете не просто быстрее уничтожать противников, но и поглощать энергию их реакторов, восполняя щиты корабля."  );
			ShopItemText.Add  (	"Тень Mk II"  );
			ShopItemText.Add  ( "Боевая модификация корабля Тень Mk I несет более тяжелые щиты и вооружение, жертвуя маневренностью. Вооружение: три плазменных орудия, управляемые ракеты 'Касатка', орудие темной материи 'Смерч'. Приносит на 10% больше опыта."  );
			ShopItemText.Add  (	"Рино Mk II"  );
			ShopItemText.Add  ( "Пиратская модификация бурильщика. Меньше скорости, меньше трюм, меньше щитов в угоду огромной боевой мощи. Вооружение: 4 автоматические плазменные турели, разворачиваемая огневая система 'Туман', автоматические защитные дроны. Приносит на 10% больше дохода."  );
			ShopItemText.Add  (	"Воробей Mk I"  );
			ShopItemText.Add  ( "Сверхлегкий корабль разведки. Вооружение: Автоматическая лазерная турель, неуправляемые ракеты 'Удар', плазменная система 'Клинок'."  );
			ShopItemText.Add  (	"Хищник"  );
			// The last pair: name at 40 and description at 41, giving 42 strings and 21 items.
			ShopItemText.Add  ( "Ударный корабль. Вооружение: 2 тяжелых плазменных орудия, неуправляемые ракеты 'Удар', Торпеда 'Раскол'. Приносит на 30% больше дохода."  );
			//Достижения
			AchivText.Add ("Это норма");
			// Index 1 of the titles. The //1 markers are absent from this list, so indexes are
			// counted from the first title just above, which is index 0.
			AchivText.Add ("Сборщик");
			AchivText.Add ("Моя пушка больше");
			AchivText.Add ("Не люблю начальство");
			AchivText.Add ("Космических хлам");
			AchivText.Add ("Язык мой, враг мой");
			AchivText.Add ("Приключения начинаются!");
			AchivText.Add ("Мелкая работенка");
			AchivText.Add ("Сходил в закусочную");
			AchivText.Add ("Пилот");
			AchivText.Add ("Только вперед!");
			AchivText.Add ("Предприниматель");
			AchivText.Add ("Новичок в деле");
			AchivText.Add ("Эксклюзив");
			AchivText.Add ("С кем не бывает");
			AchivText.Add ("Люблю большие числа");
			AchivText.Add ("Стальная броня");
			AchivText.Add ("Энерголовушка!");
			AchivText.Add ("Вредитель");
			AchivText.Add ("Премия");
			AchivText.Add ("Падаван");
			AchivText.Add ("Начиная отсчет");
			AchivText.Add ("Стрелок");
			AchivText.Add ("Огненный фронт");
			AchivText.Add ("Время пришло");
			AchivText.Add ("Строго вверх");
			AchivText.Add ("Любитель контейнеров");
			AchivText.Add ("Большая корзина");
			AchivText.Add ("Оптовик");
			AchivText.Add ("Галактический инвентарь");
			AchivText.Add ("Ой, а я и не заметил");
			AchivText.Add ("Рука набита");
			AchivText.Add ("Жнец");
			AchivText.Add ("Гроза булыжников");
			AchivText.Add ("Эй, где мои деньги?");
			AchivText.Add ("Деньги во всем");
			AchivText.Add ("Распродажа");
			AchivText.Add ("Большая добыча");
			AchivText.Add ("Планетарный масштаб");
			AchivText.Add ("Руки по локоть в крови");
			AchivText.Add ("Круглое число");
			AchivText.Add ("Некуда рисовать звезды");
			AchivText.Add ("Размер не имеет значения");
			AchivText.Add ("Какой командир?");
			AchivText.Add ("Что и это все?");
			AchivText.Add ("Немного мусора");
			AchivText.Add ("Большая проблема");
			AchivText.Add ("Гроза космической инфраструктуры");
			AchivText.Add ("Сборщик автографов");
			AchivText.Add ("Назойливый поклонник");
			AchivText.Add ("Звезда номер один");
			AchivText.Add ("Искатель приключений");
			AchivText.Add ("Исследователь звезд");
			AchivText.Add ("Вперед в неизвестность");
			AchivText.Add ("Контрактник");
			AchivText.Add ("Личная доска объявлений");
			AchivText.Add ("Работник года");
			AchivText.Add ("На всякий случай");
			AchivText.Add ("Куда поставить этот корабль?");
			AchivText.Add ("Радость тракториста");
			AchivText.Add ("Вошел во вкус");
			AchivText.Add ("Все ближе к дому");
			AchivText.Add ("Вне пространства");
			AchivText.Add ("Раз и навсегда");
			AchivText.Add ("Комфорт решает все");
			AchivText.Add ("Коллекционер");
			AchivText.Add ("Проверенный клиент");
			AchivText.Add ("Свой среди своих");
			AchivText.Add ("Теневой магнат");
			AchivText.Add ("Проигрыш по крупному");
			AchivText.Add ("Абсолютное невезение");
			AchivText.Add ("Как так можно?");
			AchivText.Add ("Большой счетчик");
			AchivText.Add ("Сильный игрок");
			AchivText.Add ("Абсолют");
			AchivText.Add ("Титановый сплав");
			AchivText.Add ("Вольфрамовый сплав");
			AchivText.Add ("Алмазное напыление");
			AchivText.Add ("Повелитель энергии");
			AchivText.Add ("Мастер щитов");
			AchivText.Add ("Человек батарейка");
			AchivText.Add ("Рейдер");
			AchivText.Add ("Легко вывести из себя");
			AchivText.Add ("Разрушение с размахом");
			AchivText.Add ("Зарплата в конверте");
			AchivText.Add ("Трудоголик");
			AchivText.Add ("Платиновая карточка");
			AchivText.Add ("Адепт");
			AchivText.Add ("Мудрец");
			AchivText.Add ("Мастер");
			AchivText.Add ("На любителя");
			AchivText.Add ("Большой интерес");
			AchivText.Add ("Фанат");
			AchivText.Add ("Силовое подавление");
			AchivText.Add ("Оружейный потенциал");
			AchivText.Add ("Все что есть");
			AchivText.Add ("Технологии во благо");
			AchivText.Add ("Мастер технологий");
			AchivText.Add ("Технобог");
			AchivText.Add ("Любитель оружия");
			AchivText.Add ("Оружейный маньяк");
			AchivText.Add ("Бог огня");
			AchivText.Add ("Стабильный прогресс");
			AchivText.Add ("Эволюция во благо");
			AchivText.Add ("Вершина могущества");
			AchivText.Add ("Контрольная закупка");
			AchivText.Add ("Под завязку");
			// Index 107, the 108th and last title. It pairs with the last AchivInfo entry.
			AchivText.Add ("Козырь в рукаве");


			// One condition per AchivText title at the same index. For example, index 14 pairs the
			// title "С кем не бывает" with the condition "Погибнуть в миссии".
			AchivInfo.Add ("Уничтожить 10 противников");
			AchivInfo.Add ("Уничтожить 50 астероидов");
			AchivInfo.Add ("Уничтожить 5 элитных противников");
			AchivInfo.Add ("Уничтожить 2 командиров");
			AchivInfo.Add ("Уничтожить 1 базу");
			AchivInfo.Add ("Уничтожить 3 известных пиратов");
			AchivInfo.Add ("Начать путешествие 5 раз");
			AchivInfo.Add ("Выполнить 5 поручений");
			AchivInfo.Add ("Купить 10 различных товаров");
			AchivInfo.Add ("Купить 5 различных кораблей");
			//11
			AchivInfo.Add ("Перелететь между секторами 5 раз");
			AchivInfo.Add ("Продать 500 ресурсов");
			AchivInfo.Add ("Купить 5 различных товаров на черном рынке");
			AchivInfo.Add ("Купить 1 корабль на черном рынке");
			AchivInfo.Add ("Погибнуть в миссии");
			AchivInfo.Add ("Заработать 50 000 очков");
			AchivInfo.Add ("Получить 5 000 урона по корпусу");
			AchivInfo.Add ("Получить 5 000 урона по щитам");
			AchivInfo.Add ("Нанести 10 000 урона");
			AchivInfo.Add ("Заработать 5 000 кредитов в миссиях");
			//21
			AchivInfo.Add ("Заработать 5 000 опыта");
			AchivInfo.Add ("Провести в игре 15 минут");
			AchivInfo.Add ("Выстрелить 2 000 раз");
			AchivInfo.Add ("Использовать дополнительное оружие 1 000 раз");
			AchivInfo.Add ("Использовать способность 100 раз");
			AchivInfo.Add ("Поднять уровень 30 раз");
			AchivInfo.Add ("Купить 20 предметов");
			AchivInfo.Add ("Купить 75 различных товаров");
			AchivInfo.Add ("Купить 250 различных товаров");
			AchivInfo.Add ("Купить 750 различных товаров");
			//31
			AchivInfo.Add ("Уничтожить 150 противников");
			AchivInfo.Add ("Уничтожить 500 противников");
			AchivInfo.Add ("Уничтожить 1500 противников");
			AchivInfo.Add ("Уничтожить 500 астероидов");
			AchivInfo.Add ("Уничтожить 2 500 астероидов");
			AchivInfo.Add ("Уничтожить 10 000 астероидов");
			AchivInfo.Add ("Продать 5 000 ресурсов");
			AchivInfo.Add ("Продать 25 000 ресурсов");
			AchivInfo.Add ("Продать 75 000 ресурсов");
			AchivInfo.Add ("Уничтожить 25 элитных противников");
			//41
			AchivInfo.Add ("Уничтожить 100 элитных противников");
			AchivInfo.Add ("Уничтожить 500 элитных противников");
			AchivInfo.Add ("Уничтожить 10 командиров");
			AchivInfo.Add ("Уничтожить 50 командиров");
			AchivInfo.Add ("Уничтожить 250 командиров");
			AchivInfo.Add ("Уничтожить 5 баз");
			AchivInfo.Add ("Уничтожить 15 баз");
			AchivInfo.Add ("Уничтожить 50 баз");
			AchivInfo.Add ("Уничтожить 15 известных пиратов");
			AchivInfo.Add ("Уничтожить 50 известных пиратов");
			//51
			AchivInfo.Add ("Уничтожить 250 известных пиратов");
			AchivInfo.Add ("Начать путешествие 50 раз");
			AchivInfo.Add ("Начать путешествие 500 раз");
			AchivInfo.Add ("Начать путешествие 1500 раз");
			AchivInfo.Add ("Выполнить 25 поручений");
			AchivInfo.Add ("Выполнить 75 поручений");
			AchivInfo.Add ("Выполнить 250 поручений");
			AchivInfo.Add ("Купить 25 кораблей");
			AchivInfo.Add ("Купить 100 кораблей");
			AchivInfo.Add ("Купить 300 кораблей");
			//61
			AchivInfo.Add ("Перелететь между секторами 25 раз");
			AchivInfo.Add ("Перелететь между секторами 100 раз");
			AchivInfo.Add ("Перелететь между секторами 250 раз");
			AchivInfo.Add ("Купить 3 корабля на черном рынке");
			AchivInfo.Add ("Купить 7 корабля на черном рынке");
			AchivInfo.Add ("Купить 15 корабля на черном рынке");
			AchivInfo.Add ("Купить 15 различных товаров на черном рынке");
			AchivInfo.Add ("Купить 25 различных товаров на черном рынке");
			AchivInfo.Add ("Купить 50 различных товаров на черном рынке");
			AchivInfo.Add ("Погибнуть 25 раз");
			//71
			AchivInfo.Add ("Погинуть 50 раз");
			AchivInfo.Add ("Погибнуть 100 раз");
			AchivInfo.Add ("Заработать 250 000 очков");
			AchivInfo.Add ("Заработать 750 000 очков");
			AchivInfo.Add ("Заработать 5 000 000 очков");
			AchivInfo.Add ("Получить 25 000 урона по корпусу");
			AchivInfo.Add ("Получить 100 000 урона по корпусу");
			AchivInfo.Add ("Получить 500 000 урона по корпусу");
			AchivInfo.Add ("Получить 25 000 урона по щиту");
			AchivInfo.Add ("Получить 100 000 урона по щиту");
			//81
			AchivInfo.Add ("Получить 500 000 урона по щиту");
			AchivInfo.Add ("Нанести 50 000 урона");
			AchivInfo.Add ("Нанести 250 000 урона");
			AchivInfo.Add ("Нанести 1 000 000 урона");
			AchivInfo.Add ("Заработать 25 000 кредитов в миссиях");
			AchivInfo.Add ("Заработать 150 000 кредитов в миссиях");
			AchivInfo.Add ("Заработать 750 000 кредитов в миссиях");
			AchivInfo.Add ("Заработать 25 000 опыта");
			AchivInfo.Add ("Заработать 150 000 опыта");
			AchivInfo.Add ("Заработать 750 000 опыта");
			//91
			AchivInfo.Add ("Провести в игре 90 минут");
			AchivInfo.Add ("Провести в игре 240 минут");
			AchivInfo.Add ("Провести в игре 600 минут");
			AchivInfo.Add ("Использовать дополнительное оружие 2 500 раз");
			AchivInfo.Add ("Использовать дополнительное оружие 5 000 раз");
			AchivInfo.Add ("Использовать дополнительное оружие 10 000 раз");
			AchivInfo.Add ("Использовать способность 500 раз");
			AchivInfo.Add ("Использовать способность 2 500 раз");
			AchivInfo.Add ("Использовать способность 10 000 раз");
			AchivInfo.Add ("Выстрелить 7 500 раз");
			//101
			AchivInfo.Add ("Выстрелить 25 000 раз");
			AchivInfo.Add ("Выстрелить 100 000 раз");
			AchivInfo.Add ("Поднять уровень 75 раз");
			AchivInfo.Add ("Поднять уровень 250 раз");
			AchivInfo.Add ("Поднять уровень 1 000 раз");
			AchivInfo.Add ("Купить 50 предметов");
			AchivInfo.Add ("Купить 250 предметов");
			AchivInfo.Add ("Купить 1 500 предметов");


			// Thirteen reward labels: credits at indexes 0 to 6, black-market credits at 7 to 11,
			// and a ship at 12. The ship named there is the same name found at ShopItemText index
			// 38.
			AchivPrice.Add ("Кредиты: 100");
			AchivPrice.Add ("Кредиты: 250");
			AchivPrice.Add ("Кредиты: 500");
			AchivPrice.Add ("Кредиты: 1 000");
			AchivPrice.Add ("Кредиты: 2 500");
			AchivPrice.Add ("Кредиты: 5 000");
			AchivPrice.Add ("Кредиты: 15 000");
			AchivPrice.Add ("Кредиты черного рынка: 5");
			AchivPrice.Add ("Кредиты черного рынка: 15");
			AchivPrice.Add ("Кредиты черного рынка: 25");
			//11
			AchivPrice.Add ("Кредиты черного рынка: 50");
			AchivPrice.Add ("Кредиты черного рынка: 75");
			AchivPrice.Add ("Корабль: 'Воробей Mk I'");
			//Фразы врагов
			EnemyVoice.Add ("Ты что тут делаешь? Добываешь? Без моего разрешения?? Ну и наглость!!");
			EnemyVoice.Add ("Я уже близко? Ты боишься?");
			EnemyVoice.Add ("Не забыл как стрелять?");
			EnemyVoice.Add ("Подскажи свои координаты, быстрее найду тебя и убью.");
			EnemyVoice.Add ("Я получу за тебя много денег!!");
			EnemyVoice.Add ("Я найду тебя и превращу в металлолом!");
			EnemyVoice.Add ("Интересно, сколько дадут на черном рынке за твой хлам?");
			EnemyVoice.Add ("Я уже лечу-у-у");
			EnemyVoice.Add ("Привет, хочу сообщить тебе о том, что ты УМРЕШЬ!");
			EnemyVoice.Add ("Убирайся отсюда!");
			EnemyVoice.Add ("Немедленно прекрати стрелять, а то я умру!");
			EnemyVoice.Add ("Что тебе надо от меня?!");
			EnemyVoice.Add ("Не стреляйте в меня, я жить хочу!");
			EnemyVoice.Add ("Отстаньте от меня!!");
			EnemyVoice.Add ("У меня нет денег на ремонт...");
			EnemyVoice.Add ("Говорили же: 'Не иди в пираты' :(");
			EnemyVoice.Add ("Я не хочу умирать!!!");
			EnemyVoice.Add ("Меня ждут друзья!");
			EnemyVoice.Add ("За меня отомстят!");
			EnemyVoice.Add ("Пока-пока!");
			//Фразы элитных врагов
			EliteEnemyVoice.Add ("Я думаю, мы не подружимся.");
			EliteEnemyVoice.Add ("О, свежее мясо!");
			EliteEnemyVoice.Add ("Прости чувак, это бизнес!");
			EliteEnemyVoice.Add ("+1 в мой рейтинг!");
			// Random.Range with two int arguments returns a value from 150 to 19 999; the upper
			// bound is excluded. It is evaluated once, while LoadLang runs. If it returns 4821,
			// this entry keeps 4821 until the next load, and a language switch draws a new number.
			// This is index 4 of the list.
			EliteEnemyVoice.Add ("Ты будешь " + Random.Range (150, 20000) + " в моем списке");
			EliteEnemyVoice.Add ("Убить меня не просто.");
			EliteEnemyVoice.Add ("Ты лишь тратишь мое время.");
			EliteEnemyVoice.Add ("Я размажу тебя по всей вселенной!");
			EliteEnemyVoice.Add ("Я видел противников гораздо лучше тебя. И они погибли.");
			EliteEnemyVoice.Add ("Твое оружие устарело на 200 лет!");
			EliteEnemyVoice.Add ("Я еще вернусь... Неожиданно...");
			EliteEnemyVoice.Add ("Я запомнил тебя!");
			EliteEnemyVoice.Add ("Мы еще встретимся...");
			EliteEnemyVoice.Add ("Так глупо...");
			EliteEnemyVoice.Add ("Встретимся в следующей жизни, слабак.");
			EliteEnemyVoice.Add ("Смерть удел проигравших.");
			EliteEnemyVoice.Add ("Умри, сейчас.");
			EliteEnemyVoice.Add ("О тебе все забудут.");
			EliteEnemyVoice.Add ("Твой корабль ни на что не способен.");
			EliteEnemyVoice.Add ("Умри уже быстрее, я смогу пообедать пораньше.");
			//Фразы боссов
			BossVoice.Add ("Я разорву тебя на атомы.");
			BossVoice.Add ("Думаешь одолеешь меня? Лучше сразу беги.");
			BossVoice.Add ("Мой лазер разрежет твою рухлядь");
			BossVoice.Add ("Уничтожу!");
			BossVoice.Add ("Беги так далеко, как только сможешь.");
			BossVoice.Add ("Атаковать меня бессмысленно.");
			BossVoice.Add ("Бестолку стрелять по мне.");
			BossVoice.Add ("Тебе это не поможет.");
			BossVoice.Add ("Сопротивление бессмысленно.");
			BossVoice.Add ("Попал по мне? Ну и что?");
			BossVoice.Add ("Это какая-то шутка?!");
			BossVoice.Add ("...");
			BossVoice.Add ("Мы еще встретимся...");
			BossVoice.Add ("Так не могло произойти!");
			BossVoice.Add ("Я еще не пог...");
			BossVoice.Add ("Нет способа спастись.");
			BossVoice.Add ("Мои снаряды разорвут тебя в клочья.");
			BossVoice.Add ("Ты будешь уничтожен.");
			BossVoice.Add ("Заряжаю орудия.");
			BossVoice.Add ("Ты растворишься в бескрайнем космосе.");
			//Фразы союзника
			AllyVoice.Add ("Давай покажем этим бандитам!");
			AllyVoice.Add ("Привет наемник, сегодня я помогаю тебе!");
			AllyVoice.Add ("Я пришел к тебе на помощь!");
			AllyVoice.Add ("Вот теперь мы покажем им!");
			AllyVoice.Add ("Папочка вернулся!");
			AllyVoice.Add ("По мне попали!");
			AllyVoice.Add ("Противник на хвосте!");
			AllyVoice.Add ("Меня атакуют!");
			AllyVoice.Add ("Нужна поддержка!");
			AllyVoice.Add ("Щиты на исходе!");
			AllyVoice.Add ("А-а-а!!!");
			AllyVoice.Add ("Требуется помо...");
			AllyVoice.Add ("SOS!!");
			AllyVoice.Add ("Я вас подвел...");
			AllyVoice.Add ("И зачем я ринулся в бой...");
			AllyVoice.Add ("Атакую противника!");
			AllyVoice.Add ("Веду огонь");
			AllyVoice.Add ("Я собью его!");
			AllyVoice.Add ("Я отомщу за свою семью!");
			AllyVoice.Add ("В бой!");





			//Задания
			QuestText.Add ("Центр: ");
			// The sender label sits just above at index 0, followed by six briefing sentences at
			// indexes 1 to 6.
			QuestText.Add ("Наемник, астероиды в секторе вызывают помехи наших передатчиков, избавьтесь от них!");
			QuestText.Add ("Наемник, нам срочно нужно минералы, добудьте их для нас и получите награду!");
			QuestText.Add ("Наемник, в секторе обнаружены корабли пиратов, избавьтесь от них и получите награду!");
			QuestText.Add ("Наемник, элитные головорезы в секторе! Необходимо уничтожить их немедленно!");
			QuestText.Add ("Наемник, обнаружен опасный пират, избавьтесь от него!");
			QuestText.Add ("Наемник, обнаружена база противника Уничтожьте её!");
			// Indexes 7 to 12 are fragments. Their leading or trailing spaces mark where a number
			// goes, so index 7, a count such as 20, and index 8 join into one goal sentence.
			// Indexes 13 and 14 are complete goals with no number.
			QuestText.Add ("Уничтожьте ");
			QuestText.Add (" астероидов.");
			QuestText.Add ("Продайте ");
			QuestText.Add (" ресурсов.");
			QuestText.Add (" кораблей пиратов.");
			QuestText.Add (" кораблей наемников.");
			QuestText.Add ("Уничтожьте опасного пирата!");
			QuestText.Add ("Уничтожьте базу врага!");
			// Indexes 15 and 16 surround a reward. The text at 15 ends with a space and the text
			// at 16 begins with one, so an amount placed between them stays separated. The reward
			// labels at 17 and 18 also end in a space.
			QuestText.Add ("Наемник, задача выполнена, награда ");
			QuestText.Add (" перечислена на ваш счет!");
			QuestText.Add ("Деньги ");
			QuestText.Add ("Опыт ");
			//Станции
			GameText.Add ("Система");
			// Ten prefixes at indexes 1 to 10, each ending in a hyphen. The English branch adds
			// the same strings at the same indexes.
			GameText.Add ("XRT-");
			GameText.Add ("ZQY-");
			GameText.Add ("YDC-");
			GameText.Add ("CSS-");
			GameText.Add ("YTY-");
			GameText.Add ("XQE-");
			GameText.Add ("ZZA-");
			GameText.Add ("VGT-");
			GameText.Add ("UUR-");
			GameText.Add ("VVZ-");
			// GameTips starts here without its own heading: five tips at indexes 0 to 4. Index 1
			// ends with a space so a price can be written directly after it.
			GameTips.Add ("Нажмите USE что бы покинуть миссию");
			GameTips.Add ("Нажмите USE что бы купить предмет за ");
			GameTips.Add ("Грузовой отсек заполнен, вернитесь к порталу для продажи груза.");
			GameTips.Add ("Возвращение невозможно, вы слишком далеко от портала!");
			GameTips.Add ("Недостаточно денег!");
			//Сообщения при вхождении на станцию
			ShopMessage.Add ("Привет, как жизнь братан?");
			// Index 1 of the twenty shop remarks; the first remark is just above at index 0.
			ShopMessage.Add ("За покупками пришел или просто посмотреть?");
			ShopMessage.Add ("Много врагов поубивал?");
			ShopMessage.Add ("Хабар принес?");
			ShopMessage.Add ("Что выбираешь так долго? Денег нет? Скидок не даю!");
			ShopMessage.Add ("Ну, посмотрим чего ты достиг.");
			ShopMessage.Add ("Много еще осталось?");
			ShopMessage.Add ("Проходишь одни, открываются другие, им вообще есть конец? Хотя почему я это говорю, ведь тебе их проходить.");
			ShopMessage.Add ("Проходи, зарабатывай и покупай. Покупай у меня конечно.");
			ShopMessage.Add ("Дать совет? Если выполнять их, то можно получить доступ к новым предметам и кораблям. Но я не говорил тебе это. ОНИ не любят когда раскрывают секреты.");
			ShopMessage.Add ("Надеюсь это поможет тебе.");
			ShopMessage.Add ("А еще брать будешь?");
			ShopMessage.Add ("Купил? Молодец!");
			ShopMessage.Add ("Крутая штука, отвечаю!");
			ShopMessage.Add ("Поставь на свой корабль и что-то произойдет!");
			ShopMessage.Add ("Сможешь этим управлять?");
			ShopMessage.Add ("Удачных полетов!");
			ShopMessage.Add ("Не сломай только, хотя если что, я всегда готов продать еще один!");
			ShopMessage.Add ("Осторожнее летай, покупателей терять не хочется!");
			ShopMessage.Add ("Старайся не угробить!");
			//Имена и фамилии пилотов
			PilotName.Add ("Эпсилон");
			// Index 1 of the eleven names, counting the one just above as index 0.
			PilotName.Add ("Альфа");
			PilotName.Add ("Омега");
			PilotName.Add ("Фаэтон");
			PilotName.Add ("Сокол");
			PilotName.Add ("Бета");
			PilotName.Add ("Гамма");
			PilotName.Add ("Марли");
			PilotName.Add ("Линг");
			PilotName.Add ("Эриот");
			PilotName.Add ("Ястреб");
			// Eleven two-letter entries, the same count as PilotName and the same strings as in
			// the English branch.
			PilotFam.Add ("YF");
			PilotFam.Add ("CD");
			PilotFam.Add ("TY");
			PilotFam.Add ("DG");
			PilotFam.Add ("YE");
			PilotFam.Add ("ZX");
			PilotFam.Add ("VV");
			PilotFam.Add ("UR");
			PilotFam.Add ("VZ");
			PilotFam.Add ("YR");
			PilotFam.Add ("BP");
			// Eleven settings labels. Each toggle's on label is at an even index and its off label
			// at the next odd index: 0–1, 2–3 and 4–5.
			GameSettings.Add ("Эффекты: вкл");
			GameSettings.Add ("Эффекты: выкл");
			GameSettings.Add ("Звук: вкл");
			GameSettings.Add ("Звук: выкл");
			GameSettings.Add ("Музыка: вкл");
			GameSettings.Add ("Музыка: выкл");
			// Index 6. It ends in ': ' so a size value can follow it.
			GameSettings.Add ("Размер джостика: ");
			GameSettings.Add ("Движение: относительно мира");
			GameSettings.Add ("Движение: относительно корабля");
			// Indexes 9 and 10 name the two languages in RUS, ENG order, the same order as the
			// enum values 0 and 1.
			GameSettings.Add ("Язык: Русский");
			GameSettings.Add ("Язык: English");
			// Ends the Russian branch. The English branch below produces the same count in every
			// list, for example 73 MenuText, 42 ShopItemText and 108 AchivText entries.
			break;
		// English strings in the same order as the Russian branch, so each index holds the same
		// text in both. ShopItemText index 2, for example, is the cargo container in both
		// languages.
		case Lang.ENG:
			//Английский язык
			//Основное меню
			//1
			MenuText.Add ("Start");
			// Index 1 of the English MenuText. The //1 to //71 markers fall at the same indexes as
			// in the Russian branch.
			MenuText.Add ("Options");
			MenuText.Add ("Statistics");
			MenuText.Add ("Shop");
			MenuText.Add ("Achievements");
			MenuText.Add ("Exit");
			MenuText.Add ("Level");
			MenuText.Add ("Exp");
			MenuText.Add ("Back");
			MenuText.Add ("Prev.");
			//11
			MenuText.Add ("Next.");
			MenuText.Add ("Ships");
			MenuText.Add ("Items");
			MenuText.Add ("Select");
			MenuText.Add ("Journal");
			MenuText.Add ("Black store");
			MenuText.Add ("Available ");
			MenuText.Add ("Choose ship: ");
			MenuText.Add ("Item: ");
			MenuText.Add ("Items: ");
			//21
			MenuText.Add ("No items");
			MenuText.Add (" pcs.");
			MenuText.Add ("Add item");
			MenuText.Add ("Return to inventory");
			MenuText.Add ("Training");
			MenuText.Add ("Easy");
			MenuText.Add ("Normal");
			MenuText.Add ("Hard");
			MenuText.Add ("Very hard");
			MenuText.Add ("Hell");
			//31
			MenuText.Add ("Reward: ");
			MenuText.Add ("Progress: ");
			MenuText.Add ("Complite!");
			MenuText.Add ("Victory!");
			MenuText.Add ("Defeat!");
			MenuText.Add ("Gain experience: ");
			MenuText.Add ("Score: ");
			MenuText.Add ("Destroyed: ");
			MenuText.Add ("Asteroids: ");
			MenuText.Add ("Money: ");
			//41
			MenuText.Add ("Level: ");
			MenuText.Add ("Time: ");
			MenuText.Add ("Stage: ");
			MenuText.Add ("Items: ");
			MenuText.Add ("History");
			MenuText.Add ("Ships");
			MenuText.Add ("Allies");
			MenuText.Add ("Enemies");
			MenuText.Add ("Fractions");
			MenuText.Add ("Weapon & items");
			//51
			MenuText.Add ("Memoirs");
			MenuText.Add ("In stock: ");
			MenuText.Add ("Bought");
			MenuText.Add ("Rank: ");
			MenuText.Add ("Upgrade");
			MenuText.Add ("Max ");
			MenuText.Add ("Last ");
			MenuText.Add ("score: ");
			MenuText.Add ("destroyed: ");
			MenuText.Add ("asteroids: ");
			//61
			MenuText.Add ("money: ");
			MenuText.Add ("level: ");
			MenuText.Add ("time: ");
			MenuText.Add ("stage: ");
			MenuText.Add ("items: ");
			MenuText.Add ("All destroyed ships: ");
			MenuText.Add ("All destroyed asteroids: ");
			MenuText.Add ("Buy");
			MenuText.Add ("Ship: ");
			MenuText.Add ("Amount of ships: ");
			//71
			MenuText.Add ("Coming soon...");
			MenuText.Add ("Special Sale!");
			// Index 72, with a \n line break like the Russian entry at the same index.
			MenuText.Add ("Starter pack\nDisable ads, unique ship 'Predator'!");
			//1
			InterfaceText.Add ("Level ");
			InterfaceText.Add ("Exp ");
			InterfaceText.Add ("Base ");
			InterfaceText.Add ("Fuel " );
			InterfaceText.Add ("Jump time: ");
			InterfaceText.Add ("Hyper drive ready!");
			InterfaceText.Add ("Progress: ");
			InterfaceText.Add ("Price: ");
			InterfaceText.Add ("Escape: " );
			InterfaceText.Add (" ! Hyper drive started!!");
			//11
			InterfaceText.Add ("Teleportation: " );
			InterfaceText.Add (" !!! Return to battlefield!"  );
			InterfaceText.Add (  "Continue");
			InterfaceText.Add ("Options");
			InterfaceText.Add (  "Exit"  );

			//Описания кораблей, предметов
			//1
			ShopItemText.Add  ("Wasp Mk I"); 
			// Description of the first ship, at index 1. Name and description pairs continue up to
			// index 41, as in Russian.
			ShopItemText.Add 	(  "Easy exploration ship, designed for short scouting missions. Armament: 2 plasma guns, multi-lateral plasma gun 'Yaaar'. Torpedo 'Schism'");
			ShopItemText.Add  (	"Cargo container"  );
			ShopItemText.Add  (  "Additional container allows you to carry more cargo."  );
			ShopItemText.Add  (	"Power Cell shield"  );
			ShopItemText.Add  (  "Extends the shield, allowing to absorb more damage."  );
			ShopItemText.Add  (	"Adaptive armor"  );
			ShopItemText.Add  (  "Adaptive armor that can be installed on the ship."  );
			ShopItemText.Add  (	"Shield generator"  );
			ShopItemText.Add  (  "Additional power generator shield, speeds up recovery shield in combat conditions."  );
			ShopItemText.Add  (	"Self-healing armor"  );
			ShopItemText.Add  (  "'Smart' armor can repair minor damage."  );
			ShopItemText.Add  (	"Armed reactor"  );
			ShopItemText.Add  (  "Installation on all weapons systems ship additional generators can increase the damage done."  );
			ShopItemText.Add  (	"Shadow Mk I"   );
			ShopItemText.Add  (  "Average Intelligence ship, designed for short battles. Armament: two plasma guns, plasma large-caliber gun 'Pulsar', plasm system 'Saber'. Brings to 5% more experience."  );
			ShopItemText.Add  (	"Plasma turret Mk I"  );
			ShopItemText.Add  (  "Light plasma turret, causing minor damage."  ); 
			ShopItemText.Add  (	"Shield concentrator"  );
			ShopItemText.Add  (  "Directs the excess energy to restore the shield is not available during the fight."  );
			ShopItemText.Add  (	"Repair drones"  );
			ShopItemText.Add  (  "Installing nano drones launched out of combat for repairing secondary damage."  );
			ShopItemText.Add  (	"Emergency shield generator"  );
			ShopItemText.Add  (  "Throws all the energy of the ship to restore the shield. You must disable all tools and engines for activation."  );
			ShopItemText.Add  (	"Absorber material"  );
			ShopItemText.Add  (  "Directs generators ship absorption of matter around the ship to speed up repairs. You must disable the guns and engines."  );
			ShopItemText.Add  (	"Rino Mk I"  );
			ShopItemText.Add  (  "Heavy driller. Sacrificing speed, maneuverability and main armament allows you to carry huge amounts of cargo. Armament: two automatic turrets, deploy fire system 'Fog', bomb system 'Eclipse'. Brings an additional 5% of revenue."  );
			ShopItemText.Add  (	"Certificate mercenary"  );
			ShopItemText.Add  (  "With certificate mercenary you will pay for each destroyed enemy."  );
			ShopItemText.Add  (	"Scanner data"  );
			ShopItemText.Add  (  "Cracking the black box data, you will learn more about earning an invaluable experience for the destruction of enemies."  );
			ShopItemText.Add  (	"System 'Vampire'"  );
			ShopItemText.Add  (  "With the system 'Vampire' you can not just quickly destroy enemies, but also to absorb the energy of their reactors, filling boards the ship."  );
			ShopItemText.Add  (	"Shadow Mk II"  );
			ShopItemText.Add  (  "Combat ship modification Shadow Mk I is heavier shields and weapons, sacrificing maneuverability. Armament: three laser cannons, rocket system 'Orca', dark-matter gun 'Tornado'. Brings 10% more experience."  );
			ShopItemText.Add  (	"Rino Mk II"  );
			ShopItemText.Add  (  "Pirate modification driller. Less speed, less hold, lower panels in favor of huge combat power. Armament: four automatic turrets, deploy fire system 'Fog', system of automatic guard drones. Brings 10% more income."  );
			ShopItemText.Add  (	"Sparrow Mk I"  );
			ShopItemText.Add  (  "Ultralight exploration ship. Armament: Laser turret, rockets 'Strike', plasm system 'Saber'."  );
			ShopItemText.Add  (	"Predator"  );
			ShopItemText.Add  (  "Warship. Armament: 2 heavy plasma cannons, rockets 'Strike' Torpedo 'Schism'. Brings 30% more income.."  );
			//Достижения
			AchivText.Add ("It's normal");
			AchivText.Add ("Gatherer");
			AchivText.Add ("My weapon BIGGER");
			AchivText.Add ("I do not like bosses");
			AchivText.Add ("Space trash");
			AchivText.Add ("My tongue, my enemy");
			AchivText.Add ("The Adventure Begins!");
			AchivText.Add ("Minor work");
			AchivText.Add ("I went to the diner");
			AchivText.Add ("Pilot");
			AchivText.Add ("Only forward!");
			AchivText.Add ("Businessman");
			AchivText.Add ("Newbie");
			AchivText.Add ("Exclusive");
			AchivText.Add ("It happens to everyone");
			AchivText.Add ("I like big numbers");
			AchivText.Add ("Steel armor");
			AchivText.Add ("Energy trap!");
			AchivText.Add ("Pest");
			AchivText.Add ("Award");
			AchivText.Add ("Padawan");
			AchivText.Add ("Beginning countdown");
			AchivText.Add ("Shooter");
			AchivText.Add ("Fire front");
			AchivText.Add ("The time is now");
			AchivText.Add ("Straight up");
			AchivText.Add ("Lover of containers");
			AchivText.Add ("The big basket");
			AchivText.Add ("Wholesaler");
			AchivText.Add ("Galactic inventory");
			AchivText.Add ("Oh, and I did not notice");
			AchivText.Add ("Trained");
			AchivText.Add ("Reaper");
			AchivText.Add ("The fear of stones");
			AchivText.Add ("Hey, where's my money?");
			AchivText.Add ("Money around");
			AchivText.Add ("Sale");
			AchivText.Add ("More loot");
			AchivText.Add ("Planetary scale");
			AchivText.Add ("Hands stained with blood");
			AchivText.Add ("Round number");
			AchivText.Add ("Nowhere to draw stars");
			AchivText.Add ("Size is not important");
			AchivText.Add ("Which commander?");
			AchivText.Add ("What is that all?");
			AchivText.Add ("Bit rubbish");
			AchivText.Add ("The big problem");
			AchivText.Add ("Thunderstorm space infrastructure");
			AchivText.Add ("Autograph collector");
			AchivText.Add ("Annoying fan");
			AchivText.Add ("Star number one");
			AchivText.Add ("Adventurer");
			AchivText.Add ("Researcher stars");
			AchivText.Add ("Forward into the unknown");
			AchivText.Add ("Contract soldier");
			AchivText.Add ("Personal message board");
			AchivText.Add ("Employee of the year");
			AchivText.Add ("Just in case");
			AchivText.Add ("Where to put this ship?");
			AchivText.Add ("Farmer dream");
			AchivText.Add ("Got a taste");
			AchivText.Add ("Closer to home");
			AchivText.Add ("Out of space");
			AchivText.Add ("Once and for all");
			AchivText.Add ("Comfort is everything");
			AchivText.Add ("Collector");
			AchivText.Add ("Verified client");
			AchivText.Add ("Shadow purchase");
			AchivText.Add ("The shadow magnate");
			AchivText.Add ("Big loss");
			AchivText.Add ("Absolute bad luck");
			AchivText.Add ("Unreal");
			AchivText.Add ("Large counter");
			AchivText.Add ("Strong player");
			AchivText.Add ("Absolute");
			AchivText.Add ("Titanium alloy");
			AchivText.Add ("Tungsten alloy");
			AchivText.Add ("Diamond dust");
			AchivText.Add ("Lord of energy");
			AchivText.Add ("Master shields");
			AchivText.Add ("The battery man");
			AchivText.Add ("Raider");
			AchivText.Add ("Easy deduce from itself");
			AchivText.Add ("Destruction on a grand scale");
			AchivText.Add ("Salary");
			AchivText.Add ("Workaholic");
			AchivText.Add ("Platinum Card");
			AchivText.Add ("Follower");
			AchivText.Add ("Sage");
			AchivText.Add ("Master");
			AchivText.Add ("For the fan");
			AchivText.Add ("Great interest");
			AchivText.Add ("Fan");
			AchivText.Add ("Violent suppression");
			AchivText.Add ("Weapons potential");
			AchivText.Add ("All that I have");
			AchivText.Add ("Technology the benefit");
			AchivText.Add ("Master of technology");
			AchivText.Add ("Techno god");
			AchivText.Add ("lover of weapons");
			AchivText.Add ("Arms maniac");
			AchivText.Add ("God of fire");
			AchivText.Add ("Steady progress");
			AchivText.Add ("Evolution");
			AchivText.Add ("The top of the power");
			AchivText.Add ("Control purchase");
			AchivText.Add ("To capacity");
			// Index 107, the last English title. The conditions follow directly with no heading.
			AchivText.Add ("Large supply");
			// Conditions aligned with the English titles: index 14 pairs "It happens to everyone"
			// with "Die in the mission".
			AchivInfo.Add ("Destroy 10 enemy");
			AchivInfo.Add ("Destroy 50 asteroids");
			AchivInfo.Add ("Destroy 5 elite enemy");
			AchivInfo.Add ("Destroy 2 commanders");
			AchivInfo.Add ("Destroy 1 base");
			AchivInfo.Add ("Destroy 3 famous pirates");
			AchivInfo.Add ("Start journey 5 times");
			AchivInfo.Add ("Execute 5 orders");
			AchivInfo.Add ("Buy 10 different goods");
			AchivInfo.Add ("Buy 5 different ships");
			//11
			AchivInfo.Add ("Fly between sectors 5 times");
			AchivInfo.Add ("Sell 500 resources");
			AchivInfo.Add ("Buy 5 different goods on the black market");
			AchivInfo.Add ("Buy 1 ship on the black market");
			AchivInfo.Add ("Die in the mission");
			AchivInfo.Add ("Earn 50,000 points");
			AchivInfo.Add ("Get 5,000 damage on the hull");
			AchivInfo.Add ("Get 5,000 damage on shields");
			AchivInfo.Add ("Inflict 10,000 damage");
			AchivInfo.Add ("Earn 5,000 credits in missions");
			//21
			AchivInfo.Add ("Earn 5,000 exp");
			AchivInfo.Add ("Spend 15 minutes in the game");
			AchivInfo.Add ("Shoot 2,000 times");
			AchivInfo.Add ("Use additional weapon 1,000 times");
			AchivInfo.Add ("Skill use 100 times");
			AchivInfo.Add ("Level up 30 times");
			AchivInfo.Add ("Buy 20 items");
			AchivInfo.Add ("Buy 75 different goods");
			AchivInfo.Add ("Buy 250 different goods");
			AchivInfo.Add ("Buy 750 different goods");
			//31
			AchivInfo.Add ("Destroy 150 enemy");
			AchivInfo.Add ("Destroy 500 enemy");
			AchivInfo.Add ("Destroy 1,500 enemy");
			AchivInfo.Add ("Destroy 500 asteroids");
			AchivInfo.Add ("Destroy 2,500 asteroids");
			AchivInfo.Add ("Destroy 10,000 asteroids");
			AchivInfo.Add ("Sell 5,000 resources");
			AchivInfo.Add ("Sell 25,000 resources");
			AchivInfo.Add ("Sell 75,000 resources");
			AchivInfo.Add ("Destroy 25 elite enemy");
			//41
			AchivInfo.Add ("Destroy 100 elite enemy");
			AchivInfo.Add ("Destroy 500 elite enemy");
			AchivInfo.Add ("Destroy 10 commanders");
			AchivInfo.Add ("Destroy 50 commanders");
			AchivInfo.Add ("Destroy 250 commanders");
			AchivInfo.Add ("Destroy 5 base");
			AchivInfo.Add ("Destroy 15 base");
			AchivInfo.Add ("Destroy 50 base");
			AchivInfo.Add ("Destroy 15 famous pirates");
			AchivInfo.Add ("Destroy 50 famous pirates");
			//51
			AchivInfo.Add ("Destroy 250 famous pirates");
			AchivInfo.Add ("Start journey 50 times");
			AchivInfo.Add ("Start journey 500 times");
			AchivInfo.Add ("Start journey 1,500 times");
			AchivInfo.Add ("Execute 25 orders");
			AchivInfo.Add ("Execute 75 orders");
			AchivInfo.Add ("Execute 250 orders");
			AchivInfo.Add ("Buy 25 ships");
			AchivInfo.Add ("Buy 100 ships");
			AchivInfo.Add ("Buy 300 ships");
			//61
			AchivInfo.Add ("Fly between sectors 25 times");
			AchivInfo.Add ("Fly between sectors 100 times");
			AchivInfo.Add ("Fly between sectors 250 times");
			AchivInfo.Add ("Buy 3 ships on the black market");
			AchivInfo.Add ("Buy 7 ships on the black market");
			AchivInfo.Add ("Buy 15 ships on the black market");
			AchivInfo.Add ("Buy 15 different goods on the black market");
			AchivInfo.Add ("Buy 25 different goods on the black market");
			AchivInfo.Add ("Buy 50 different goods on the black market");
			AchivInfo.Add ("Die 25 times");
			//71
			AchivInfo.Add ("Die 50 times");
			AchivInfo.Add ("Die 100 times");
			AchivInfo.Add ("Earn 250,000 points");
			AchivInfo.Add ("Earn 750,000 points");
			AchivInfo.Add ("Earn 5 000 000 points");
			AchivInfo.Add ("Get 25,000 damage on the hull");
			AchivInfo.Add ("Get 100,000 damage on the hull");
			AchivInfo.Add ("Get 500,000 damage on the hull");
			AchivInfo.Add ("Get 25,000 damage on the shield");
			AchivInfo.Add ("Get 100,000 damage on the shield");
			//81
			AchivInfo.Add ("Get 500,000 damage on the shield");
			AchivInfo.Add ("Inflict 50,000 damage");
			AchivInfo.Add ("Inflict 250,000 damage");
			AchivInfo.Add ("Inflict 1,000,000 damage");
			AchivInfo.Add ("Earn 25,000 credits in missions");
			AchivInfo.Add ("Earn 150,000 credits in missions");
			AchivInfo.Add ("Earn 750,000 credits in missions");
			AchivInfo.Add ("Earn 25,000 exp");
			AchivInfo.Add ("Earn 150,000 exp");
			AchivInfo.Add ("Earn 750,000 exp");
			//91
			AchivInfo.Add ("Spend 90 minutes in the game");
			AchivInfo.Add ("Spend 240 minutes in the game");
			AchivInfo.Add ("Spend 600 minutes in the game");
			AchivInfo.Add ("Use additional weapon 2,500 times");
			AchivInfo.Add ("Use additional weapon 5,000 times");
			AchivInfo.Add ("Use additional weapon 10,000 times");
			AchivInfo.Add ("Skill use 500 times");
			AchivInfo.Add ("Skill use 2,500 times");
			AchivInfo.Add ("Skill use 10,000 times");
			AchivInfo.Add ("Shoot 7,500 times");
			//101
			AchivInfo.Add ("Shoot 25,000 times");
			AchivInfo.Add ("Shoot 100,000 times");
			AchivInfo.Add ("Level up 75 times");
			AchivInfo.Add ("Level up 250 times");
			AchivInfo.Add ("Level up 1,000 times");
			AchivInfo.Add ("Buy 50 items");
			AchivInfo.Add ("Buy 250 items");
			AchivInfo.Add ("Buy 1,500 items");
			// Thirteen reward labels grouped as in Russian: credits at 0 to 6, black-market
			// credits at 7 to 11, and the ship at 12. The ship is named as at ShopItemText index
			// 38.
			AchivPrice.Add ("Credits: 100");
			AchivPrice.Add ("Credits: 250");
			AchivPrice.Add ("Credits: 500");
			AchivPrice.Add ("Credits: 1,000");
			AchivPrice.Add ("Credits: 2,500");
			AchivPrice.Add ("Credits: 5,000");
			AchivPrice.Add ("Credits: 15,000");
			AchivPrice.Add ("Black market credits: 5");
			AchivPrice.Add ("Black market credits: 15");
			AchivPrice.Add ("Black market credits: 25");
			//11
			AchivPrice.Add ("Black market credits: 50");
			AchivPrice.Add ("Black market credits: 75");
			AchivPrice.Add ("Ship: 'Sparrow Mk I'");
			//Фразы врагов
			EnemyVoice.Add ("Who do we have here ??");
			EnemyVoice.Add ("I was looking for you!");
			EnemyVoice.Add ("I hope you did not know how to shoot ...");
			EnemyVoice.Add ("I'm looking for you!");
			EnemyVoice.Add ("I get a lot of money for you !!");
			EnemyVoice.Add ("Let your money !!");
			EnemyVoice.Add ("Kill you, selling your ship!");
			EnemyVoice.Add ("I'm flying!");
			EnemyVoice.Add ("Hi, I want to tell you that you will die!");
			EnemyVoice.Add ("Get out of here!");
			EnemyVoice.Add ("Immediately stop shooting and then I die!");
			EnemyVoice.Add ("What do you want from me ?!");
			EnemyVoice.Add ("Do not shoot me, I shoot you!");
			EnemyVoice.Add ("Get away from me!!");
			EnemyVoice.Add ("I have no money to repair ...");
			EnemyVoice.Add ("I do not want to die!");
			EnemyVoice.Add ("I do not want to die!!!");
			EnemyVoice.Add ("I was waiting for friends!");
			EnemyVoice.Add ("For me revenge!");
			EnemyVoice.Add ("Bye Bye!");
			//Фразы элитных врагов
			EliteEnemyVoice.Add ("I think we will not be friends.");
			EliteEnemyVoice.Add ("Oh, fresh meat!");
			EliteEnemyVoice.Add ("Sorry dude, it's business!");
			EliteEnemyVoice.Add ("One in my top!");
			// Index 4. The number is drawn separately from the one in the Russian entry, again
			// from 150 to 19 999, so reloading in English picks a new value.
			EliteEnemyVoice.Add ("You will " + Random.Range (150, 20000) + " in my rating");
			EliteEnemyVoice.Add ("Not just kill me.");
			EliteEnemyVoice.Add ("You're just wasting my time.");
			EliteEnemyVoice.Add ("You lose!");
			EliteEnemyVoice.Add ("Your friends have died!");
			EliteEnemyVoice.Add ("Your weapon is out of date 200 years!");
			EliteEnemyVoice.Add ("I'll be back...");
			EliteEnemyVoice.Add ("I remember you!");
			EliteEnemyVoice.Add ("We will meet again...");
			EliteEnemyVoice.Add ("So stupid...");
			EliteEnemyVoice.Add ("I'll meet you in the next life, a weakling.");
			EliteEnemyVoice.Add ("Easy");
			EliteEnemyVoice.Add ("Die now.");
			EliteEnemyVoice.Add ("About you all forget.");
			EliteEnemyVoice.Add ("Your ship is weak.");
			EliteEnemyVoice.Add ("Die already faster than I could have dinner early.");
			//Фразы боссов
			BossVoice.Add ("I tear you into atoms.");
			BossVoice.Add ("You're just an ordinary humans...");
			BossVoice.Add ("My laser destroy your junk");
			BossVoice.Add ("Destroy!");
			BossVoice.Add ("I'll kill you human");
			BossVoice.Add ("Attack me senseless.");
			BossVoice.Add ("Fatuously.");
			BossVoice.Add ("It will not help you.");
			BossVoice.Add ("Resistance is pointless.");
			BossVoice.Add ("Hit me? So what?");
			BossVoice.Add ("This is some kind of joke ?!");
			BossVoice.Add ("...");
			BossVoice.Add ("We will meet again ...");
			BossVoice.Add ("It could not happen!");
			BossVoice.Add ("I have not lost ...");
			BossVoice.Add ("There is no way to escape.");
			BossVoice.Add ("My missiles tear you to shreds.");
			BossVoice.Add ("You will be destroyed.");
			BossVoice.Add ("Load a gun.");
			BossVoice.Add ("You dissolve in the boundless space.");
			//Фразы союзника
			AllyVoice.Add ("Destroy these bandits!");
			AllyVoice.Add ("Hello mercenary, today I'm helping you!");
			AllyVoice.Add ("I came to you for help!");
			AllyVoice.Add ("Now we will win!");
			AllyVoice.Add ("I'm back!");
			AllyVoice.Add ("I'm burning!");
			AllyVoice.Add ("The enemy attacks!");
			AllyVoice.Add ("I'm under heavy fire!");
			AllyVoice.Add ("Need support!");
			AllyVoice.Add ("Shields is running out!");
			AllyVoice.Add ("A-ah!!!");
			AllyVoice.Add ("Requires the help...");
			AllyVoice.Add ("SOS!!");
			AllyVoice.Add ("I'm lost...");
			AllyVoice.Add ("And why I rushed into the fray...");
			AllyVoice.Add ("Attack the enemy!");
			AllyVoice.Add ("Attack!");
			AllyVoice.Add ("I'll kill him!");
			AllyVoice.Add ("I will avenge my family!");
			AllyVoice.Add ("In the battle!");
			//Задания
			QuestText.Add ("Center: ");
			QuestText.Add ("Mercenary, destroy the asteroids and get a reward!");
			QuestText.Add ("Mercenary, need minerals collect them for us and get a reward!");
			QuestText.Add ("Mercenary, detected pirate ship, destroy and get a reward!");
			QuestText.Add ("Mercenary, elite enemies in the sector! You must destroy them!");
			QuestText.Add ("Mercenary, detected a dangerous pirate, destroy him!");
			QuestText.Add ("Mercenary, destroy the enemy base!");
			QuestText.Add ("Destroy ");
			QuestText.Add (" asteroids.");
			QuestText.Add ("Sell ");
			QuestText.Add (" resources.");
			QuestText.Add (" pirate ships.");
			QuestText.Add (" elite enemies.");
			QuestText.Add ("Destroy dangerous pirate!");
			QuestText.Add ("Destroy the enemy base!");
			QuestText.Add ("Mercenary mission accomplished, award ");
			QuestText.Add (" transferred to your account!");
			QuestText.Add ("Money ");
			QuestText.Add ("Exp ");
			//Станции
			GameText.Add ("System");
			GameText.Add ("XRT-");
			GameText.Add ("ZQY-");
			GameText.Add ("YDC-");
			GameText.Add ("CSS-");
			GameText.Add ("YTY-");
			GameText.Add ("XQE-");
			GameText.Add ("ZZA-");
			GameText.Add ("VGT-");
			GameText.Add ("UUR-");
			GameText.Add ("VVZ-");
			// Five tips at indexes 0 to 4. Index 1 ends with "for " so a price can follow it.
			GameTips.Add ("Press USE that would leave the mission");
			GameTips.Add ("Press USE to buy the item for ");
			GameTips.Add ("The cargo compartment is full, go back to the portal to sell the goods.");
			GameTips.Add ("Return impossible, you are too far away from the portal!");
			GameTips.Add ("Not enough money!");
			//Сообщения при вхождении на станцию
			ShopMessage.Add ("Hi, how life bro?");
			ShopMessage.Add ("Shopping or just come to see?");
			ShopMessage.Add ("Killed a lot of enemies?");
			ShopMessage.Add ("Do you have any money?");
			ShopMessage.Add ("What to choose so long? There is no money? Do not give discounts!");
			ShopMessage.Add ("Well, let's see what you've achieved.");
			ShopMessage.Add ("Much remains?");
			ShopMessage.Add ("Some pass, others are opened, they generally have an end? But why am I saying this, because you pass them.");
			ShopMessage.Add ("Come, earn and buy. Buy from me, of course.");
			ShopMessage.Add ("Give advice? If you do them, you can get access to new subjects and ships. But I did not tell you that. They do not like when disclose secrets.");
			ShopMessage.Add ("Hope this helps you.");
			ShopMessage.Add ("Another buy?");
			ShopMessage.Add ("Bought? Good For You!");
			ShopMessage.Add ("Cool stuff, I answer!");
			ShopMessage.Add ("Put on your ship and something happens!");
			ShopMessage.Add ("Can you fly this ship?");
			ShopMessage.Add ("Successful flight!");
			ShopMessage.Add ("Do not break, but if anything, I am always willing to sell another one!");
			ShopMessage.Add ("Careful, buyers do not want to lose!");
			ShopMessage.Add ("Try not to break!");
			//Имена и фамилии пилотов
			PilotName.Add ("Epsilon");
			PilotName.Add ("Alpha");
			PilotName.Add ("Omega");
			PilotName.Add ("Phaeton");
			PilotName.Add ("Falcon");
			PilotName.Add ("Beta");
			PilotName.Add ("Gamma");
			PilotName.Add ("Red");
			PilotName.Add ("Ling");
			PilotName.Add ("Eriot");
			PilotName.Add ("Hawk");
			// The same eleven entries as the Russian PilotFam, in the same order.
			PilotFam.Add ("YF");
			PilotFam.Add ("CD");
			PilotFam.Add ("TY");
			PilotFam.Add ("DG");
			PilotFam.Add ("YE");
			PilotFam.Add ("ZX");
			PilotFam.Add ("VV");
			PilotFam.Add ("UR");
			PilotFam.Add ("VZ");
			PilotFam.Add ("YR");
			PilotFam.Add ("BP");
			// Eleven settings labels in the same layout as Russian: on/off pairs at 0–1, 2–3 and
			// 4–5, the joystick prefix at 6, and movement modes at 7 and 8.
			GameSettings.Add ("Effects: on");
			GameSettings.Add ("Effects: off");
			GameSettings.Add ("Sound: on");
			GameSettings.Add ("Sound: off");
			GameSettings.Add ("Music: on");
			GameSettings.Add ("Music: off");
			GameSettings.Add ("Joystick size: ");
			GameSettings.Add ("Joystick control: Move from world");
			GameSettings.Add ("Joystick control: Move from ship");
			// Indexes 9 and 10, the two languages in the enum's RUS, ENG order.
			GameSettings.Add ("Language: RUS");
			GameSettings.Add ("Language: ENG");
			// Ends the English branch. The switch has no default case, so only the two enum
			// members fill the lists.
			break;
		}
	}
}
