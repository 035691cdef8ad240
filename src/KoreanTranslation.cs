/// <summary>
/// Supplies Korean text for the game's interface by overriding ITranslation members, most of them
/// methods that return a fixed string literal. The class keeps no per-instance state, so the shared
/// static translation object and any new instance return identical text. musicTrackName turns a
/// track index into a title through a switch, while videoName reads a position in the static
/// musicVideoNames array. A few strings carry formatting that callers depend on: a {0} placeholder,
/// leading or trailing spaces and punctuation for joining with other text, and embedded line
/// breaks. The two video gallery menu methods reuse videoGallery instead of holding their own
/// literal.
/// </summary>
public class KoreanTranslation: ITranslation
{ // Korean (ko-KR)
	/// <summary>
	/// Empty because every field is static; constructing another instance adds nothing beyond the
	/// shared one.
	/// </summary>
	public KoreanTranslation() {}
	
	/// <summary>
	/// Built by the static field initializer the first time the class is used. The constructor
	/// stays public, so this is a shared default rather than the only possible instance.
	/// </summary>
	public static KoreanTranslation translation = new KoreanTranslation();
	
	/// <summary>
	/// Holds 147 titles, reached only through videoName, so valid indices run from 0 to 146 and a
	/// title's index is its position in the list. Inserting or removing an entry shifts every index
	/// after it. The count of 147 is also written out in gameShortDescription and
	/// gameMinimalDescription, so those texts have to change along with the list. Entries mix the
	/// original Latin-script title with a Korean rendering, and some are the title alone.
	/// </summary>
	static string[] musicVideoNames = new string[] {
	"Lisa Miskovsky - Coming On Strong",
	"Janar Dugalova - I see their tracks 나는 그들의 흔적을 볼 수",
	"Bravve - Sudden Addiction 갑자기 열정",
	"Xue Zhi Qian - Ugly 추한 (song: Lirong Hao)",
	"Edward Maya Feat. Andrea & Costi - Universal Love 보편적 인 사랑",
	"Yin Yang - Just don't go away 그냥 사라지지 않는다",
	"Katrine Lukins - Live tonight 라이브 오늘 밤",
	"Giada - Soon enough 곧 충분히",
	"Biting Elbows - The Stampede & Bad MotherFucker",
	"Al.Hy - All Only In The World 모든 만 세계에서",
	"Gaytana - Chemistry 화학",
	"Gamper & Dadoni feat. Cozy - Far From Home 멀리 가정에서",
	"YorGa feat. Brighi - Every drop 모든 드롭",
	"Ilona - Time is very fragile 시간은 매우 취약",
	"Li Xiangxiang Sean Lee - So what 그래서",
	"Kyle Richardson - Painkiller 진통제",
	"Filous feat. James Hersey - How Hard I Try 얼마나 열심히 나는 시도",
	"Alyona Vinnitskaya - What have you done to me 당신이 나에게했던",
	"Gusgus - Over 다시",
	"Annsofi - I´m With You 당신과 함께 미안",
	"Markus Riva feat. Arthur Dennys - Too beautiful 너무 아름다운",
	"Sarah Brightman - Angel 천사",
	"Noangels - Unravel me 저를 해명",
	"Severina & Učiteljice - Generale",
	"DJ Ella - Shine Like A Superstar 슈퍼 스타처럼 빛나는",
	"Lavika & Kishe - Raindrops 빗방울",
	"Slo - Shut Out Of Paradise 낙원으로 인정하지",
	"Alan - One thousand bones 한 천 뼈",
	"Zlata feat. Soundstage - You and me 너와 나",
	"XXANAXX - Garden 정원",
	"Lillix - Back up girl 교체 소녀",
	"Edurne - I am what I am 난 나야",
	"Safari - Trying to sleep 잠을 시도",
	"Vesna Pisarovic & Giuliano - Run away from me 내게서 실행",
	"Lashyn - Estimates 견적",
	"A.R.M.I.A - I am different 나는 다른 생각",
	"KUOKO クオコ - Birds on the fire escape 화재 탈출에 새",
	"IKA - Choose 고르다",
	"ARID - Broken Dancer 깨진 댄서",
	"Sera Panico - Actress 여배우",
	"Varvara - Closer 가까이",
	"Aggeliki Iliadi - My complaints 내 불만",
	"Sevara feat. Vyacheslav Butusov - Letters 편지",
	"Zhou Weixian Jacky - Heart 심장",
	"Montana - Club 클럽",
	"Madara Grēgere and Roberts Pētersons - Carousel 회전 목마",
	"Radio Killer - Headphones 헤드폰",
	"Artur Pirojkov and Vera Brejneva - Luna",
	"Erato - Now Go 지금 이동",
	"GARNiDELiA - Pride 자존심",
	"Nikita (band) - Inhale 흡입",
	"Sanaipei - King Of Love 사랑의 왕",
	"Stuck In The Sound - Let's Go 지나간",
	"Dj Nejtrino feat Nikita Malinin & El Ray - I love you",
	"Lofelive - We are young 우린 젊어",
	"Chimène Badi - Who speaks of them 누가 그들을 말한다",
	"The Maneken - Safe Connection 안전한 연결",
	"Natasha Laska - I don't play 나는 재생되지 않습니다",
	"Jónsi - Go Do 가기할",
	"Karl X Johan - Flames 불꽃",
	"Yaroslava - The sky in hands 손에 하늘",
	"Wagakki Band - Tengaku",
	"Nothing But Thieves - Graveyard Whistling 묘지 휘파람",
	"Hot chocolate - Walls 벽",
	"Basshunter ft. Aylar Lie - Northern Light 북부 빛",
	"Girls' Generation 소녀시대 少女時代 - 少女時代",
	"DJ Imanotik - White powder 백색 분말 (Go Go Dance / Vika Konvisar)",
	"Margarita Smelyanskaya (Ri) - Maya of the stone jungle 돌 정글의 마야",
	"Lucky Soul - White Russian Doll 화이트 러시아 인형",
	"Julie Zenatti - Where I come from 나는 어디에서 온",
	"The Wombats - Tokyo (Vampires & Wolves)",
	"Nikita (singer) - Dancing in the dark 어둠 속에서 춤을",
	"Blonde - Higher Ground (feat. Charli Taft) 더 높은",
	"Lidia Fusaro - Bianca",
	"Fenech-Soler - Demons 악마",
	"Desislava - Feel 느낌",
	"Sound Hackers feat. Chee-Lee - I will remember 나는 기억합니다",
	"Happy Camper feat. Bouke Zoete - Born With A Bothered Mind 귀찮게 마음으로 탄생",
	"Uffie - Difficult 어려운",
	"Elmira Kalimullina - Buddha 부처",
	"Kitten - Chinatown 차이나 타운",
	"Bag Raiders - Sunlight 햇빛",
	"Karim - Forever 영원히",
	"Jenny Jonas ft. Elgit Doda - In heart 심장에서",
	"Penguin Prison - Don't Fuck With My Money 내 돈하지 엉망 수행",
	"Friendly Fires - Hurting 고통",
	"Phenomenal Handclap Band - The Right One 오른쪽에 하나",
	"Punks Jump Up feat Dave 1 - Mr Overtime 미스터 초과",
	"Karol Ka - Selfie Colado",
	"Mr Little Jeans - Runaway 도망자",
	"Noa feat. 0TU1 - Fake Love 가짜 사랑",
	"Jinja Safari - Sunken House 침몰 하우스",
	"Eight and a Half - Go Ego",
	"The Shins - The Rifle's Spiral 소총의 나선형",
	"Modeselektor with Thom Yorke - This 이",
	"School of Seven Bells - Lafaye",
	"Babí Hainni - Hora H",
	"Miami Horror - Sometimes 때때로",
	"Half Moon Run - Call Me in the Afternoon 오후에 모든 나",
	"The Temper Trap - Miracle 기적",
	"Gabriella Cilmi - Symmetry 대칭",
	"Chew Lips - Hurricane 허리케인",
	"AL.dance 학교",
	"NONONO - Hungry Eyes 배고픈 눈",
	"Chasing Grace - Trust 믿음",
	"Mt. Wolf - Hypolight 낮은 조명",
	"Electric Guest - This Head I Hold 나는이 머리를 잡아",
	"Kirty - Run River Run 실행 강",
	"The Sound Of Arrows - Nova",
	"Funeral Suits - We Only Attack Ourselves 우리는 우리 자신을 공격",
	"Dillon Francis (ft. T.E.E.D.) - Without You 당신없이",
	"We Have Band - Someone 어떤 사람",
	"Janna Friske - 나는 당신에 대해 꿈을 꾸고 있었다",
	"Florrie - Wanna Control Myself 나는 나 자신을 제어 싶어",
	"Alpines - No Other Lover 다른 연인 없습니다",
	"Kasper Bjørke (feat. Tobias Buch) - Rush 돌진",
	"Ellie - Can\'t Love U More 더 당신을 사랑 할 수 없습니다",
	"Emma Louise - Mirrors 거울",
	"Say Lou Lou - Everything We Touch 우리는 터치 다",
	"Michael Gray - Borderline 경계선",
	"Blood Orange - You\'re Not Good Enough 당신은 충분하지있어",
	"CHVRCHES - Under The Tide 유입에서",
	"Hiromi - Tequila sunrise 킬 라 선 라이즈",
	"Fitz & The Tantrums - Fools Gold 바보 골드",
	"Crystal Lake & Mirami - Holiday 휴일",
	"Gabrielle - More 더",
	"Brooke Fraser - Kings & Queens 왕과 왕비",
	"Aura Dione - Something From Nothing 아무것도에서 무엇인가",
	"Nyusha - Tsunami 쓰나미",
	"George FitzGerald (Feat. Boxed In) - Full Circle 전체 서클",
	"Wanessa Camargo - Hair & Soul 머리와 영혼",
	"Andrea & Costi - Ungrateful 은혜를 모르는",
	"Ashley Roberts - Yesterday 어제",
	"Brice Conrad - Eternal 영원한",
	"Jessica Sutta - Candy 사탕",
	"ChinKong feat. Karina Koks - High up 높은",
	"Tania BerQ - What they say 그들이 말",
	"Thomas Azier - Angelene",
	"Time and Glass - Name 505 이름 505",
	"Chet Faker - Gold 금",
	"Iskui Abalyan - Geometry of Love 사랑의 기하학",
	"Derrick Hoh - 당신이 (스토리 버전)을 사랑한다는 것을 알게되면",
	"Blonde - Higher Ground (feat. Charli Taft)",
	"Jahkarta - Never seen the sun (feat. Jacob Luttrell)",
	"RUFUS - You were right 당신은 옳았다",
	"Bukatara - Look 봐",
	"Damian Nenow - Paths of Hate 증오의 경로"
	
	};
	
