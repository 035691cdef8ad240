/// <summary>
/// Supplies the German text for every string the `ITranslation` base declares, with each override
/// returning a fixed literal. Only two members take an argument. `musicTrackName` maps an index
/// through a switch and returns an empty string when the index is unknown. `videoName` reads the
/// static `musicVideoNames` array and throws when the index is out of range. The class holds no
/// instance state, so the shared `translation` instance and any other instance return identical
/// text. None of the four virtual hooks in the base are overridden, so the base's word-order flags
/// and its English "Credits"/"credits" labels apply to German too.
/// </summary>
public class GermanTranslation : ITranslation
{
	/// <summary>
	/// One shared instance, created when the class is first touched, so callers can use
	/// `GermanTranslation.translation` without constructing their own. Because every member reads
	/// only literals or the static array, sharing this object carries no per-instance state between
	/// callers.
	/// </summary>
	public static GermanTranslation translation = new GermanTranslation();
	
	/// <summary>
	/// Holds the 147 video titles that `videoName` serves, in index order: the first entry is index
	/// 0 and the last is index 146. Inserting or removing an entry shifts the index of every later
	/// title. It also makes the "147" typed into `gameShortDescription` and
	/// `gameMinimalDescription` out of date, because those counts are plain text and are not
	/// computed from this array.
	/// </summary>
	private static string[] musicVideoNames = new string[] {
		"Lisa Miskovsky - Coming On Strong",
		"Janar Dugalova - Ich sehe ihre Spuren",
		"Bravve - Sudden Sucht",
		"Xue Zhi Qian - Hässlich (Lied: Lirong Hao)",
		"Edward Maya Feat. Andrea & Costi - Universelle Liebe",
		"Yin Yang - Nur nicht weggehen",
		"Katrine Lukins - Live-heute Abend",
		"Giada - Bald genug",
		"Biting Elbows - The Stampede & Bad MotherFucker",
		"Al.Hy - Alles nur in der Welt",
		"Gaytana - Chemie",
		"Gamper & Dadoni feat. Cozy - Weit weg von zu Hause",
		"YorGa feat. Brighi - Jeder Tropfen",
		"Ilona - Die Zeit ist sehr zerbrechlich",
		"Li Xiangxiang Sean Lee - Na und",
		"Kyle Richardson - Schmerzstillendes Mittel",
		"Filous feat. James Hersey - Wie sehr ich mich anstrenge",
		"Alyona Vinnitskaya - Was hast du mit mir gemacht",
		"Gusgus - Wieder",
		"Annsofi - Ich bin bei dir",
		"Markus Riva feat. Arthur Dennys - Zu schön",
		"Sarah Brightman - Engel",
		"Noangels - Entwirren mich",
		"Severina & Učiteljice - Generale",
		"DJ Ella - Glanz wie ein Superstar",
		"Lavika & Kishe - Regentropfen",
		"Slo - Nicht ins Paradies erlauben",
		"Alan - Eintausend Knochen",
		"Zlata feat. Soundstage - Du und ich",
		"XXANAXX - Park",
		"Lillix - Ersatz-Mädchen",
		"Edurne - Ich bin, was ich bin",
		"Safari - Versuche zu schlafen",
		"Vesna Pisarovic & Giuliano - Führen Sie weg von mir",
		"Lashyn - Schätzungen",
		"A.R.M.I.A - Ich bin anders",
		"KUOKO クオコ - Vögel auf dem Feuer zu entkommen",
		"IKA - Wählen",
		"ARID - Gebrochene Dancer",
		"Sera Panico - Schauspielerin",
		"Varvara - Näher",
		"Aggeliki Iliadi - Meine Beschwerden",
		"Sevara feat. Vyacheslav Butusov - Schreiben",
		"Zhou Weixian Jacky - Herz",
		"Montana - Klub",
		"Madara Grēgere and Roberts Pētersons - Carousel",
		"Radio Killer - Kopfhörer",
		"Artur Pirojkov and Vera Brejneva - Luna",
		"Erato - Jetzt geh",
		"GARNiDELiA - Stolz",
		"Nikita (band) - Inhalieren",
		"Sanaipei - König der Liebe",
		"Stuck In The Sound - Los geht's",
		"Dj Nejtrino feat Nikita Malinin & El Ray - Ich liebe dich",
		"Lofelive - Wir sind jung",
		"Chimène Badi - Wer spricht von ihnen",
		"The Maneken - Sichere Verbindung",
		"Natasha Laska - Ich spiele nicht",
		"Jónsi - Gehen Machen",
		"Karl X Johan - Flammen",
		"Yaroslava - Der Himmel in die Hände",
		"Wagakki Band - Tengaku",
		"Nothing But Thieves - Friedhof Pfeifen",
		"Hot chocolate - Wände",
		"Basshunter ft. Aylar Lie - Nordlicht",
		"Girls' Generation - Generation von Mädchen",
		"DJ Imanotik - Weißes Puder (Go Go Dance / Vika Konvisar)",
		"Margarita Smelyanskaya (Ri) - Maya des Steins Dschungel",
		"Lucky Soul - Weiß russian Puppe",
		"Julie Zenatti - Wo ich herkomme",
		"The Wombats - Tokyo (Vampires & Wolves)",
		"Nikita (singer) - Tanzen im Dunkeln",
		"Blonde - Higher Ground (feat. Charli Taft) Höher",
		"Lidia Fusaro - Bianca",
		"Fenech-Soler - Dämonen",
		"Desislava - Ressentir",
		"Sound Hackers feat. Chee-Lee - Ich werde mich erinnern",
		"Happy Camper feat. Bouke Zoete - Geboren mit einem belästigt Geist",
		"Uffie - Schwer",
		"Elmira Kalimullina - Buddha",
		"Kitten - Chinatown",
		"Bag Raiders - Sonnenlicht",
		"Karim - Ewig",
		"Jenny Jonas ft. Elgit Doda - im Herzen",
		"Penguin Prison - Verwirren Sie nicht mit meinem Geld",
		"Friendly Fires - Schmerzen",
		"Phenomenal Handclap Band - Das richtige",
		"Punks Jump Up feat Dave 1 - Herr Überstunden",
		"Karol Ka - Selfie Colado",
		"Mr Little Jeans - Renn weg",
		"Noa feat. 0TU1 - Gefälschte Liebe",
		"Jinja Safari - Versunkenen Haus",
		"Eight and a Half - Go Ego",
		"The Shins - Das Gewehr des Spiral",
		"Modeselektor with Thom Yorke - Dies",
		"School of Seven Bells - Lafaye",
		"Babí Hainni - Hora H",
		"Miami Horror - Manchmal",
		"Half Moon Run - Rufen Sie mich am Nachmittag",
		"The Temper Trap - Wunder",
		"Gabriella Cilmi - Symmetrie",
		"Chew Lips - Hurrikan",
		"AL.dance Schule",
		"NONONO - Hungrige Augen",
		"Chasing Grace - Vertrauen",
		"Mt. Wolf - Gedimmtes Licht",
		"Electric Guest - Dieser Kopf Ich halte",
		"Kirty - Laufen river",
		"The Sound Of Arrows - Nova",
		"Funeral Suits - Wir uns angreifen nur",
		"Dillon Francis (ft. T.E.E.D.) - Ohne dich",
		"We Have Band - Jemand",
		"Janna Friske - Ich träumte von dir",
		"Florrie - Ich will mich selbst zu kontrollieren",
		"Alpines - Kein Liebhaber Andere",
		"Kasper Bjørke (feat. Tobias Buch) - Andrang",
		"Ellie - Ich kann dich nicht mehr lieben",
		"Emma Louise - Spiegel",
		"Say Lou Lou - Alles was wir berühren",
		"Michael Gray - Grenze",
		"Blood Orange - Du bist nicht gut genug",
		"CHVRCHES - Unter dem Gezeiten",
		"Hiromi - Tequila sonrise",
		"Fitz & The Tantrums - Fools Gold",
		"Crystal Lake & Mirami - Ferien",
		"Gabrielle - Mehr",
		"Brooke Fraser - Könige und Königinnen",
		"Aura Dione - Etwas aus dem Nichts",
		"Nyusha - Tsunami",
		"George FitzGerald (Feat. Boxed In) - Voller Kreis",
		"Wanessa Camargo - Haar und Seele",
		"Andrea & Costi - Undankbar",
		"Ashley Roberts - Gestern",
		"Brice Conrad - Ewige",
		"Jessica Sutta - Süßigkeit",
		"ChinKong feat. Karina Koks - Hoch oben",
		"Tania BerQ - Was sie sagen",
		"Thomas Azier - Angelene",
		"Time and Glass - Name 505",
		"Chet Faker - Gold",
		"Iskui Abalyan - Geometrie der Liebe",
		"Derrick Hoh - Wenn ich weiß, dass Sie lieben (Story Version)",
		"Blonde - Higher Ground (feat Charli Taft.)",
		"Jahkarta - Nie die Sonne gesehen (feat. Jacob Luttrell)",
		"RUFUS - Du hattest Recht",
		"Bukatara - Schau",
		"Damian Nenow - Wege des Hasses"
		};
	
