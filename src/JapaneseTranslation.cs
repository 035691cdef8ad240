/// <summary>
/// Supplies every Japanese user-interface string for the game by overriding the text methods of
/// ITranslation; because each member is marked override, ITranslation is a base class with virtual
/// or abstract methods, not an interface. Callers reach the text through the shared static instance
/// and call one method per piece of text. Almost every method returns a fixed literal, so there is
/// no state to manage and no call order to respect. Two methods take an index: musicTrackName maps
/// 0–16 through a switch and falls back to an empty string, while videoName reads the 147-entry
/// title array and throws for any index outside it. Only levelCompleted carries a format
/// placeholder that the caller must fill.
/// </summary>
public class JapaneseTranslation : ITranslation
{
	/// <summary>
	/// A single instance created when the type is first initialized; the class holds no
	/// per-instance data, so code using this field gets the same text as a freshly constructed
	/// object would.
	/// </summary>
	public static JapaneseTranslation translation = new JapaneseTranslation();

	/// <summary>
	/// The English name identifies the language in a form readable to anyone, while
	/// nativeLanguageName gives the name written in the language itself; both are plain literals
	/// with no dependence on device settings.
	/// </summary>
	public override string englishLanguageName() { return "Japanese"; }
  public override string nativeLanguageName() { return "日本人"; }
  public override string loginToCloud() { return "クラウド にログイン"; }
  public override string skipLogin() { return "ログインを スキップ"; }
  /// <summary>
  /// Long help texts are returned whole; any wrapping or truncation to fit the screen is left to
  /// the caller, and the spaces after each Japanese punctuation mark are part of the value.
  /// </summary>
  public override string loginToCloudHelp() { return "これは Google+ のサービスでローカルデータを複製して、 任意の数のデバイスで再生、 簡単に削除し、 進歩と仮想マネーを失うことなく、 ゲームを再インストールすることができます。 大きな進展が選択されていると、 ゲームのデータを開始します。 正式に上記のアンドロイド4.0のためにサポートされています。"; }
  /// <summary>
  /// Ends with two CRLF pairs, so the returned text carries a trailing blank line; code that trims,
  /// compares or appends to it sees those four characters as part of the value.
  /// </summary>
  public override string skipLoginHelp() { return "ローカルデータのみを使用してください。 ゲームの進行状況と仮想マネーゲームの除去を上に失われます。 何らかの理由でサービスを Google+ のためにログインできない場合は、 これを使用します。\r\n\r\n"; }
  public override string synchronization() { return "同期"; }
  /// <summary>
  /// The cloud status messages in this group, down to the save-failure text, all end with the
  /// Japanese full stop, so a caller that adds its own punctuation would double it.
  /// </summary>
  public override string connectingToCloud() { return "クラウドへの接続。"; }
  public override string cloudProfileNotFound() { return "クラウドプロファイルが見つかりません。"; }
  public override string savingProfileAndGameToTheCloud() { return "クラウドにプロファイルとゲームを保存する。"; }
  public override string failedToLoadCloudProfile() { return "雲のプロファイルをロードできませんでした。"; }
  public override string failedToLoadCloudSaveGame() { return "クラウドゲームのロードに失敗しました。"; }
  public override string checkingCloudProfile() { return "クラウドでプロファイルを確認する。"; }
  public override string applyingCloudProfile() { return "雲のプロファイルを適用します。"; }
  public override string localAndCloudProfileHaveEqualTimeStamp() { return "ローカルおよびクラウドプロファイルが同じタイムスタンプを持っている。"; }
  public override string loadingCloudSaveGame() { return "私は雲からゲームをダウンロードする。"; }
  public override string youShouldUpdateTheProgram() { return "あなたは、 プログラムを更新する必要があります。"; }
  public override string cloudProfileHasNewerVersion() { return "クラウドプロファイルは、 新しいバージョンがあり、 このプログラムは、 それをサポートしていません。 あなたは、 プログラムを更新する必要があります。"; }
  public override string cloudSaveGameHasNewerVersion() { return "クラウドゲームは新しいバージョンがあり、 このプログラムは、 それをサポートしていません。 あなたは、 プログラムを更新する必要があります。"; }
  public override string cloudProfileCorruptedOverwriting() { return "クラウドプロファイルが破損しています。 雲のプロファイルを上書きします。"; }
  public override string cloudSaveGameCorruptedOverwriting() { return "クラウドゲームが破損しています。 クラウドゲームを上書きします。"; }
  public override string savingLocalDataToCloud() { return "クラウドにローカルデータを保存する。"; }
  public override string errorDuringCloudDataLoading() { return "クラウドデータローディング中にエラーが発生しました。"; }
  public override string errorDuringCloudDataSaving() { return "クラウドデータ保存中にエラーが発生しました。"; }
  public override string synchronizationSuccessful() { return "同期が正常に完了しました。"; }
  public override string profileAndSaveGameSavedToCloud() { return "プロフィールとゲームがクラウドに保存されます。"; }
  public override string errorSavingProfileAndSaveGameToCloud() { return "クラウドにプロファイルやゲームを書いてエラーが発生しました。"; }
  public override string saveGameProgressToCloudByRedButton() { return "赤いボタンでクラウドにゲームの進行状況を保存します。"; }
  /// <summary>
  /// The Japanese corner brackets quote the indicator's label inside the literal; they are ordinary
  /// characters and need no escaping in a C# string.
  /// </summary>
  public override string dontDeactivateProgramDuringCloudUpload() { return "あなたは 「クラウドへのアップロード」 インジケーターが点滅している表示された場合、 プログラムを非アクティブ化しないでください。 これは、 データのアップロードが中断される場合があり、 あなたは後でデータを再度アップロードする必要があります。"; }
  /// <summary>
  /// The body returned by failedToSaveDataToCloudText opens with this same sentence, so a dialog
  /// that shows both caption and body repeats it.
  /// </summary>
  public override string failedToSaveDataToCloudCaption() { return "クラウドへのデータの保存に失敗しました。"; }
  public override string failedToSaveDataToCloudText() { return "クラウドへのデータの保存に失敗しました。 あなたは、 再試行するか、 無視してもよい。 データは、 このデバイスに残ります。 しかし、 それは可能な限り早くこのデバイスから更新されたデータを提出することをお勧めします。 これは、 将来のデータの競合を回避する必要がある。"; }
  public override string retry() { return "再試行"; }
  public override string ignore() { return "無視する"; }
  public override string colorTubes() { return "カラーチューブ"; }
  public override string bestScore() { return "最高スコア"; }
  public override string newGame() { return "新ゲーム"; }
  public override string continueSavedGame() { return "再開ゲーム"; }
  public override string advertising() { return "広告"; }
  /// <summary>
  /// The square brackets are part of the returned string, so any button or label using this text
  /// displays them as written.
  /// </summary>
  public override string options() { return "[設定]"; }
  /// <summary>
  /// The body returned by deleteSaveGameText ends with a similar confirmation question, so the
  /// prompt reads consistently whether the caption, the body or both are shown.
  /// </summary>
  public override string deleteSaveGameCaption() { return "保存したゲームを削除しますか？"; }
  public override string version() { return "バージョン"; }
  public override string levels() { return "レベル"; }
  public override string forGameRating() { return "ゲームの評価のための"; }
  public override string deleteSaveGameText() { return "保存したゲームがある。 あなたは新しいゲームを開始したい場合は、 保存されたゲームが消去されます。 あなたが保存したゲームを削除してもよろしいていますか？"; }
  public override string purchases() { return "購入の"; }
  public override string removeInGameVideoAds() { return "ゲーム内のビデオ広告を削除します"; }
  public override string removeInGameStaticAds() { return "ゲーム内の静的な広告を削除します"; }
  public override string removeBanner() { return "バナーを削除します"; }
  public override string removeMenuBanner() { return "メニューバナーを削除"; }
  public override string removeIngameBanner() { return "削除し、ゲーム内のバナー"; }
  public override string netUnbind() { return "4つのすべての機能を削除すると、 インターネットからゲームをアンバインドします。 広告は、 しかし、 メインメニューから見ることができます。"; }
  public override string unlockNextStage() { return "次のステージのロックを解除"; }
  public override string unlockAllLevelsAndGallery() { return "すべてのレベルとギャラリーのロックを解除"; }
  /// <summary>
  /// The amount 1000000 is written into the literal rather than taken from a parameter, so changing
  /// the number means editing this string; nothing here formats it from a value.
  /// </summary>
  public override string addPointsToMusicUnlock() { return "音楽ロック解除へ1000000ポイントを追加します"; }
  /// <summary>
  /// Contains no placeholder, so the number of remaining points is not inserted by this method and
  /// has to be shown alongside it.
  /// </summary>
  public override string pointsLeftForFullMusicUnlock() { return "音楽のフルアンロック放置ポイント。"; }
  public override string musicIsFullyUnlocked() { return "音楽は完全にロック解除されています。"; }
  /// <summary>
  /// The leading Japanese full stop is part of the value, so text placed directly in front of it
  /// ends with that mark.
  /// </summary>
  public override string areYouSure() { return "。本気ですか？"; }
  public override string shuffle() { return "シャッフル"; }
  public override string unlocked() { return "オープン"; }
  /// <summary>
  /// Returns the display name for a music track by position; the 17 cases match the 17 tracks
  /// counted in gameShortDescription.
  /// </summary>
  public override string musicTrackName(int trackIndex)
  {
    // Valid indices are 0 through 16; for example 3 gives the fourth name and 16 gives the last
    // one.
    switch (trackIndex)
    {
      case 0: return "ウインズ";
      case 1: return "迷路";
      case 2: return "研究者";
      case 3: return "潮風";
      case 4: return "雲の上";
      case 5: return "ソーラー";
      case 6: return "雨のメロディー";
      case 7: return "サバンナ";
      case 8: return "冬の夜";
      case 9: return "フライト";
      case 10: return "終電";
      case 11: return "ナイト香港";
      case 12: return "星空";
      case 13: return "屋根の上の猫";
      case 14: return "春つらら";
      case 15: return "オーシャン怒り";
      case 16: return "アーバン蟻塚";
      // Any other index, negative or 17 and above, yields an empty string instead of an exception,
      // so an unknown track shows blank text rather than stopping the caller.
      default: return string.Empty;
    }
  }
  public override string gallery() { return "ギャラリー"; }
  /// <summary>
  /// Returns the same word as difficultyLevel, so the two labels stay identical only while both
  /// literals are edited together.
  /// </summary>
  public override string levelLetter() { return "複雑"; }
  public override string tubes() { return "パイプ"; }
  public override string score() { return "スコア"; }
  public override string turn() { return "ターン"; }
  public override string newBestTurn() { return "新しい最高の移動"; }
  public override string gameSaved() { return "ゲームの保存"; }
  /// <summary>
  /// Separate from continueSavedGame and continueGame; each returns its own literal, so changing
  /// one of these labels leaves the others as they are.
  /// </summary>
  public override string resumeGame() { return "ゲームに戻る"; }
  public override string toMainMenu() { return "メインメニュー"; }
  public override string difficultyLevel() { return "複雑"; }
  public override string helpCaption() { return "ゲームについて"; }
  /// <summary>
  /// The CRLF pair in the middle splits the text into two paragraphs, the rules and the closing
  /// request; unlike skipLoginHelp, this string has no trailing line break.
  /// </summary>
  public override string helpText() { return "それらを削除するには、 パイプのクローズドシステムを作成します。 彼らの最後の試合の色になるよう配管を配置します。 より閉鎖システムは、 より多くのポイントが与えられる。 パイプが増加する変動性の複雑化、 ならびにそれらを除去することによって与えられる点である。 複雑さと音楽のトラックの高いレベルを開きます。 ダブルクリックすると、 チューブを時計回りになります。\r\n\r\nあなたがゲームや翻訳の誤りを見つけた場合、 私に知らせてください。 あなたはこのゲームが好きなら、 アプリストアにそれを評価することを忘れないでください :-)。"; }
  public override string shareWithFriends() { return "友人たちと分ける"; }
  public override string forSocialNetworkPublication() { return "ソーシャルネットワークの公開のための"; }
  public override string fullGameTitle() { return "Saturoからカラーチューブ"; }
  /// <summary>
  /// The counts 49, 17 and 147 are fixed in the text; 17 matches the cases in musicTrackName and
  /// 147 matches the entries in musicVideoNames, so adding tracks or videos means editing these
  /// descriptions too.
  /// </summary>
  public override string gameShortDescription() { return "Мミュージカルパズル。 49レベル、17の音楽トラック、147のミュージックビデオ!"; }
  /// <summary>
  /// Repeats the video count of 147 from gameShortDescription, so both strings need the same edit
  /// when the number of entries in musicVideoNames changes.
  /// </summary>
  public override string gameMinimalDescription() { return "ミュージカルパズル、147ミュージックビデオ！"; }
  public override string failedToLoginToFacebook() { return "Facebookのへのログインに失敗しました"; }
  public override string facebookShareError() { return "Facebookの出版エラー"; }
  public override string facebookShareCancelled() { return "Facebookの出版物はキャンセル"; }
  public override string facebookShareSuccess() { return "Facebookの出版の成功"; }
  public override string failedToRequestTwitterToken() { return "Twitterのトークンを要求するために失敗しました"; }
  public override string failedToAccessTwitterToken() { return "Twitterのトークンへのアクセスに失敗しました"; }
  public override string tweetSuccessfullyPosted() { return "正常に発行さえずります"; }
  public override string failedToPostTweet() { return "ツイートを公開するために失敗しました"; }
  public override string inputTwitterPIN() { return "入力TwitterのPIN"; }
  public override string submit() { return "送信します"; }
  public override string cancel() { return "キャンセル"; }
  /// <summary>
  /// Holds the composite format placeholder {0}; the caller must pass the result through
  /// string.Format with the level, for example string.Format(text, 5) gives "レベル5完了", otherwise the
  /// braces appear literally on screen.
  /// </summary>
  public override string levelCompleted() { return "レベル{0}完了"; }
  public override string availableMusicVideos() { return "利用可能なミュージックビデオ"; }
  public override string rateGame() { return "評価します"; }
  public override string continueGame() { return "持続する"; }
  public override string advertisementProblem() { return "広告と課題"; }
  public override string networkError() { return "広告アカウントに接続され、 ネットワークの問題を発見した。 再接続し、 「更新」 をクリックしてください。"; }
  public override string possibleAccountError() { return "広告アカウントへの接続中に何らかの問題が発生しましました。 インターネット問題の場合は、 ボタンを 「更新」 の接続を復元しようと押してください。 また、 それはどちらかのアカウントが有効でなくなったり、 ゲームの広告システムが古いと、 もはやサポートされており、 あなたがゲームの更新をチェックする必要がある可能性があります。"; }
  public override string gameAndProfileSavedLocally() { return "あなたのゲームとプロファイルは、 このデバイスに保存されています。"; }
  public override string videoAdvertisement() { return "ビデオ広告"; }
  public override string reward() { return "褒賞"; }
  public override string areYouReadyToWatchVideoAdvertisement() { return "あなたは、動画広告を見て準備ができていますか？"; }
  public override string gameOver() { return "ゲームオーバー"; }
  public override string finalLevel() { return "最後の複雑さ"; }
  public override string finalScore() { return "最終的なスコア"; }
  public override string repeatGame() { return "ゲームを繰り返します"; }
  public override string yes() { return "はい、そうです"; }
  public override string no() { return "ノー"; }
  public override string bonusToMusicUnlockForWatchingSponsorVideo() { return "ボーナスは、 スポンサービデオを見てのための音楽をロックを解除する"; }
  public override string forWatchingSponsorVideo() { return "スポンサー映像を視聴するための"; }
  public override string forAdvertisementWatching() { return "広告ウォッチング"; }
  public override string bonus() { return "ボーナス"; }
  public override string loading() { return "ロード"; }
  public override string contentWarning() { return "コンテンツの警告：性的なほのめかし"; }
  public override string buy() { return "購入"; }
  public override string tapjoyDelayNote() { return "Tapjoy credits いくつかの遅延の後に到着することがあります。"; }
  public override string purchaseError() { return "購入エラー"; }
  public override string insufficientFunds() { return "残高不足"; }
  public override string videoGallery() { return "ビデオギャラリー"; }
  public override string musicVideoUnlocked() { return "ミュージックビデオのロックを解除"; }

