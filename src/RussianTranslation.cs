/// <summary>
/// Supplies the Russian text for the game's user-facing strings by overriding members of the
/// ITranslation base type, and every method returns a fixed literal or reads static data. Most
/// methods return complete captions, but several return fragments that the caller must join with
/// numbers or other text: version, levels, pointsLeftForFullMusicUnlock and areYouSure, while
/// levelCompleted contains a {0} format placeholder. Two methods take an index. musicTrackName maps
/// 0 to 16 through a switch and returns an empty string for any other value, while videoName reads
/// the musicVideoNames array directly with no range check. A public static instance is created when
/// the type is initialized, and because the class holds no per-instance state, every instance
/// behaves the same.
/// </summary>
public class RussianTranslation : ITranslation
{
	/// <summary>
	/// The constructor does nothing because all data lives in static members or in literals, so any
	/// instance, the shared one included, returns identical results.
	/// </summary>
	public RussianTranslation()
	{
	}
	
	/// <summary>
	/// This shared instance is created during type initialization. It is public and not readonly,
	/// so code outside the class can replace it with another object.
	/// </summary>
	public static RussianTranslation translation = new RussianTranslation();
	
	/// <summary>
	/// Holds the music video titles that only videoName reads, and each title's position is its
	/// video index. Inserting, removing or reordering entries changes which title every later index
	/// returns. Titles mix translated names with names kept in their original script.
	/// </summary>
	private static string[] musicVideoNames =
	{
		"Lisa Miskovsky - Coming On Strong", "Жанар Дугалова - Вижу их след", "Bravve - Внезапная страсть",
		"Ксю Жи Кьян - Урод", "Edward Maya Feat. Andrea & Costi - Вселенская любовь", "Инь-Ян - Круто",
		"Katrine Lukins - Живи этой ночью", "Giada - Довольно скоро", "Biting Elbows - The Stampede & Bad MotherFucker",
		"Al.Hy - Все только в мире", "Гайтана - Химия", "Gamper & Dadoni feat. Cozy - Вдали от дома",
		"YorGa feat. Brighi - Каждая капля", "Ilona - Время", "Ли Ксянгксянг Шон Ли - Ну и что",
		"Kyle Richardson - Обезболивающее", "Filous feat. James Hersey - Как сильно я стараюсь",
		"Алена Винницкая - Что ты со мной сделал", "Gusgus - Снова", "Annsofi - Я с тобой",
		"Markus Riva feat. Arthur Dennys - Красива Сильно", "Sarah Brightman - Ангел", "Неангелы - По клеточкам",
		"Severina & Učiteljice - Generale", "DJ Ella - Сияй как суперзвезда", "Лавика & Kishe - Капли дождя",
		"Slo - Изгнанные из рая", "Алан - Тысяча костей", "Zlata feat Soundstage - Ты и Я", "XXANAXX - Сад",
		"Lillix - Запасная девушка", "Edurne - Я - это я", "Сафари - Как бы уснуть",
		"Vesna Pisarovic & Giuliano - Беги от меня", "Lashyn - Оценки", "A.R.M.I.A - Другая",
		"KUOKO クオコ - Птицы на пожарном выходе", "IKA - Выбирай", "ARID - Сломанный танцор", "Sera Panico - Акриса",
		"Варвара - Ближе", "Aggeliki Iliadi - Мои жалобы", "Севара feat. Вячеслав Бутусов - Письма",
		"Жоу Вейксян Jacky - Сердце", "Montana - Клуб", "Madara Grēgere и Roberts Pētersons - Карусель",
		"Radio Killer - Наушники", "Артур Пирожков и Вера Брежнева - Luna", "Erato - Теперь уходи",
		"GARNiDELiA - Гордость", "Никита (группа) - Вдыхай", "Sanaipei - Король любви",
		"Stuck In The Sound - Поехали", "Dj Nejtrino feat Nikita Malinin & El Ray - Я тебя люблю", "Lofelive - Мы молоды",
		"Chimène Badi - Кто говорит о них", "The Maneken - Безопасное соединение", "Наташа Ласка - Я не играю",
		"Jónsi - Иди и делай", "Karl X Johan - Огонь", "Ярослава - Небо в ладонях", "Wagakki Band - Tengaku",
		"Nothing But Thieves - Кладбищенский свист", "Горячий шоколад - Стены",
		"Basshunter ft. Aylar Lie - Северный свет", "Girls' Generation - Девичье поколение",
		"DJ Imanotik - Белый порошок (Go Go Dance / Вика Конвисар)", "Маргарита Смелянская (Ri) - Майя каменных джунглей",
		"Lucky Soul - Белая русская куколка", "Julie Zenatti - Там, откуда я", "The Wombats - Токио (Vampires & Wolves)",
		"Никита (певец)- Танец В Темноте", "Blonde - Higher Ground (feat. Charli Taft) Выше", "Lidia Fusaro - Bianca",
		"Fenech-Soler - Демоны", "Desislava - Чувство", "Sound Hackers feat. Чи-Ли - Я Буду Помнить",
		"Happy Camper feat. Bouke Zoete - Рождённый с мятущейся душой", "Uffie - Трудно", "Эльмира Калимуллина - Будда",
		"Kitten - Чайнатаун", "Bag Raiders - Солнечный лучик", "Karim - Навсегда", "Jenny Jonas ft. Elgit Doda - В сердце",
		"Penguin Prison - Не связывайся с моими деньгами", "Friendly Fires - Причиняя боль",
		"Phenomenal Handclap Band - Тот, кто прав", "Punks Jump Up feat Dave 1 - г-н Сверхурочный",
		"Karol Ka - Selfie Colado", "Mr Little Jeans - Побег", "Noa feat. 0TU1 - Фальшивая любовь",
		"Jinja Safari - Затонувший дом", "Eight and a Half - Go Ego", "The Shins - Винтовочная спираль",
		"Modeselektor with Thom Yorke - Это", "School of Seven Bells - Lafaye", "Babí Hainni - Hora H",
		"Miami Horror - Иногда", "Half Moon Run - Позвони мне днем", "The Temper Trap - Чудо",
		"Gabriella Cilmi - Симметрия", "Chew Lips - Ураган", "Школа танцев AL.dance", "NONONO - Голодные глаза",
		"Chasing Grace - Доверие", "Mt. Wolf - Тусклый свет", "Electric Guest - Голова которую я держу",
		"Kirty - Беги, река, беги", "The Sound Of Arrows - Nova", "Funeral Suits - Мы атакуем себя",
		"Dillon Francis (ft. T.E.E.D.) - Без тебя", "We Have Band - Кто-нибудь", "Жанна Фриске - Я была",
		"Florrie - Хочу управлять собой", "Alpines - Нет другого любимого", "Kasper Bjørke (feat. Tobias Buch) - Порыв",
		"Ellie - Не могу любить тебя больше", "Emma Louise - Зеркала", "Say Lou Lou - Всё, чего мы касается",
		"Michael Gray - Черта", "Blood Orange - Ты недостаточно хорош", "CHVRCHES - Под волной", "Хироми - Текиловый рассвет",
		"Fitz & The Tantrums - Золото дураков", "Crystal Lake & Mirami - Праздник", "Gabrielle - Больше",
		"Brooke Fraser - Короли и королевы", "Aura Dione - Что-то из ничего", "Нюша - Цунами", "George FitzGerald (Feat. Boxed In) - Полный круг",
		"Wanessa Camargo - Волосы и душа", "Andrea & Costi - Неблагодарный", "Ashley Roberts - Вчера", "Brice Conrad - Вечный",
		"Jessica Sutta - Конфета", "ChinKong feat. Karina Koks - Высоко", "Tania BerQ - Что они говорят", "Thomas Azier - Angelene",
		"Время и Стекло - Имя 505", "Chet Faker - Золото", "Искуи Абалян - Геометрия", "Деррик Хо - Когда я знаю, что любишь (история)",
		"Blonde - Подними меня выше (feat. Charli Taft)", "Jahkarta - Никогда не видел солнца (feat. Jacob Luttrell)", "RUFUS - Ты была права",
		"Букатара - Посмотри", "Дамиан Ненов - Пути ненависти"
	};
	