	// menu
	public override string englishLanguageName() { return "Korean"; }
	/// <summary>
	/// englishLanguageName above names the same language in English; this one gives it in Korean
	/// script.
	/// </summary>
	public override string nativeLanguageName() { return "한국의"; }
	public override string loginToCloud() { return "클라우드에 로그인"; }
	public override string skipLogin() { return "로그인 건너 뛰기"; } 
	/// <summary>
	/// Help text for the cloud login choice; skipLoginHelp below is its counterpart for playing
	/// with local data only.
	/// </summary>
	public override string loginToCloudHelp() { return "이것은 구글 서비스의 로컬 데이터를 복제 장치 수에 재생, 쉽게 제거하고 진행 및 가상 돈을 잃어버린없이 게임을 다시 설치 할 수 있습니다. 더 큰 진전이 선택과 게임의 데이터를 시작합니다. 공식적 위의 안드로이드 4.0 지원."; }
	/// <summary>
	/// Ends with a carriage return and line feed, so the text carries a trailing line break
	/// wherever it is displayed or joined.
	/// </summary>
	public override string skipLoginHelp() { return "로컬 데이터를 사용합니다. 게임 진행 및 가상 돈은 게임 제거에 손실됩니다. 어떤 이유로 당신이 서비스를 Google+에 로그인 할 수없는 경우 사용합니다.\r\n"; }

