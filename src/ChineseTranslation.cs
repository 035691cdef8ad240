/// <summary>
/// Supplies Chinese text for the program's messages by overriding members of ITranslation. Because
/// the members are marked override, ITranslation must be a class with virtual or abstract members,
/// not an interface. Each method returns a fixed literal and reads no instance state, so calls can
/// come in any order and be repeated freely. Two members take an index: musicTrackName maps a
/// number through a switch, and videoName reads a private static array, and the two handle
/// out-of-range input differently. One string holds a composite-format placeholder, and one member
/// returns a boolean flag instead of text.
/// </summary>
public class ChineseTranslation: ITranslation
{
	/// <summary>
	/// The constructor does nothing because the class has no instance fields, so a new object
	/// behaves exactly like the shared one.
	/// </summary>
	public ChineseTranslation ()
	{
	}

	/// <summary>
	/// A shared instance created when the type is first used, letting callers reach the Chinese
	/// text without constructing an object. It is a plain public static field, not readonly, so any
	/// code may assign a different object to it.
	/// </summary>
	public static ChineseTranslation translation = new ChineseTranslation();

	/// <summary>
	/// Gives the language's name in English, while nativeLanguageName below gives it in the
	/// language itself; the two are separate overrides so each can be shown where it fits.
	/// </summary>
	public override string englishLanguageName()
	{
		return "Chinese";
	}

	public override string nativeLanguageName()
	{
		return "中国";
	}

		public override string loginToCloud()
		{
				return "登录到云";
		}
		
		public override string skipLogin()
		{
				return "跳过登录";
		}
		
		public override string loginToCloudHelp()
		{
			// The two literals are joined with +, and because both sides are constants the
			// compiler combines them into one string, so the split only wraps the source line and
			// adds no runtime cost.
			return "这将允许重复在 Google+ 的服务本地数据和在任意数量的设备上播放，"+
			" 轻松地删除并重新安装游戏没有松动的进步和虚拟货币。 在游戏开始的数据选择更大的进步。 正式支持为Android4.0及以上。";
		}
		
		public override string skipLoginHelp()
		{
			// The trailing \r\n is part of the returned text, so whatever displays it receives an
			// extra line break after the last sentence.
			return "仅使用本地数据。 游戏进度和虚拟金钱都失去了对比赛的去除。 使用这个， 如果由于某种原因你不能登录到 Google+ 服务。\r\n";
		}
		