	/// <summary>
	/// These two names feed the base's `combinedLanguageName`. Because the native name is
	/// non-empty, that method yields "German - Deutsch" rather than the English name alone.
	/// </summary>
	public override string englishLanguageName() { return "German"; }
	public override string nativeLanguageName() { return "Deutsch"; }
	public override string loginToCloud() { return "Anmelden zu Cloud"; }
	public override string skipLogin() { return "Anmelden überspringen"; }
	public override string loginToCloudHelp() { return "Auf diese Weise können die lokalen Daten in Google+ Service zu duplizieren und spielen auf einer beliebigen Anzahl von Geräten, leicht zu entfernen und neu zu installieren Spiel ohne Verlust Fortschritt und virtuelles Geld. Am Spielbeginn die Daten mit größeren Fortschritte gewählt wird. Offiziell für Android 4.0 und höher unterstützt."; }
	public override string skipLoginHelp() {
		// The two trailing CRLF pairs are part of the returned value. Any layout or length
		// measurement of this text therefore includes two extra empty lines.
		return "Verwenden Sie nur lokale Daten. Spielfortschritt und virtuelles Geld auf Spiel Entfernen verloren. Verwenden Sie diese Option, wenn Sie aus irgendeinem Grund nicht anmelden, um Service Google+.\r\n\r\n";
	}
	/// <summary>
	/// All-caps captions such as this one, `colorTubes`, `advertising`, `purchases` and `gallery`
	/// have their case written into the literal itself. Nothing in the class upper-cases text.
	/// </summary>
	public override string synchronization() { return "SYNCHRONISATION"; }
	public override string connectingToCloud() { return "Beitritt in die Cloud."; }
	public override string cloudProfileNotFound() { return "Profil nicht in der Cloud gefunden."; }
	public override string savingProfileAndGameToTheCloud() { return "Profil speichern und Spiele in der Cloud."; }
	public override string failedToLoadCloudProfile() { return "Fehler beim Cloud-Profil zu laden."; }
	public override string failedToLoadCloudSaveGame() { return "Fehler beim Cloud-Spiel zu laden."; }
	public override string checkingCloudProfile() { return "Cloud-Profil überprüfen."; }
	public override string applyingCloudProfile() { return "Anwenden von Cloud-Profil."; }
	public override string localAndCloudProfileHaveEqualTimeStamp() { return "Die lokalen und Cloud-Profil haben gleiche Zeitstempel."; }
	public override string loadingCloudSaveGame() { return "Laden Sie das Spiel aus der Cloud."; }
	public override string youShouldUpdateTheProgram() { return "Sie sollten das Programm zu aktualisieren."; }
	/// <summary>
	/// The closing sentence repeats the text of `youShouldUpdateTheProgram` word for word instead
	/// of calling it, and `cloudSaveGameHasNewerVersion` repeats it too. A wording change has to be
	/// made in all three places.
	/// </summary>
	public override string cloudProfileHasNewerVersion() {  return "Cloud-Profil hat eine neue Version. Dieses Programm nicht unterstützt diese Version. Sie sollten das Programm zu aktualisieren."; }
	public override string cloudSaveGameHasNewerVersion() { return "Cloud-Spiel hat eine neue Version. Dieses Programm nicht unterstützt diese Version. Sie sollten das Programm zu aktualisieren."; }
	public override string cloudProfileCorruptedOverwriting() { return "Cloud-Profil beschädigt ist, überschreiben."; }
	public override string cloudSaveGameCorruptedOverwriting() { return "Cloud-Spiel beschädigt ist, überschreiben."; }
	public override string savingLocalDataToCloud() { return "Speichern von lokalen Daten in die Cloud."; }
	public override string errorDuringCloudDataLoading() { return "Fehler beim Laden von Daten aus der Cloud."; }
	/// <summary>
	/// Returns the same text as `failedToSaveDataToCloudCaption`. The two stay separate methods, so
	/// either can be reworded without touching the other.
	/// </summary>
	public override string errorDuringCloudDataSaving() { return "Fehler beim Schreiben der Daten in die Cloud."; }
	public override string synchronizationSuccessful() { return "Synchronisierung erfolgreich."; }
	public override string profileAndSaveGameSavedToCloud() { return "Profil und Spiel werden in der Cloud gespeichert."; }
 	public override string errorSavingProfileAndSaveGameToCloud() { return "Fehler bei der Speicherprofil und Spiel in die Cloud."; }
	public override string saveGameProgressToCloudByRedButton() { return "Gespeicherte Spielfortschritt in der Cloud durch den roten Knopf."; }
	/// <summary>
	/// The escaped `\"` pairs put literal quotation marks around the quoted label inside the
	/// returned text.
	/// </summary>
	public override string dontDeactivateProgramDuringCloudUpload() { return "Wenn Sie sehen, \"Laden in Cloud\" Bild blinkt dann nicht Programm deaktivieren. Es kann Daten Hochladen zu stören, und Sie müssen, um die Daten später reupload."; }
	public override string failedToSaveDataToCloudCaption() { return "Fehler beim Schreiben der Daten in die Cloud."; }
	public override string failedToSaveDataToCloudText() { return "Daten konnten nicht in die Cloud zu speichern. Sie können erneut versuchen, Daten zu speichern, oder das Versagen zu ignorieren und halten Daten lokal auf dem Gerät. Allerdings ist es empfehlenswert, um aktualisierte Daten an die Cloud von diesem Gerät so schnell wie möglich vorzulegen, um Datenkonflikte in Zukunft zu vermeiden."; }
	public override string retry() { return "Wiederholen"; }
	public override string ignore() { return "Nicht Beachten"; }
	public override string colorTubes() { return "FARBROHRE"; }
	public override string bestScore() { return "Beste Ergebnis"; }
	public override string newGame() { return "Neues Spiel"; }
	/// <summary>
	/// Distinct from `continueGame`, which returns "Fortsetzen". Each of the two methods has its
	/// own text to edit.
	/// </summary>
	public override string continueSavedGame() { return "Lebenslauf-Spiel"; }
	public override string advertising() { return "WERBUNG"; }
	public override string options() { return "Einstellungen"; }
	public override string deleteSaveGameCaption() { return "Löschen Sie das Spiel?"; }
	/// <summary>
	/// The trailing space is part of the value, so whatever is appended directly after it stays
	/// separated. The base's `versionNumberAfterText` is left at its default of true here.
	/// </summary>
	public override string version() { return "Version "; }
	/// <summary>
	/// The leading space is part of the value and separates it from whatever comes before it. The
	/// base's `levelsAfterNumber` is left at its default of true here.
	/// </summary>
	public override string levels() { return " Level"; }
	public override string forGameRating() {return "für Spielbewertung"; }
	public override string deleteSaveGameText() {
		return "Es gibt ein gespeichertes Spiel. Wenn Sie es vorziehen, ein neues Spiel zu starten, wird ein gespeichertes Spiel gelöscht. Sind Sie sicher, Sie wollen ein gespeichertes Spiel löschen?";
	}
	public override string purchases() { return "KÄUFE"; }
	public override string removeInGameVideoAds() { return "Entfernen Sie in-game Video-Anzeigen"; }
	public override string removeInGameStaticAds() { return "Entfernen Sie in-game Statische-Anzeigen"; }
	public override string removeBanner() { return "Entfernen Sie banner"; }
	public override string removeMenuBanner() { return "Entfernen Sie Menü banner"; }
	public override string removeIngameBanner() { return "Entfernen Sie im Spiel banner"; }
	public override string netUnbind() { return "Entfernen Sie alle vier Funktionen entbindet Sie das Spiel aus dem Internet. Anzeigen können jedoch aus dem Hauptmenü angezeigt werden."; }
	public override string unlockNextStage() { return "Schalte nächste Stufe"; }
	public override string unlockAllLevelsAndGallery() { return "Schalte alle Ebenen und Galerie"; }
	/// <summary>
	/// The point amount is typed into the sentence rather than passed in. Changing the amount
	/// elsewhere leaves this text unchanged.
	/// </summary>
	public override string addPointsToMusicUnlock() { return "Hinzufügen 1000000 Punkte auf Musik Freischalt"; }
	public override string pointsLeftForFullMusicUnlock() { return "Punkte bis zur Eröffnung der Musik."; }
	public override string musicIsFullyUnlocked() { return "Musik ist vollständig freigeschaltet."; }
	/// <summary>
	/// Begins with ". " so that it can follow another sentence fragment directly. Trimming the
	/// leading punctuation or space changes how it joins to whatever precedes it.
	/// </summary>
	public override string areYouSure() { return ". Sind Sie sicher?"; }
	public override string shuffle() { return "Shuffle"; }
	public override string unlocked() { return "Geöffnet"; }
	/// <summary>
	/// Maps indices 0 through 16 to the 17 track titles, matching the "17" written into
	/// `gameShortDescription`. For example, an index of 10 reaches the case that returns "Der
	/// letzte Zug".
	/// </summary>
	public override string musicTrackName(int trackIndex) {
		switch (trackIndex) {
		case 0: return "Winds";
		case 1: return "Labyrinth";
		case 2: return "Forscher";
		case 3: return "Meeresbrise";
		case 4: return "Über den Wolken";
		case 5: return "Sonnig";
		case 6: return "Rainy Melodie";
		case 7: return "Savanne";
		case 8: return "Winterabend";
		case 9: return "Flug";
		case 10: return "Der letzte Zug";
		case 11: return "Nacht Hongkong";
		case 12: return "Sternenhimmel";
		case 13: return "Katzen auf dem Dach";
		case 14: return "Frühling Eiszapfen";
		case 15: return "Ozean-Wut";
		case 16: return "Städtische Ameisenhaufen";
		// Any index outside 0 to 16, including negative values, falls through to here and yields
		// an empty string rather than an exception. For example, index 17 returns "". This differs
		// from `videoName`, which throws on a bad index.
		default: return string.Empty;
		}
	}
	public override string gallery() { return "GALERIE"; }
	public override string levelLetter() { return "S"; }
	public override string tubes() { return "Rohre"; }
	public override string score() { return "Ergebnis"; }
	public override string turn() { return "Reihe"; }
	public override string newBestTurn() { return "Neue beste Reihe"; }
	public override string gameSaved() { return "SPIEL GESPEICHERT"; }
	public override string resumeGame() { return "Zurück zum Spiel"; }
	public override string toMainMenu() { return "Zum Hauptmenü"; }
	public override string difficultyLevel() { return "SCHWIERIGKEITSGRAD"; }
	public override string helpCaption() { return "ÜBER DAS SPIEL"; }
	public override string helpText() {
		// The double CRLF splits the help into two paragraphs: the rules first, then the request
		// for feedback and ratings.
		return "Erstellen eines geschlossenen Rohrleitungssystem zu entfernen. Ordnen Sie die Rohre so, dass die Farben von ihrem letzten Spiel. Je mehr geschlossenen System, desto mehr Punkte werden angegeben. Mit zunehmender Komplexität der Variabilität Rohrs zunimmt, sowie die durch ihre Entfernung gegebenen Punkte. Öffnen Sie die hohe Komplexität und Musiktitel. Doppelklick schaltet das Rohr im Uhrzeigersinn.\r\n\r\nWenn Sie einen Fehler im Spiel oder Übersetzung gefunden, lass es mich wissen. Wenn Sie dieses Spiel Spaß macht, vergessen Sie nicht, es auf App Store bewerten :-).";
	}
	public override string shareWithFriends() { return "MIT FREUNDEN TEILEN"; }
	public override string forSocialNetworkPublication() { return "für soziales Netzwerk Veröffentlichung"; }
	public override string fullGameTitle() { return "Farbrohre von Lorneren"; }
	/// <summary>
	/// The counts 49, 17 and 147 are literal text. Only 17 and 147 can be checked against this
	/// class: they match the cases in `musicTrackName` and the length of `musicVideoNames`. None of
	/// these figures update on their own if the content changes.
	/// </summary>
	public override string gameShortDescription() { return "Die musikalische Puzzle. 49 Levels, 17 Musik-Tracks, 147 Musik-Videos!"; }
	public override string gameMinimalDescription() { return "Musical Puzzle, 147 Musik-Videos!"; }
	public override string failedToLoginToFacebook() { return "Fehler bei Facebook anmelden"; }
	public override string facebookShareError() { return "Facebook Veröffentlichung Fehler"; }
	public override string facebookShareCancelled() { return "Facebook Veröffentlichung abgesagt"; }
	public override string facebookShareSuccess() { return "Facebook Publikation Erfolg"; }
	public override string failedToRequestTwitterToken() { return "Fehlgeschlagen Twitter-Token anzufordern"; }
	public override string failedToAccessTwitterToken() { return "Fehlgeschlagen Twitter Token zuzugreifen"; }
	public override string tweetSuccessfullyPosted() { return "Tweet erfolgreich veröffentlicht"; }
	public override string failedToPostTweet() { return "Fehlgeschlagen Tweet zu veröffentlichen"; }
	public override string inputTwitterPIN() { return "Eingang Twitter PIN"; }
	public override string submit() { return "Einreichen"; }
	public override string cancel() { return "Stornieren"; }
	/// <summary>
	/// The `{0}` is a composite-format placeholder that is returned unfilled. It stays as literal
	/// text unless a caller passes the result through a formatting call with an argument.
	/// </summary>
	public override string levelCompleted() { return "LEVEL {0} ABGESCHLOSSEN"; }
	public override string availableMusicVideos() { return "Verfügbare Musikvideos"; }
	public override string rateGame() { return "Beurteilen"; }
	public override string continueGame() { return "Fortsetzen"; }
	public override string advertisementProblem() { return "WERBUNG PROBLEM"; }
	public override string networkError() {
		// The escaped quotes embed the button label in quotation marks. The three trailing CRLF
		// pairs are part of the returned value and add empty lines after the text.
		return "Während die Werbe Konto verbunden fand ein Netzwerkproblem. Versuchen Sie es wieder an und klicken Sie auf \"Update\".\r\n\r\n\r\n";
	}
	public override string possibleAccountError() {
		return "Während die Werbung verbunden Konto einige Probleme. Bei Problemen mit dem Internet, versuchen, wieder aus und klicken Sie auf \"Update\". Es ist auch möglich, dass entweder das Konto nicht mehr gültig ist oder vnturiigrovaya Werbesystem ist veraltet und wird nicht mehr unterstützt, und Sie sollten für Updates des Spiels zu überprüfen.";
	}
	public override string gameAndProfileSavedLocally() { return "Ihr Spiel und Profil lokal gespeichert."; }
	public override string videoAdvertisement() { return "VIDEO WERBUNG"; }
	public override string reward() { return "Belohnung"; }
	public override string areYouReadyToWatchVideoAdvertisement() { return "Sind Sie bereit, Video-Werbung zu sehen?"; }
	public override string gameOver() { return "SPIEL IST AUS"; }
	public override string finalLevel() { return "Schlussschwierigkeits"; }
	public override string finalScore() { return "Das Endergebnis"; }
	public override string repeatGame() { return "Wiederholen Sie das Spiel"; }
	public override string yes() { return "Ja"; }
	public override string no() { return "Nein"; }
	public override string bonusToMusicUnlockForWatchingSponsorVideo() { return "Bonus auf die Musik für das Ansehen von Videos des Sponsors zu entsperren"; }
	public override string forWatchingSponsorVideo() { return "zur Ansicht Sponsor Video"; }
	public override string forAdvertisementWatching() { return "für Werbung Beobachtung"; }
	public override string bonus() { return "Bonus"; }
	public override string loading() { return "Wird Geladen"; }
	public override string contentWarning() { return "INHALT WARNUNG: Sexuelle Anspielungen"; }
	public override string buy() { return "Kaufen"; }
	public override string tapjoyDelayNote() { return "Tapjoy Credits können nach einer gewissen Verzögerung kommen."; }
	public override string purchaseError() { return "Kauf Fehler"; }
	public override string insufficientFunds() { return "Unzureichende Mittel"; }
	public override string videoGallery() { return "VIDEO GALERIE"; }
	public override string musicVideoUnlocked() { return "Video Musik entriegelt"; }
	/// <summary>
	/// Indexes straight into `musicVideoNames` with no range check. Indices 0 to 146 return a
	/// title, for example 0 returns the first entry. Any other value raises
	/// `IndexOutOfRangeException`, unlike `musicTrackName`, which returns an empty string on a bad
	/// index.
	/// </summary>
	public override string videoName(int i) { return musicVideoNames[i]; }
	/// <summary>
	/// Returns the same words as `videoGalleryPauseMenu`, differing only in case. Keeping separate
	/// methods lets the main-menu and pause-menu captions differ, as they do here.
	/// </summary>
	public override string videoGalleryMainMenu() { return "VIDEO GALERIE"; }
	public override string videoGalleryPauseMenu() { return "Video galerie"; }
}