	/// <summary>
	/// Starts with the possessive particle, so the text reads as attached to a preceding word
	/// rather than as a standalone heading.
	/// </summary>
	public override string synchronization() { return "의 동기화"; }
	/// <summary>
	/// Cloud synchronization status messages follow down to errorSavingProfileAndSaveGameToCloud;
	/// each ends with a period so it reads as a full sentence on its own.
	/// </summary>
	public override string connectingToCloud() { return "클라우드에 연결."; }
	public override string cloudProfileNotFound() { return "클라우드 프로필을 찾을 수 없습니다."; }
	public override string savingProfileAndGameToTheCloud() { return "클라우드에 프로파일과 게임 저장."; }
	public override string failedToLoadCloudProfile() { return "구름 프로파일을로드하지 못했습니다."; }
	public override string failedToLoadCloudSaveGame() { return "클라우드 게임을로드하지 못했습니다."; }
	public override string checkingCloudProfile() { return "구름 프로필을 확인하고 있습니다."; }
	public override string applyingCloudProfile() { return "구름 프로파일을 사용."; }
	public override string localAndCloudProfileHaveEqualTimeStamp() { return "로컬 및 클라우드 프로파일은 동일한 타임 스탬프를 가지고있다."; }
	public override string loadingCloudSaveGame() { return "클라우드 게임을로드."; }
	public override string youShouldUpdateTheProgram() { return "당신은 프로그램을 업데이트해야합니다."; }
	/// <summary>
	/// Ends with the same sentence that youShouldUpdateTheProgram returns, as does the save game
	/// message below; keep the wording of all three consistent when editing.
	/// </summary>
	public override string cloudProfileHasNewerVersion() { return "클라우드 프로필은 새 버전이 있습니다. 이 프로그램은이 버전을 지원하지 않습니다. 당신은 프로그램을 업데이트해야합니다."; }
	public override string cloudSaveGameHasNewerVersion() { return "클라우드 게임은 새로운 버전이 있습니다. 이 프로그램은이 버전을 지원하지 않습니다. 당신은 프로그램을 업데이트해야합니다."; }
	public override string cloudProfileCorruptedOverwriting() { return "클라우드 프로필이 손상되었습니다. 구름 프로필을 덮어 씁니다."; }
	public override string cloudSaveGameCorruptedOverwriting() { return "클라우드 게임은 손상되었습니다. 클라우드 게임을 덮어 씁니다."; }
	public override string savingLocalDataToCloud() { return "프로그램은 클라우드에 데이터를 저장한다."; }
	public override string errorDuringCloudDataLoading() { return "클라우드 데이터 로딩 중 오류가 발생했습니다."; }
	public override string errorDuringCloudDataSaving() { return "클라우드 데이터 저장 중 오류가 발생했습니다."; }
	public override string synchronizationSuccessful() { return "동기화가 성공적으로 완료되었습니다."; }
	public override string profileAndSaveGameSavedToCloud() { return "프로필과 게임은 클라우드에 저장됩니다."; }
	public override string errorSavingProfileAndSaveGameToCloud() { return "클라우드에 프로파일과 게임을 작성 오류."; }
	public override string saveGameProgressToCloudByRedButton() { return "빨간색 버튼으로 클라우드 게임 진행을 저장합니다."; }
	/// <summary>
	/// The escaped double quotes place literal quotation marks around the upload indicator's label
	/// inside the sentence.
	/// </summary>
	public override string dontDeactivateProgramDuringCloudUpload() { return "당신이 점멸 표시되면 프로그램을 비활성화하지 않는 한 다음 이미지를 \"클라우드에 업로드\". 이 데이터 업로드를 중단 할 수 있으며, 나중에 데이터를 다시 업로드해야합니다."; }
	public override string failedToSaveDataToCloudCaption() { return "클라우드에 데이터를 저장하지 못했습니다."; }
	/// <summary>
	/// The dialog text explains both a retry and an ignore choice, whose button labels are the
	/// retry and ignore strings just below.
	/// </summary>
	public override string failedToSaveDataToCloudText() { return "클라우드에 데이터를 저장하지 못했습니다. 당신은 데이터를 저장하기 위해 재 시도 할 수 있습니다. 당신은 실패를 무시하고이 장치에 데이터를 보존 할 수 있습니다. 그러나, 미래의 데이터 충돌을 피하기 위해 가능한 한 빨리이 장치로부터 갱신 된 데이터를 제출하는 것을 추천합니다."; }
	public override string retry() { return "반복"; }
	public override string ignore() { return "무시"; }