		public override string synchronization()
		{
					return "同步";
		}
		public override string connectingToCloud()
		{
					return "连接到云。";
		}
		public override string cloudProfileNotFound()
		{
					return "没有发现云廓。";
		}
		public override string savingProfileAndGameToTheCloud()
		{
					return "保存个人资料和游戏在云中。";
		}
		public override string failedToLoadCloudProfile()
		{
					return "无法加载的云配置文件。";
		}
		public override string failedToLoadCloudSaveGame()
		{
					return "无法加载云保存游戏。";
		}
		public override string checkingCloudProfile()
		{
					return "检查云轮廓。";
		}
		public override string applyingCloudProfile()
		{
					return "使用云轮廓。";
		}
		public override string localAndCloudProfileHaveEqualTimeStamp()
		{
					return "本地和云轮廓有平等的时间戳。";
		}
		public override string loadingCloudSaveGame()
		{
					return "加载从云中保存的游戏。";
		}
		public override string youShouldUpdateTheProgram()
		{
					return "您需要升级的程序。";
		}
		public override string cloudProfileHasNewerVersion()
		{
					return "云廓有更新的版本， 并将该软件不支持它。 您需要升级的程序。";
		}
		public override string cloudSaveGameHasNewerVersion()
		{
					return "云游戏有新的版本， 并将该软件不支持它。 您需要升级的程序。";
		}
		public override string cloudProfileCorruptedOverwriting()
		{
					return "云配置文件损坏， 覆盖。";
		}
		public override string cloudSaveGameCorruptedOverwriting()
		{
					return "云游戏已损坏， 覆盖。";
		}
		public override string savingLocalDataToCloud()
		{
					return "保存本地数据到云。";
		}
		public override string errorDuringCloudDataLoading()
		{
					return "云数据加载过程中的错误。";
		}
		public override string errorDuringCloudDataSaving()
		{
					return "云数据保存过程中的错误。";
		}
		public override string synchronizationSuccessful()
		{
					return "同步成功。";
		}
		public override string profileAndSaveGameSavedToCloud()
		{
					return "简介和游戏保存到云中。";
		}
		public override string errorSavingProfileAndSaveGameToCloud()
		{
					return "错误写配置文件和游戏到云中。";
		}
		public override string saveGameProgressToCloudByRedButton()
		{
					return "保存游戏进度按红色按钮到云。";
		}
		public override string dontDeactivateProgramDuringCloudUpload()
		{
					// Two constants joined into one string; the quoted indicator name sits inside
					// full-width quotation marks that belong to the text itself.
					return "不要关闭程序， 那么你看到闪烁的 “上传到云” 的指标，"+
					" 因为它可能会破坏数据上传， 您将需要在以后重新上传数据。";
		}
		public override string failedToSaveDataToCloudCaption()
		{
					return "未能将数据保存到云中。";
		}
		public override string failedToSaveDataToCloudText()
		{
					return "未能将数据保存到云中。 您可以重新保存数据或忽略失败，"+
					" 并保持该设备上的数据。 然而， 它的建议， 从该设备尽快提交更新的数据， 以避免在将来数据冲突。";
		}
		public override string retry()
		{
					return "重复";
		}
		public override string ignore()
		{
					return "忽视";
		}
		public override string colorTubes()
		{
					return "色管";
		}
		public override string bestScore()
		{
					return "最好成绩";
		}
		public override string newGame()
		{
					return "新游戏";
		}
		public override string continueSavedGame()
		{
					return "继续保存的游戏";
		}
		public override string advertising()
		{
					return "广告";
		}
		public override string options()
		{
					return "设置";
		}
		public override string deleteSaveGameCaption()
		{
					return "删除保存的游戏？";
		}
		public override string version()
		{
					return "版本";
		}
		public override string levels()
		{
					return "水平";
		}
		public override string forGameRating()
		{
					return "对于游戏分级";
		}
		/// <summary>
		/// Unlike its neighbours this member returns a layout flag rather than text, and for this
		/// language the value is false; any change here alters where the version number is placed
		/// relative to the label, not the label's wording.
		/// </summary>
		public override bool versionNumberAfterText()
		{
					return false;
		}
		public override string deleteSaveGameText()
		{
					return "有一个保存的游戏。 如果你喜欢， 开始一个新的游戏， 一个保存的游戏都将被删除。 你确定你要删除保存的游戏？";
		}
		public override string purchases()
		{
					return "购进";
		}
		public override string removeInGameVideoAds()
		{
					return "删除游戏中的视频广告";
		}
		public override string removeInGameStaticAds()
		{
					return "删除游戏中的静态广告";
		}
		public override string removeBanner()
		{
					return "删除大旗";
		}
		public override string removeMenuBanner()
		{
					return "删除菜单旗帜";
		}
		public override string removeIngameBanner()
		{
					return "删除游戏中的一面旗帜";
		}
		public override string netUnbind()
		{
					// The first literal ends with a space before the + join, so the two sentences
					// stay apart once combined.
					return "卸下所有四个功能解除绑定从互联网上的游戏。 "+
					"广告， 然而， 可以从主菜单中看到。";
		}
        
        public override string unlockNextStage() {
            return "解锁下一阶段";
        }
        
        public override string unlockAllLevelsAndGallery() {
            return "解锁所有级别和画廊";
        }
        
        public override string addPointsToMusicUnlock() {
            // The amount is written straight into the literal instead of being supplied as a
            // format argument, so if the real unlock amount changes, this text must be edited by
            // hand to match.
            return "加入1000000点音乐解锁";
        }
        
        public override string pointsLeftForFullMusicUnlock() {
            // The text holds no placeholder, so any remaining-points figure has to be added by the
            // caller; this member supplies only the words.
            return "分离开充满音乐解锁。";
        }
        
        public override string musicIsFullyUnlocked() {
            return "音乐是完全解锁。";
        }
        
        public override string areYouSure() {
            // The text begins with an ideographic full stop, so it reads as a sentence that
            // follows other text when both are placed side by side.
            return "。你确定吗？";
        }
        