	/// <summary>
	/// Returns the language's name in English, while nativeLanguageName returns the same language's
	/// name written in Russian.
	/// </summary>
	public override string englishLanguageName()
	{
		return "Russian";
	}

	public override string nativeLanguageName()
	{
		return "Русский";
	}

	public override string loginToCloud()
	{
		return "Войти в облако";
	}

	public override string skipLogin()
	{
		return "Пропустить вход";
	}

	/// <summary>
	/// Tells the player that at game start the data with more progress is chosen. This is only a
	/// literal, so the text stays the same if that selection rule changes elsewhere.
	/// </summary>
	public override string loginToCloudHelp()
	{
		return "Это позволит вам продублировать локальные данные в сервисе Google+ и играть на любом количестве устройств, удалять и повторно устанавливать игру без потери прогресса и полученных виртуальных денег. В начале игры выбираются данные с большим прогрессом. Официально поддерживается для Android 4.0 и выше.";
	}

	public override string skipLoginHelp()
	{
		// Unlike loginToCloudHelp, this text ends with a CRLF pair, which becomes part of the
		// returned string and of anything built from it.
		return "Использовать только локальные данные. Прогресс игры и полученные виртуальные деньги теряются при удалении игры. Воспользуйтесь этим пунктом, если по каким-либо причинам вы не можете войти в сервис Google+.\r\n";
	}