	public override string colorTubes() { return "컬러 튜브"; }
	public override string bestScore() { return "최고 점수"; }
	public override string newGame() { return "새로운 게임"; }
	public override string continueSavedGame() { return "저장된 게임을 계속"; }
	public override string advertising() { return "광고하는"; }
	public override string options() { return "설정"; }
	public override string deleteSaveGameCaption() { return "저장된 게임을 삭제 하시겠습니까?"; }
	/// <summary>
	/// The trailing space separates this label from whatever follows it, such as a version number,
	/// when the two are concatenated.
	/// </summary>
	public override string version() { return "버전 "; }
	/// <summary>
	/// The leading space works the same way, so the label can follow a number directly.
	/// </summary>
	public override string levels() { return " 레벨"; }
	public override string forGameRating() { return "게임의 평가"; }
	public override string deleteSaveGameText() { return "저장된 게임이있다. 새 게임을 시작하려는 경우, 저장된 게임이 삭제됩니다. 당신은 저장된 게임을 삭제 하시겠습니까?"; }

	// purchases menu
	public override string purchases() { return "구매"; }
	public override string removeInGameVideoAds() { return "게임 동영상 광고를 제거"; }
	public override string removeInGameStaticAds() { return "게임 정적 광고를 제거"; }
	public override string removeBanner() { return "배너 제거"; }
	public override string removeMenuBanner() { return "메뉴 배너를 제거"; }
	public override string removeIngameBanner() { return "제거 게임 배너"; }
	public override string netUnbind() { return "네 가지 기능을 제거하면 인터넷에서 게임을 바인딩 해제. 광고는, 그러나, 메인 메뉴에서 볼 수 있습니다."; }