        public override string shuffle() {
            return "拖曳";
        }
        
		
		public override string unlocked()
		{
					return "开放";
		}
		
		
/// <summary>
/// Maps a track index to its title through a switch. Indices 0 to 16 each have a case, giving
/// seventeen titles; for example, trackIndex 3 returns "海风" and 16 returns "城市垤".
/// </summary>
public override string musicTrackName(int trackIndex)
{
switch (trackIndex)
{
case 0:
return "风";
case 1:
return "迷宫";
case 2:
return "探险者";
case 3:
return "海风";
case 4:
return "在云层之上";
case 5:
return "太阳的";
case 6:
return "多雨的旋律";
case 7:
return "稀树草原";
case 8:
return "冬天的晚上";
case 9:
return "飞行";
case 10:
return "末班车";
case 11:
return "夜香港";
case 12:
return "天空和星星";
case 13:
return "屋顶上的猫";
case 14:
return "春天的冰柱";
case 15:
return "海洋之怒";
case 16:
return "城市垤";
// Any index without a case, such as 17 or -1, returns an empty string instead of throwing, so
// callers can test for empty rather than catch an exception.
default:
return string.Empty;
}
}
		
		/// <summary>
		/// Returns the gallery label; videoGallery further down supplies a separate label and is
		/// the one both menu entries reuse.
		/// </summary>
		public override string gallery()
		{
			
					return "画廊";
		}
		
		public override string levelLetter()
		{
			
					return "困难";
		}
		
		public override string tubes()
		{
			
					return "管道";
		}
		
		public override string score()
		{
			
					return "得分";
		}
		
		public override string turn()
		{
			
					return "转";
		}
		
		public override string newBestTurn()
		{
			
					return "新的最好的举措";
		}
		
		public override string gameSaved()
		{
			
					return "游戏保存";
		}
		
		public override string resumeGame()
		{
			
					return "回到游戏";
		}
		
		public override string toMainMenu()
		{
			
					return "在主菜单";
		}
		
		public override string difficultyLevel()
		{
			
					return "难易程度";
		}
		
		public override string helpCaption()
		{
			
					return "关于游戏";
		}
		
		public override string helpText()
		{
			
					// Three constants joined into one string. The \r\n\r\n at the end of the
					// second part puts a blank line between the rules paragraph and the closing
					// paragraph.
					return "创建管道的封闭系统将其删除。 安排管道， 使他们的最后一场比赛的颜色。 越封闭的系统， 所述多个点中给出。 "+
					"随着越来越多的配管的增加而变化的复杂性， 以及由它们的去除给出的各点。 打开高层次的复杂性和音乐曲目。 双击打开管顺时针方向。\r\n\r\n"+
					"如果你发现在游戏中或翻译错误， 请让我知道。 如果您喜欢这个游戏， 不要忘了在应用商店评分 :-)。";
		}
		
		
		public override string shareWithFriends()
		{
			
					return "和朋友分享";
		}
		
		public override string forSocialNetworkPublication()
		{
			
					return "在社交网络出版";
		}
		
		public override string fullGameTitle()
		{
			
					return "色管由Saturo";
		}
		
		public override string gameShortDescription()
		{
					// The counts are written literally into the text, so they do not follow the
					// length of musicVideoNames or the number of cases in musicTrackName; keep
					// them in step by hand.
					return "音乐拼图。 49平，17音乐曲目，147音乐视频！";
		}
		
		public override string gameMinimalDescription()
		{
					return "音乐益智，147音乐视频！";
		}
		
		public override string failedToLoginToFacebook()
		{
			return "未能登录Facebook的";
		}
		
		public override string facebookShareError()
		{
					return "Facebook的发布错误";
		}
		
		public override string facebookShareCancelled()
		{
					return "Facebook的出版物已取消";
		}
		
		public override string facebookShareSuccess()
		{
					return "Facebook的成功发布";
		}
		
		public override string failedToRequestTwitterToken()
		{
					return "无法要求Twitter的令牌";
		}
		
		public override string failedToAccessTwitterToken()
		{
					return "无法访问Twitter令牌";
		}
		
		public override string tweetSuccessfullyPosted()
		{
					return "鸣叫成功发布";
		}
		
		public override string failedToPostTweet()
		{
					return "无法发布的鸣叫";
		}
		