  /// <summary>
  /// Video titles in display order, read by position through videoName; most entries hold the
  /// original title followed by a Japanese rendering in one literal. The array is static, so it is
  /// built once for the type and shared by every instance. Inserting or removing an entry shifts
  /// the index of every later title, and the 147 entries are the count quoted in the game
  /// descriptions.
  /// </summary>
  private static string[] musicVideoNames = new string[] 
  {
      "Lisa Miskovsky - Coming On Strong",
      "Janar Dugalova - I see their tracks なるほどトラック",
      "Bravve - Sudden Addiction 突然の情熱",
      "Xue Zhi Qian - Ugly 醜い (song: Lirong Hao)",
      "Edward Maya Feat. Andrea & Costi - Universal Love 普遍の愛",
      "Yin Yang - Just don't go away 離れて行きません",
      "Katrine Lukins - Live tonight ライブ今夜",
      "Giada - Soon enough まもなく",
      "Biting Elbows - The Stampede & Bad MotherFucker",
      "Al.Hy - All Only In The World すべての唯一の世界では",
      "Gaytana - Chemistry 化学的性質",
      "Gamper & Dadoni feat. Cozy - Far From Home 家から遠く離れ",
      "YorGa feat. Brighi - Every drop すべてのドロップ",
      "Ilona - Time is very fragile 時間は非常に壊れやすいです",
      "Li Xiangxiang Sean Lee - So what だから何",
      "Kyle Richardson - Painkiller 痛み止め",
      "Filous feat. James Hersey - How Hard I Try どのようにハード私が試してみてください",
      "Alyona Vinnitskaya - What have you done to me あなたが私にやったこと",
      "Gusgus - Over 再び",
      "Annsofi - I´m With You 同感です",
      "Markus Riva feat. Arthur Dennys - Too beautiful あまりにも美しいです",
      "Sarah Brightman - Angel 天使",
      "Noangels - Unravel me 私を解明",
      "Severina & Učiteljice - Generale",
      "DJ Ella - Shine Like A Superstar スーパースターのように輝きます",
      "Lavika & Kishe - Raindrops 雨滴",
      "Slo - Shut Out Of Paradise 楽園に認められていません",
      "Alan - One thousand bones 一千骨",
      "Zlata feat. Soundstage - You and me あなたと私",
      "XXANAXX - Garden ガーデン",
      "Lillix - Back up girl 代わりの女の子",
      "Edurne - I am what I am 私は私",
      "Safari - Trying to sleep スリープ状態にしよう",
      "Vesna Pisarovic & Giuliano - Run away from me 私から離れて実行します",
      "Lashyn - Estimates 見積り",
      "A.R.M.I.A - I am different 私は違います",
      "KUOKO クオコ - Birds on the fire escape 火災避難上の鳥",
      "IKA - Choose 選択します",
      "ARID - Broken Dancer 壊れたダンサー",
      "Sera Panico - Actress 女優",
      "Varvara - Closer クローザー",
      "Aggeliki Iliadi - My complaints 私の苦情",
      "Sevara feat. Vyacheslav Butusov - Letters 手紙",
      "Zhou Weixian Jacky - Heart ハート",
      "Montana - Club クラブ",
      "Madara Grēgere and Roberts Pētersons - Carousel カルーセル",
      "Radio Killer - Headphones ヘッドフォン",
      "Artur Pirojkov and Vera Brejneva - Luna",
      "Erato - Now Go 今行きます",
      "GARNiDELiA - Pride プライド",
      "Nikita (band) - Inhale 吸入",
      "Sanaipei - King Of Love 愛の王",
      "Stuck In The Sound - Let's Go ゴーン",
      "Dj Nejtrino feat Nikita Malinin & El Ray - I love you",
      "Lofelive - We are young 私たちは若いです",
      "Chimène Badi - Who speaks of them 誰が彼らのことを話します",
      "The Maneken - Safe Connection 安全な接続",
      "Natasha Laska - I don't play 私は再生されません",
      "Jónsi - Go Do 行きますやります",
      "Karl X Johan - Flames 炎",
      "Yaroslava - The sky in hands 手の中に空",
      "【和楽器バンド】天樂 Tengaku",
      "Nothing But Thieves - Graveyard Whistling 墓地ウィス",
      "Hot chocolate - Walls 壁",
      "Basshunter ft. Aylar Lie - Northern Light ノーザン・ライト",
      "Girls' Generation 소녀시대 少女時代 - 少女時代",
      "DJ Imanotik - White powder 白色粉末 (Go Go Dance / Vika Konvisar)",
      "Margarita Smelyanskaya (Ri) - Maya of the stone jungle 石のジャングルのマヤ",
      "Lucky Soul - White Russian Doll 白ロシアの人形",
      "Julie Zenatti - Where I come from 私はどこから来ました",
      "The Wombats - Tokyo (Vampires & Wolves)",
      "Nikita (singer) - Dancing in the dark 暗闇の中でのダンス",
      "Blonde - Higher Ground (feat. Charli Taft) より高いです",
      "Lidia Fusaro - Bianca",
      "Fenech-Soler - Demons 悪魔",
      "Desislava - Feel フィール",
      "Sound Hackers feat. Chee-Lee - I will remember 私が覚えているだろう",
      "Happy Camper feat. Bouke Zoete - Born With A Bothered Mind 気に心を持って生まれました",
      "Uffie - Difficult 難しいです",
      "Elmira Kalimullina - Buddha 仏",
      "Kitten - Chinatown チャイナタウン",
      "Bag Raiders - Sunlight 日光",
      "Karim - Forever フォーエバー",
      "Jenny Jonas ft. Elgit Doda - In heart 中心部に位置します",
      "Penguin Prison - Don't Fuck With My Money 私のお金を台無しにしないでください",
      "Friendly Fires - Hurting 痛み",
      "Phenomenal Handclap Band - The Right One 右ワン",
      "Punks Jump Up feat Dave 1 - Mr Overtime",
      "Karol Ka - Selfie Colado",
      "Mr Little Jeans - Runaway 逃げる",
      "Noa feat. 0TU1 - Fake Love 偽の愛",
      "Jinja Safari - Sunken House サンケンハウス",
      "Eight and a Half - Go Ego",
      "The Shins - The Rifle's Spiral ライフルのスパイラル",
      "Modeselektor with Thom Yorke - This この",
      "School of Seven Bells - Lafaye",
      "Babí Hainni - Hora H",
      "Miami Horror - Sometimes たまに",
      "Half Moon Run - Call Me in the Afternoon 午後にコール・ミー",
      "The Temper Trap - Miracle ミラクル",
      "Gabriella Cilmi - Symmetry 対称性",
      "Chew Lips - Hurricane ハリケーン",
      "AL.dance 学校",
      "NONONO - Hungry Eyes 飢えた目",
      "Chasing Grace - Trust トラスト",
      "Mt. Wolf - Hypolight 低光",
      "Electric Guest - This Head I Hold 私は、このヘッドを保持",
      "Kirty - Run River Run 実行川",
      "The Sound Of Arrows - Nova",
      "Funeral Suits - We Only Attack Ourselves 我々は自分自身を攻撃します",
      "Dillon Francis (ft. T.E.E.D.) - Without You あなたなしで",
      "We Have Band - Someone 何者か",
      "Janna Friske - I was dreaming about you 私はあなたを夢見",
      "Florrie - Wanna Control Myself 私は自分自身を制御したいです",
      "Alpines - No Other Lover 他の恋人ません",
      "Kasper Bjørke (feat. Tobias Buch) - Rush ラッシュ",
      "Ellie - Can't Love U More より多くのあなたを愛することができません",
      "Emma Louise - Mirrors ミラー",
      "Say Lou Lou - Everything We Touch 我々はすべてタッチ",
      "Michael Gray - Borderline ボーダーライン",
      "Blood Orange - You're Not Good Enough あなたは十分ではありませんよ",
      "CHVRCHES - Under The Tide 潮下",
      "宏実 - Tequila sunrise テキーラサンライズ",
      "Fitz & The Tantrums - Fools Gold 愚か者の金",
      "Crystal Lake & Mirami - Holiday 休日",
      "Gabrielle - More もっと",
      "Brooke Fraser - Kings & Queens 王と王妃",
      "Aura Dione - Something From Nothing 何から何か",
      "Nyusha - Tsunami 津波",
      "George FitzGerald (Feat. Boxed In) - Full Circle フルサークル",
      "Wanessa Camargo - Hair & Soul 髪と魂",
      "Andrea & Costi - Ungrateful 恩知らずの",
      "Ashley Roberts - Yesterday 昨日",
      "Brice Conrad - Eternal 永遠",
      "Jessica Sutta - Candy キャンディ",
      "ChinKong feat. Karina Koks - High up アップ高",
      "Tania BerQ - What they say 彼らは何を言います",
      "Thomas Azier - Angelene",
      "Time and Glass - Name 505 名前 505",
      "Chet Faker - Gold ゴールド",
      "Iskui Abalyan - 愛の幾何学",
      "Derrick Hoh - 私はあなたが（ストーリー版）愛していることを知ったとき",
      "Blonde - Higher Ground (feat Charli Taft.)",
      "Jahkarta - 日見たことはありません (feat Jacob Luttrell)",
      "RUFUS - You were right あなたは正しかったです",
      "Bukatara - Look 見て",
      "Damian Nenow - Paths of Hate 憎しみのパス",
  };

  /// <summary>
  /// Returns the title at position i in musicVideoNames, so index 0 gives the first entry and 146
  /// gives the last.
  /// </summary>
  public override string videoName(int i)
  {
    // The array is indexed directly with no range check: any i below 0 or above 146 throws
    // IndexOutOfRangeException instead of returning an empty string as musicTrackName does.
    return musicVideoNames[i];
  }
  /// <summary>
  /// A literal that matches the text of videoGallery; it does not follow later edits to
  /// videoGallery the way videoGalleryPauseMenu does.
  /// </summary>
  public override string videoGalleryMainMenu() { return "ビデオギャラリー"; }
  /// <summary>
  /// Delegates to videoGallery, so the pause-menu label always matches it, including when a
  /// subclass overrides videoGallery, since the call dispatches virtually.
  /// </summary>
  public override string videoGalleryPauseMenu() { return videoGallery(); }
}