	public override string unlockNextStage() { return "다음 단계의 잠금을 해제"; } 
	public override string unlockAllLevelsAndGallery() { return "모든 수준과 갤러리의 잠금을 해제"; } 
	/// <summary>
	/// The point amount is literal text, not a format placeholder, so the message changes only when
	/// this string is edited.
	/// </summary>
	public override string addPointsToMusicUnlock() { return "음악의 잠금을 해제하려면 1000000 점을 추가"; } 
	public override string pointsLeftForFullMusicUnlock() { return "포인트는 전체 음악의 잠금을 해제 떠났다."; } 
	public override string musicIsFullyUnlocked() { return "음악은 완전히 잠금이 해제됩니다."; } 
	/// <summary>
	/// Starts with a period and a space, so it reads correctly only when appended directly after
	/// another sentence.
	/// </summary>
	public override string areYouSure() { return ". 확실 해요?"; } 
	public override string shuffle() { return "셔플"; } 

	public override string unlocked() { return "열린"; } 
	/// <summary>
	/// Maps indices 0 through 16 to 17 track titles. Any other value, negative or too large, falls
	/// to default and returns string.Empty instead of throwing; for example, musicTrackName(17)
	/// yields an empty string, while musicTrackName(16) yields the last title.
	/// </summary>
	public override string musicTrackName(int trackIndex) { switch(trackIndex)
	{
	case 0: return "바람";
	case 1: return "미로";
	case 2: return "연구원";
	case 3: return "해풍";
	case 4: return "구름 위";
	case 5: return "태양의";
	case 6: return "비오는 멜로디";
	case 7: return "대초원";
	case 8: return "겨울 저녁";
	case 9: return "비행";
	case 10: return "마지막 기차";
	case 11: return "밤 홍콩";
	case 12: return "별이 빛나는 하늘";
	case 13: return "지붕에 고양이";
	case 14: return "봄 차가워 요";
	case 15: return "바다의 분노";
	case 16: return "도시의 개밋둑";
	default: return string.Empty;
	}} 