		public override string inputTwitterPIN()
		{
					return "输入PIN的Twitter";
		}
		
		public override string submit()
		{
					return "提交";
		}
		
		public override string cancel()
		{
					return "取消";
		}
		
		public override string levelCompleted()
		{
					// {0} is a composite-format placeholder, so the caller is expected to pass
					// this text to string.Format; for example, string.Format(text, 5) yields
					// "关卡5已完成". Removing or renumbering the placeholder would drop the level
					// number or make string.Format throw a FormatException.
					return "关卡{0}已完成";
		}
		
		public override string availableMusicVideos()
		{
					return "可用音乐视频";
		}
		
		public override string rateGame()
		{
					return "评估";
		}
		
		public override string continueGame()
		{
					return "继续";
		}
		
		public override string advertisementProblem()
		{
					return "与广告问题";
		}
		
		
		public override string networkError()
		{
					// The string ends with three \r\n pairs, so the displayed message carries
					// trailing blank lines after the reconnect advice.
					return "而连接到广告帐户发现网络问题。" +
					               " 尝试重新连接并单击 “更新”。\r\n\r\n\r\n";
		}
		
		public override string possibleAccountError()
		{
					// Four constants joined in order; each piece ends with a space or a line break
					// so the sentences do not run together.
					return "而连接到广告帐户中有些问题已经发生。" +
					               " 如遇网络问题， 尝试恢复连接， 然后按 “刷新”" +
					               " 按钮。 也有可能， 要么帐户不再有效或者游戏广告系统已经过时，"+
					               " 不再受支持， 你需要检查的游戏更新。\r\n";
		}
		
		public override string gameAndProfileSavedLocally()
		{
					return "你的游戏， 资料已被保存在此设备上。";
		}
		
		public override string videoAdvertisement()
		{
					return "视频广告";
		}
		
		public override string reward()
		{
					return "奖励";
		}
		
		public override string areYouReadyToWatchVideoAdvertisement()
		{
					return "你准备好观看视频广告？";
		}
		
		public override string gameOver()
		{
					return "游戏结束";
		}
		
		public override string finalLevel()
		{
					return "最终的复杂性";
		}
		
		public override string finalScore()
		{
					return "最终比分";
		}
		
		public override string repeatGame()
		{
					return "重复博弈";
		}
		
		/// <summary>
		/// Returns the text for a positive answer, paired with no below; the two are separate
		/// overrides so each language can choose its own wording for the dialog buttons.
		/// </summary>
		public override string yes()
		{
					return "我是";
		}
		
		public override string no()
		{
					return "没有";
		}
		
		public override string bonusToMusicUnlockForWatchingSponsorVideo()
		{
					return "你被授予奖励分数解锁音乐看视频赞助商";
		}
		
		public override string forWatchingSponsorVideo()
		{
					return "观看视频赞助商";
		}
		
	
		
		public override string forAdvertisementWatching()
		{
					return "为观看广告";
		}
		
		public override string bonus()
		{
					return "奖金";
		}

	public override string loading()
	{
		return "载入中";
	}
	public override string contentWarning()
	{
		return "内容警告：性暗示";
	}




	public override string buy()
	{
		return "购买";
	}

	public override string tapjoyDelayNote()
	{
		return "Tapjoy credits 一些延迟后可能到达。";
	}

	public override string purchaseError()
	{
		return "购买错误";
	}