	public override string synchronization()
	{
		// Headings such as this one are written fully in capitals, while buttons and messages use
		// sentence case. Keep that pattern when adding or changing entries so screens stay
		// consistent.
		return "СИНХРОНИЗАЦИЯ";
	}

	public override string connectingToCloud()
	{
		return "Присоединение к облаку.";
	}

	public override string cloudProfileNotFound()
	{
		return "Профиль не найден в облаке.";
	}

	public override string savingProfileAndGameToTheCloud()
	{
		return "Сохранение профиля и игры в облаке.";
	}

	public override string failedToLoadCloudProfile()
	{
		return "Не удалось загрузить профиль из облака.";
	}

	public override string failedToLoadCloudSaveGame()
	{
		return "Не удалось загрузить игру из облака.";
	}

	public override string checkingCloudProfile()
	{
		return "Проверка профиля в облаке.";
	}

	public override string applyingCloudProfile()
	{
		return "Применение профиля из облака.";
	}

	public override string localAndCloudProfileHaveEqualTimeStamp()
	{
		return "Локальный и облачный профиль имеют одинаковую метку времени.";
	}

	public override string loadingCloudSaveGame()
	{
		return "Загрузка сохранённой игры из облака.";
	}

	public override string youShouldUpdateTheProgram()
	{
		return "Вам следует обновить программу.";
	}

	public override string cloudProfileHasNewerVersion()
	{
		// Ends with the same sentence that youShouldUpdateTheProgram returns, as does
		// cloudSaveGameHasNewerVersion. Nothing links the three literals, so a wording change must
		// be copied into each one by hand.
		return "Профиль из облака имеет более новую версию, чем поддерживается данной программой. Вам следует обновить программу.";
	}

	public override string cloudSaveGameHasNewerVersion()
	{
		return "Сохранённая игра из облака имеет более новую версию, чем поддерживается данной программой. Вам следует обновить программу.";
	}

	public override string cloudProfileCorruptedOverwriting()
	{
		return "Профиль в облаке испорчен, перезапись.";
	}

	public override string cloudSaveGameCorruptedOverwriting()
	{
		return "Сохранённая игра в облаке испорчена, перезапись.";
	}

	public override string savingLocalDataToCloud()
	{
		return "Сохранение локальных данных в облаке.";
	}

	public override string errorDuringCloudDataLoading()
	{
		return "Ошибка во время загрузки данных из облака.";
	}

	public override string errorDuringCloudDataSaving()
	{
		return "Ошибка во время записи данных в облако.";
	}

	public override string synchronizationSuccessful()
	{
		return "Синхронизация закончена успешно.";
	}

	public override string profileAndSaveGameSavedToCloud()
	{
		return "Профиль и игра сохранены в облаке.";
	}

	public override string errorSavingProfileAndSaveGameToCloud()
	{
		return "Ошибка при записи профиля и игры в облако.";
	}

	public override string failedToSaveDataToCloudCaption()
	{
		return "Ошибка при записи данных в облако.";
	}

	public override string failedToSaveDataToCloudText()
	{
		return "Не удалось сохранить данные в облаке. Вы можете повторить попытку сохранения данных или проигнорирорвать неудачу и сохранить данные на этом устройстве. Тем не менее, рекомендуется переслать сохранённые данные с этого устройства как можно скорее во избежание конфликта данных в будущем.";
	}

	public override string retry()
	{
		return "Повторить";
	}

	public override string ignore()
	{
		return "Игнорировать";
	}

	public override string saveGameProgressToCloudByRedButton()
	{
		return "Сохраняйте прогресс игры в облаке с помощью красной кнопки.";
	}