	// game

	public override string gallery() { return "갤러리"; } 
	/// <summary>
	/// Returns the same word as difficultyLevel below, so both labels always show identical text.
	/// </summary>
	public override string levelLetter() { return "복잡성"; } 
	public override string tubes() { return "파이프"; }
	public override string score() { return "점수"; }
	public override string turn() { return "회전"; }
	public override string newBestTurn() { return "새로운 최고의 이동"; }
	public override string gameSaved() { return "게임 저장"; }
	public override string resumeGame() { return "위로 게임"; }
	public override string toMainMenu() { return "메인 메뉴에서"; }
	public override string difficultyLevel() { return "복잡성"; }
	public override string helpCaption() { return "게임에 대한"; }
	/// <summary>
	/// The embedded "\r\n\r\n" inserts a blank line between the gameplay rules and the closing
	/// request for feedback and ratings.
	/// </summary>
	public override string helpText() { return "그들을 제거하는 파이프의 폐쇄 시스템을 생성합니다. 파이프 정렬 마지막 경기의 색상 있도록. 폐쇄 시스템은 더 많은, 더 많은 포인트가 부여된다. 파이프 증가 변동의 복잡성이 증가뿐만 아니라 그들의 제거에 의해 주어진 포인트. 복잡성과 음악 트랙의 높은 수준을 엽니 다. 더블 클릭하면 튜브를 시계 방향으로 변합니다.\r\n\r\n당신이 게임 또는 번역에 오류를 발견하는 경우 알려 주시기 바랍니다. 이 게임을 좋아한다면, 앱 스토어에서 평가하는 것을 잊지 마세요 :-)."; }
	public override string shareWithFriends() { return "친구와 공유"; }

	// share screenshot messages
	public override string forSocialNetworkPublication() { return "소셜 네트워크 출판"; }
	public override string fullGameTitle() { return "Saturo에서 컬러 튜브"; }
	/// <summary>
	/// Of the three counts quoted here, 17 tracks matches the cases in musicTrackName and 147
	/// videos matches the length of musicVideoNames; the level count does not come from any code in
	/// this class.
	/// </summary>
	public override string gameShortDescription() { return "뮤지컬 퍼즐. 49 레벨, 17 음악 트랙, 147 뮤직 비디오!"; }
	/// <summary>
	/// Repeats the video count from gameShortDescription in a shorter form for tighter space.
	/// </summary>
	public override string gameMinimalDescription() { return "뮤지컬 퍼즐, 147 뮤직 비디오!"; }
	
	// facebook/tweeter messages
	public override string failedToLoginToFacebook() { return "페이스 북에 로그인하지 못했습니다"; }
	public override string facebookShareError() { return "페이스 북 게시 오류"; }
	public override string facebookShareCancelled() { return "페이스 북 게시 취소"; }
	public override string facebookShareSuccess() { return "페이스 북 발행 성공"; }
	public override string failedToRequestTwitterToken() { return "트위터 토큰을 요청하지 못했습니다"; }
	public override string failedToAccessTwitterToken() { return "트위터 토큰에 액세스 할 수 없습니다"; }
	public override string tweetSuccessfullyPosted() { return "성공적으로 게시하기 트윗"; }
	public override string failedToPostTweet() { return "트윗을 게시 할 수 없습니다"; }
	/// <summary>
	/// Prompt for a PIN entry; submit and cancel below supply the labels for its two actions.
	/// </summary>
	public override string inputTwitterPIN() { return "입력 트위터 PIN"; }
	public override string submit() { return "보내"; }
	public override string cancel() { return "취소"; }