	public override string insufficientFunds()
	{
		return "不充足的资金";
	}


/// <summary>
/// Holds the video titles in order, and the position in the array is the index that videoName
/// receives, so inserting or removing an entry shifts the title of every later index. The array is
/// static and shared by all instances, and its contents are fixed when the type is initialized.
/// </summary>
private static string[] musicVideoNames = new string[] {
 "Lisa Miskovsky - Coming On Strong",
 "Janar Dugalova - 我看到他们的踪迹",
 "Bravve - 突发的热情",
 "薛之謙 醜八怪 (曲: 李荣浩)",
 "Edward Maya Feat. Andrea & Costi - 环球爱",
 "Yin Yang - Just don't go away 只是不要走开",
 "Katrine Lukins - Live tonight 今晚直播",
 "Giada - Soon enough 很快就好了",
 "Biting Elbows - The Stampede & Bad MotherFucker",
 "Al.Hy - 所有只在世界",
 "Gaytana - 化学",
 "Gamper & Dadoni feat. Cozy - 远离家乡",
 "YorGa feat. Brighi - 每一滴",
 "Ilona - Time is very fragile 时间是很脆弱的",
 "李祥祥Sean Lee [那又怎樣] 官方",
 "Kyle Richardson - 镇痛",
 "Filous feat. James Hersey - 我如何努力尝试",
 "Alyona Vinnitskaya - 你做了什么给我",
 "Gusgus - 再次",
 "Annsofi - 我和你在一起",
 "Markus Riva feat. Arthur Dennys - 太美了",
 "Sarah Brightman - 天使",
 "Noangels - 揭开我",
 "Severina & Učiteljice - Generale",
 "DJ Ella - 闪耀像一个超级巨星",
 "Lavika & Kishe - 雨滴",
 "Slo - Shut Out Of Paradise 从天堂被驱逐",
 "阿蘭【千古】（電視劇『花千骨』主题曲）官方完整版 MV ",
 "Zlata feat. Soundstage - 你和我",
 "XXANAXX - 花园",
 "Lillix - 更换女孩",
 "Edurne - I am what I am 我就是我",
 "Safari - Trying to sleep 想睡觉",
 "Vesna Pisarovic & Giuliano - 运行离我而去",
 "Lashyn - 估计",
 "A.R.M.I.A - I am different 我不同",
 "KUOKO クオコ - Birds on the fire escape 在火灾逃生鸟",
 "IKA - Choose 选择",
 "ARID - 残破的舞者",
 "Sera Panico - 女演员",
 "Varvara - 关于建立更紧密",
 "Aggeliki Iliadi - 我的投诉",
 "Sevara feat. Vyacheslav Butusov - Letters 快报",
 "周瑋賢 Jacky【夢的心跳】官方完整版 MV",
 "Montana - 俱乐部",
 "Madara Grēgere and Roberts Pētersons - 圆盘传送带",
 "Radio Killer - 头戴耳机",
 "Artur Pirojkov and Vera Brejneva - 月球",
 "Erato - 现在去",
 "GARNiDELiA - 骄傲",
 "Nikita (band) - 吸入",
 "Sanaipei - King Of Love 王爱",
 "Stuck In The Sound - 我们开始吧",
 "Dj Nejtrino feat Nikita Malinin & El Ray - 我爱你",
 "Lofelive - 我们还年轻",
 "Chimène Badi - Who speaks of them 谁他们说话",
 "The Maneken - 安全连接",
 "Natasha Laska - 我不玩了",
 "Jónsi - Go Do 去做",
 "Karl X Johan - 烈焰",
 "Yaroslava - The sky in hands 在手天空",
 "Wagakki Band - Tengaku",
 "Nothing But Thieves - Graveyard Whistling 墓地呼啸",
 "Hot chocolate - 墙壁",
 "Basshunter ft. Aylar Lie - 北极光",
 "Girls' Generation 少女时代 - 少女时代",
 "DJ Imanotik - 白色粉末 (Go Go Dance / Vika Konvisar)",
 "Margarita Smelyanskaya (Ri) - Maya of the stone jungle 石丛林的玛雅",
 "Lucky Soul - White Russian Doll 白俄娃娃",
 "Julie Zenatti - Where I come from 我从哪里来",
 "The Wombats - Tokyo (Vampires & Wolves)",
 "Nikita (singer) - 舞蹈在黑暗中",
 "Blonde - Higher Ground (feat. Charli Taft) 更高",
 "Lidia Fusaro - Bianca",
 "Fenech-Soler - Demons 恶魔",
 "Desislava - 感到",
 "Sound Hackers feat. Chee-Lee - 我会记住的",
 "Happy Camper feat. Bouke Zoete - 出生时面带困惑的心灵",
 "Uffie - 难",
 "Elmira Kalimullina - 佛",
 "Kitten - 唐人街",
 "Bag Raiders - 阳光",
 "Karim - 永世",
 "Jenny Jonas ft. Elgit Doda - In heart 在心脏",
 "Penguin Prison - 不要惹我的钱",
 "Friendly Fires - Hurting 引起疼痛",
 "Phenomenal Handclap Band - The Right One 正确的",
 "Punks Jump Up feat Dave 1 - Mr Overtime 加班先生",
 "Karol Ka - Selfie Colado",
 "Mr Little Jeans - Runaway 逃跑",
 "Noa feat. 0TU1 - Fake Love 假爱",
 "Jinja Safari - 沉没的房子",
 "Eight and a Half - Go Ego",
 "The Shins - 该步枪的螺旋",
 "Modeselektor with Thom Yorke - This 这项",
 "School of Seven Bells - Lafaye",
 "Babí Hainni - Hora H",
 "Miami Horror - 有时",
 "Half Moon Run - 打电话给我，下午",
 "The Temper Trap - 神迹",
 "Gabriella Cilmi - 对称",
 "Chew Lips - 台风",
 "AL.dance school 舞蹈学校",
 "NONONO - 饥渴的眼睛",
 "Chasing Grace - 信任的",
 "Mt. Wolf - Hypolight 微光",
 "Electric Guest - This Head I Hold 这头我保持",
 "Kirty - Run River Run 润川润",
 "The Sound Of Arrows - Nova",
 "Funeral Suits - 我们只能攻击我们自己",
 "Dillon Francis (ft. T.E.E.D.) - 没有你",
 "We Have Band - Someone 谁",
 "Janna Friske - I was dreaming about you 我梦到你",
 "Florrie - Wanna Control Myself 想控制自己",
 "Alpines - No Other Lover 没有其他情人",
 "Kasper Bjørke (feat. Tobias Buch) - Rush 拉什",
 "Ellie - Can't Love U More 不能更爱你",
 "Emma Louise - Mirrors 镜子",
 "Say Lou Lou - Everything We Touch 一切我们接触",
 "Michael Gray - Borderline 边缘",
 "Blood Orange - 你不够好",
 "CHVRCHES - Under The Tide 在潮",
 "Hiromi - Tequila sunrise 龙舌兰日出",
 "Fitz & The Tantrums - Fools Gold 愚人金",
 "Crystal Lake & Mirami - Holiday 假日",
 "Gabrielle - More 更多",
 "Brooke Fraser - Kings & Queens 国王和皇后",
 "Aura Dione - 东西从一无所有",
 "Nyusha - 海啸",
 "George FitzGerald (Feat. Boxed In) - 全圆",
 "Wanessa Camargo - Hair & Soul 头发和灵魂",
 "Andrea & Costi - 负心",
 "Ashley Roberts - 昨",
 "Brice Conrad - 永存",
 "Jessica Sutta - 糖果",
 "ChinKong feat. Karina Koks - High up 高向上",
 "Tania BerQ - What they say 他们怎么说",
 "Thomas Azier - Angelene",
 "Time and Glass - 命名 505",
 "Chet Faker - Gold 金的",
 "Iskui Abalyan - Geometry of Love 爱的几何",
 "何維健 Derrick Hoh - 當我知道你們相愛 Story Version",
 "Blonde - Higher ground 地势较高的地方 (feat Charli Taft.)",
 "Jahkarta - Never seen the sun 从未见过阳光 (feat Jacob Luttrell)",
 "RUFUS - You Were Right 你是对的",
 "Bukatara - Look 看",
 "Damian Nenow - Paths of Hate 恨的路径" };




/// <summary>
/// Both videoGalleryMainMenu and videoGalleryPauseMenu return this text, so editing it changes the
/// label in both menus at once.
/// </summary>
public override string videoGallery()
{
	return "视频库";

}


public override string musicVideoUnlocked()
{
	return "音乐录像解锁";
}


/// <summary>
/// Reads the array directly with no bounds check: an index below zero or at or past
/// musicVideoNames.Length throws IndexOutOfRangeException, whereas musicTrackName returns an empty
/// string for unknown input.
/// </summary>
public override string videoName(int i)
{
	return musicVideoNames[i];
}

/// <summary>
/// Delegates to videoGallery so the main menu reuses the gallery label; to give this menu its own
/// text, return a literal here instead.
/// </summary>
public override string videoGalleryMainMenu()
{
	return videoGallery ();
}

/// <summary>
/// Also delegates to videoGallery, so the pause menu and the main menu show the same label unless
/// one of the two is given its own literal.
/// </summary>
public override string videoGalleryPauseMenu()
{
	return videoGallery ();
}

}