	public override string dontDeactivateProgramDuringCloudUpload()
	{
		// The backslash-escaped quotes put literal double quotation marks around the indicator's
		// label inside the message.
		return "Не деактивируйте программу, когда видите мигающий индикатор \"Запись в облако\", поскольку это может нарушить запись данных, и вам придётся записать их позже.";
	}

	public override string colorTubes()
	{
		return "ЦВЕТНЫЕ ТРУБЫ";
	}

	public override string bestScore()
	{
		return "Лучший счёт";
	}

	public override string newGame()
	{
		return "Новая игра";
	}

	public override string continueSavedGame()
	{
		return "Продолжить игру";
	}

	public override string advertising()
	{
		return "РЕКЛАМА";
	}

	public override string options()
	{
		return "Настройки";
	}

	public override string deleteSaveGameCaption()
	{
		return "Удалить игру?";
	}

	public override string version()
	{
		// The trailing space lets a caller append the version directly, e.g. "версия " + "X" gives
		// "версия X".
		return "версия ";
	}

	public override string levels()
	{
		// The leading space lets the text follow a number directly, e.g. 49 + " уровней" gives "49
		// уровней". The method takes no count, so the plural form is fixed to the one used after
		// numbers such as 49, whatever number the caller places in front.
		return " уровней";
	}

	public override string forGameRating()
	{
		return "за оценку игры";
	}

	public override string deleteSaveGameText()
	{
		return "Существует сохранённая игра. Если вы предпочтёте начать новую игру, то сохранённая игра будет удалена. Вы уверены, что хотите удалить сохранённую игру?";
	}

	public override string purchases()
	{
		return "ПОКУПКИ";
	}

	public override string removeInGameVideoAds()
	{
		return "Удалить внутриигровую видео-рекламу";
	}

	public override string removeInGameStaticAds()
	{
		return "Удалить внутриигровую статическую рекламу";
	}

	public override string removeBanner()
	{
		return "Удалить баннер";
	}

	public override string removeMenuBanner()
	{
		return "Удалить баннер в меню";
	}

	public override string removeIngameBanner()
	{
		return "Удалить баннер в игре";
	}

	public override string netUnbind()
	{
		return "Удаление всех четырёх функций отвязывает игру от сети. Рекламу, однако, можно просматривать из главного меню.";
	}

	public override string unlockNextStage()
	{
		return "Открыть следующую стадию";
	}

	public override string unlockAllLevelsAndGallery()
	{
		return "Открыть все уровни и галлерею";
	}

	public override string addPointsToMusicUnlock()
	{
		// The amount 1000000 is written into the text itself. If the purchase grants a different
		// number of points, this literal does not change with it.
		return "Добавить 1000000 очков к открытию музыки";
	}

	public override string pointsLeftForFullMusicUnlock()
	{
		// Starts in lowercase with no leading space, so the caller must supply the number and the
		// separator before it.
		return "очков осталось до полного открытия музыки.";
	}

	public override string musicIsFullyUnlocked()
	{
		return "Музыка полностью открыта.";
	}

	public override string areYouSure()
	{
		// Starts with a period and a space so it can close a preceding phrase, e.g. removeBanner()
		// + areYouSure() gives "Удалить баннер. Вы уверены?".
		return ". Вы уверены?";
	}

	public override string shuffle()
	{
		return "Смешать";
	}

	public override string unlocked()
	{
		return "Открыто";
	}

	/// <summary>
	/// Maps track indexes 0 through 16, seventeen names in all, which matches the "17 муз. треков"
	/// in gameShortDescription. For example, index 9 returns "Полёт". A new track needs a new case
	/// here, or it falls through to the empty result.
	/// </summary>
	public override string musicTrackName(int trackIndex)
	{
		switch (trackIndex)
		{
		case 0:
			return "Ветра";
		case 1:
			return "Лабиринт";
		case 2:
			return "Исследователь";
		case 3:
			return "Морской бриз";
		case 4:
			return "Над облаками";
		case 5:
			return "Солнечная";
		case 6:
			return "Дождливая мелодия";
		case 7:
			return "Саванна";
		case 8:
			return "Зимний вечер";
		case 9:
			return "Полёт";
		case 10:
			return "Последний поезд";
		case 11:
			return "Ночной Гонконг";
		case 12:
			return "Звёздное небо";
		case 13:
			return "Коты на крыше";
		case 14:
			return "Весенние сосульки";
		case 15:
			return "Ярость океана";
		case 16:
			return "Городской муравейник";
		}
		// Any index outside 0 to 16, negative ones included, reaches this line and yields an empty
		// string instead of an exception. Callers therefore cannot tell an unknown index from a
		// blank name.
		return string.Empty;
	}