	/// <summary>
	/// The {0} composite format placeholder must be filled, for example with string.Format, where
	/// level 5 gives the Korean for "Level 5 completed"; displayed without formatting, the braces
	/// appear literally.
	/// </summary>
	public override string levelCompleted() { return "레벨 {0} 완료"; } 
	public override string availableMusicVideos() { return "사용 가능한 뮤직 비디오"; } 
	public override string rateGame() { return "평가"; }
	public override string continueGame() { return "진행"; }
	public override string advertisementProblem() { return "광고에 문제가"; }
	/// <summary>
	/// The escaped quotes wrap the name of the button the player is told to press.
	/// </summary>
	public override string networkError() { return "광고 계정에 연결되어있는 동안 네트워크 문제를 발견했다. 다시 연결하고 \"업데이트\"를 클릭하십시오."; }
	/// <summary>
	/// Refers to its button with a different word than networkError above, so each message must
	/// match the label actually shown with it.
	/// </summary>
	public override string possibleAccountError() { return "광고 계정에 연결하는 동안 일부 문제가 발생했습니다. 인터넷 문제의 경우, \"새로 고침\"단추를 연결을 복원하려고 키를 누릅니다. 또한 그것은 하나 계정이 더 이상 유효하지 않습니다 또는 게임 광고 시스템 오래된 더 이상 지원되지, 당신은 게임 업데이트를 확인해야 할 가능성이 있습니다."; }
	public override string gameAndProfileSavedLocally() { return "게임 및 프로필이 장치에 저장되었습니다."; }
	public override string videoAdvertisement() { return "비디오 광고"; }
	public override string reward() { return "보상"; }
	/// <summary>
	/// Yes and no below supply the answer labels for this kind of question.
	/// </summary>
	public override string areYouReadyToWatchVideoAdvertisement() { return "당신은 비디오 광고를 볼 준비가 되셨습니까?"; }
	public override string gameOver() { return "게임은 끝났다"; }
	public override string finalLevel() { return "마지막 복잡성"; }
	public override string finalScore() { return "최종 점수"; }
	public override string repeatGame() { return "게임을 반복"; }
	public override string yes() { return "예"; }
	public override string no() { return "아니"; }
	/// <summary>
	/// Spans both the bonus and the music unlock in one sentence, while forWatchingSponsorVideo and
	/// forAdvertisementWatching below are shorter phrases.
	/// </summary>
	public override string bonusToMusicUnlockForWatchingSponsorVideo() { return "보너스는 스폰서 동영상을보고 음악을 잠금 해제"; }
	public override string forWatchingSponsorVideo() { return "스폰서 비디오를 볼"; }
	public override string forAdvertisementWatching() { return "광고 시청"; }
	public override string bonus() { return "보너스"; }

	public override string loading() { return "로드"; } 
	public override string contentWarning() { return "콘텐츠 경고 : 성적 풍자"; } 
	public override string buy() { return "구매"; } 
	public override string tapjoyDelayNote() { return "Tapjoy credits 일부 지연 이후에 도착 할 수 있습니다."; }
	public override string purchaseError() { return "구매 오류"; }
	public override string insufficientFunds() { return "부족한 예산"; }
	
	// video gallery
	public override string videoGallery() { return "비디오 갤러리"; }
	public override string musicVideoUnlocked() { return "뮤직 비디오는 잠금 해제"; }
	/// <summary>
	/// Indexes musicVideoNames directly with no range check, so an index outside 0 to 146 throws
	/// IndexOutOfRangeException, unlike musicTrackName, which returns an empty string.
	/// </summary>
	public override string videoName(int i) { return musicVideoNames[i]; }
	
	/// <summary>
	/// Reuses videoGallery, so the main menu entry changes whenever that label changes.
	/// </summary>
	public override string videoGalleryMainMenu() {
		return videoGallery(); // 비디오 갤러리
	}
	
	/// <summary>
	/// Also reuses videoGallery, keeping the pause menu label identical to the main menu one.
	/// </summary>
	public override string videoGalleryPauseMenu() {
		return videoGallery();
	}
}