	public override string gallery()
	{
		return "ГАЛЕРЕЯ";
	}

	public override string levelLetter()
	{
		// A single capital letter, the first letter of "Уровень", serves as a short level label.
		// Its Latin look-alike is a different character, so keep the Cyrillic one.
		return "У";
	}

	/// <summary>
	/// Returns a lowercase genitive plural meant to follow a count, and the method does not adjust
	/// the form to the number.
	/// </summary>
	public override string tubes()
	{
		return "труб";
	}

	public override string score()
	{
		return "Счёт";
	}

	public override string turn()
	{
		return "Ход";
	}

	public override string newBestTurn()
	{
		return "Новый лучший ход";
	}

	public override string gameSaved()
	{
		return "ИГРА СОХРАНЕНА";
	}

	public override string resumeGame()
	{
		return "Вернуться в игру";
	}

	public override string toMainMenu()
	{
		return "В главное меню";
	}

	public override string difficultyLevel()
	{
		return "УРОВЕНЬ СЛОЖНОСТИ";
	}

	public override string helpCaption()
	{
		return "ОБ ИГРЕ";
	}

	public override string helpText()
	{
		// The \r\n\r\n pair splits the text into two paragraphs. The rules described here,
		// including double-tap rotating a tube clockwise, are plain text and do not follow changes
		// to the game's controls.
		return "Создавайте замкнутые системы из труб, чтобы удалить их. Расставляйте трубы так, чтобы цвета их концов совпадали. Чем больше замкнутая система, тем больше очков даётся. С ростом уровня сложности вариативность труб увеличивается, так же, как и очки, даваемые за их удаление. Откройте высокие уровни сложности и музыкальные треки. Двойное нажатие поворачивает трубу по часовой стрелке.\r\n\r\nЕсли вы нашли ошибку в игре или переводе, пожалуйста, дайте мне знать. Если вам понравилась эта игра, не забудьте поставить ей оценку в магазине приложений :-).";
	}

	public override string shareWithFriends()
	{
		return "ПОДЕЛИТЬСЯ С ДРУЗЬЯМИ";
	}

	public override string forSocialNetworkPublication()
	{
		return "за публикацию в соцсетях";
	}

	public override string fullGameTitle()
	{
		return "Цветные трубы от Lorneren";
	}

	public override string gameShortDescription()
	{
		// The counts of 49 levels, 17 tracks and 147 videos are fixed in the text. Of these, only
		// the track count is matched by code in this class, the cases of musicTrackName, so the
		// others must be updated by hand.
		return "Музыкальная головоломка. 49 уровней, 17 муз. треков, 147 музыкальных видео!";
	}

	public override string gameMinimalDescription()
	{
		// Repeats the video count from gameShortDescription, so both literals need the same edit
		// if that count changes.
		return "Музыкальная головоломка, 147 музыкальных видео!";
	}

	public override string failedToLoginToFacebook()
	{
		return "Не удалось подключиться к Фейсбуку";
	}

	public override string facebookShareError()
	{
		return "Ошибка публикации в Фейсбуке";
	}

	public override string facebookShareCancelled()
	{
		return "Публикация в Фейсбуке отменена";
	}

	public override string facebookShareSuccess()
	{
		return "Успешная публикация в Фейсбуке";
	}

	public override string failedToRequestTwitterToken()
	{
		return "Не удалось запросить ключ Твиттера";
	}

	public override string failedToAccessTwitterToken()
	{
		return "Не удалось получить доступ к Твиттеру";
	}

	public override string tweetSuccessfullyPosted()
	{
		return "Твит успешно опубликован";
	}

	public override string failedToPostTweet()
	{
		return "Не удалось опубликовать твит";
	}

	public override string inputTwitterPIN()
	{
		return "Введите PIN Твиттера";
	}

	public override string submit()
	{
		return "Послать";
	}

	public override string cancel()
	{
		return "Отмена";
	}

	public override string levelCompleted()
	{
		// This is a composite format string, so it must go through string.Format. For example,
		// string.Format(levelCompleted(), 7) gives "УРОВЕНЬ 7 ЗАВЕРШЁН". Any literal brace added
		// to the text would need doubling, or formatting throws a FormatException.
		return "УРОВЕНЬ {0} ЗАВЕРШЁН";
	}

	public override string availableMusicVideos()
	{
		return "Доступны музыкальные видео";
	}

	public override string rateGame()
	{
		return "Оценить";
	}

	public override string continueGame()
	{
		return "Продолжить";
	}

	public override string advertisementProblem()
	{
		return "ПРОБЛЕМЫ С РЕКЛАМОЙ";
	}

	public override string networkError()
	{
		// The three trailing CRLF pairs add blank lines after the message. The quoted button label
		// matches the one in possibleAccountError.
		return "Во время соединения с рекламным аккаунтом обнаружена сетевая проблема. Попробуйте восстановить соединение и нажмите кнопку \"Обновить\".\r\n\r\n\r\n";
	}

	public override string possibleAccountError()
	{
		// Refers to the same quoted button label as networkError, so renaming that button means
		// editing both texts.
		return "Во время соединения с рекламным аккаунтом возникли некоторые проблемы. В случае проблем с интернетом попробуйте восстановить соединение и нажмите кнопку \"Обновить\". Также возможно, что либо аккаунт более недействителен, либо внтуриигровая рекламная система устарела и более не поддерживается, и вам следует проверить обновления игры.";
	}

	public override string gameAndProfileSavedLocally()
	{
		return "Ваша игра и профиль были сохранены локально.";
	}

	public override string videoAdvertisement()
	{
		return "ВИДЕО РЕКЛАМА";
	}

	public override string reward()
	{
		return "Награда";
	}

	public override string areYouReadyToWatchVideoAdvertisement()
	{
		return "Вы готовы просмотреть видео рекламу?";
	}

	public override string gameOver()
	{
		return "ИГРА ОКОНЧЕНА";
	}

	public override string finalLevel()
	{
		return "Финальный уровень";
	}

	public override string finalScore()
	{
		return "Финальный счёт";
	}

	public override string repeatGame()
	{
		return "Повторить игру";
	}

	public override string yes()
	{
		return "Да";
	}

	public override string no()
	{
		return "Нет";
	}

	public override string bonusToMusicUnlockForWatchingSponsorVideo()
	{
		return "бонус к открытию музыки за просмотр видео спонсора";
	}

	public override string forWatchingSponsorVideo()
	{
		return "за просмотр видео спонсора";
	}

	public override string forAdvertisementWatching()
	{
		return "за просмотр рекламы";
	}

	public override string bonus()
	{
		return "бонус";
	}

	public override string loading()
	{
		return "Загрузка";
	}

	public override string contentWarning()
	{
		// Written in capitals for the warning's heading part, followed by a sentence-case
		// description after the colon.
		return "ПРЕДУПРЕЖДЕНИЕ О СОДЕРЖАНИИ: Сексуальный подтекст";
	}

	public override string buy()
	{
		return "Купить";
	}

	public override string tapjoyDelayNote()
	{
		// Keeps a Latin-script term inside the Russian sentence, so the text is mixed-script on
		// purpose.
		return "Tapjoy credits могут прийти после некоторой задержки.";
	}

	public override string purchaseError()
	{
		return "Ошибка покупки";
	}

	public override string insufficientFunds()
	{
		return "Недостаточно средств";
	}
	
	public override string videoGallery()
	{
		// Returns the same text as videoGalleryMainMenu, while videoGalleryPauseMenu uses sentence
		// case. Having separate methods lets each screen's caption change on its own.
		return "ВИДЕО ГАЛЕРЕЯ";
	}
	
	public override string musicVideoUnlocked()
	{
		return "Музыкальное видео открыто";
	}
	
	public override string videoName(int i)
	{
		// Indexes the array with no bounds check, so an index below 0 or at or past the array
		// length throws IndexOutOfRangeException. This differs from musicTrackName, which returns
		// an empty string. For example, i = 0 returns the array's first title.
		return musicVideoNames[i];
	}
	
	public override string videoGalleryMainMenu()
	{
		return "ВИДЕО ГАЛЕРЕЯ";
	}
	
	public override string videoGalleryPauseMenu()
	{
		// The sentence-case form used in the pause menu, unlike the capitalized captions returned
		// by videoGallery and videoGalleryMainMenu.
		return "Видео галерея";
	}
}
