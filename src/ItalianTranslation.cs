/// <summary>
/// Supplies Italian text through overrides of ITranslation's methods, most of which return a fixed
/// literal and take no input, so the class keeps no state beyond two static fields. Callers reach
/// it through the shared static instance. Only two lookups take an index: music track titles,
/// chosen by a switch over 0 to 16, and music video titles, read from a 147-entry array. Several
/// strings are fragments with leading or trailing spaces or punctuation, or carry a {0}
/// placeholder, so they read correctly only once callers join them with numbers or other text.
/// </summary>
public class ItalianTranslation : ITranslation {

	/// <summary>
	/// Created once during static initialization and shared by all readers. The field is not
	/// readonly, so assigning it replaces the instance for everyone who reads it afterwards.
	/// </summary>
	public static ItalianTranslation translation = new ItalianTranslation ();

	/// <summary>
	/// An entry's position in this array is the video index that videoName(i) reads: entry 0 is
	/// video 0, and the last of the 147 entries is video 146. Inserting, removing or reordering a
	/// title shifts every later index. The count here matches the 147 quoted in
	/// gameShortDescription and gameMinimalDescription.
	/// </summary>
	private static string[] musicVideoNames = {
		"Lisa Miskovsky - Coming On Strong",
		"Janar Dugalova - Vedo le loro tracce",
		"Bravve - Improvviso dipendenza",
		"Xue Zhi Qian - Mostro (song: Lirong Hao)",
		"Edward Maya Feat. Andrea & Costi - L'amore universale",
		"Yin Yang - Basta non andare via",
		"Katrine Lukins - Stasera in diretta",
		"Giada - Bastava Poco",
		"Biting Elbows - The Stampede & Bad MotherFucker",
		"Al.Hy - Tutto Solo Nel Mondo",
		"Gaytana - Chimica", 
		"Gamper & Dadoni feat. Cozy - Lontano da casa",
		"YorGa feat. Brighi - Ogni goccia",
		"Ilona - Il tempo è molto fragile",
		"Li Xiangxiang Sean Lee - Così che cosa",
		"Kyle Richardson - Antidolorifico",
		"Filous feat. James Hersey - Non importa quanto sia difficile provare",
		"Alyona Vinnitskaya - Quello che hai fatto per me",
		"Gusgus - Di nuovo",
		"Annsofi - Sono con te",
		"Markus Riva feat. Arthur Dennys - Troppo bello",
		"Sarah Brightman - Angelo",
		"Noangels - Svelare me",
		"Severina & Učiteljice - Generale",
		"DJ Ella - Brillare come una superstar",
		"Lavika & Kishe - Gocce di pioggia",
		"Slo - Non ammessi in paradiso",
		"Alan - Mille ossa",
		"Zlata feat. Soundstage - Tu ed io",
		"XXANAXX - Giardino",
		"Lillix - Sostituzione della ragazza",
		"Edurne - Io sono quello che sono",
		"Safari - Provando a dormire",
		"Vesna Pisarovic & Giuliano - Scappare da me",
		"Lashyn - Stime",
		"A.R.M.I.A - Io differente",
		"KUOKO クオコ - Uccelli sulla scala antincendio",
		"IKA - Scegliere",
		"ARID - Rotto ballerino",
		"Sera Panico - Attrice",
		"Varvara - Più vicino",
		"Aggeliki Iliadi - Le mie lamentele",
		"Sevara feat. Vyacheslav Butusov - Lettere",
		"Zhou Weixian Jacky - Cuore",
		"Montana - Club",
		"Madara Grēgere and Roberts Pētersons - Carosello",
		"Radio Killer - Cuffia",
		"Artur Pirojkov and Vera Brejneva - Luna",
		"Erato - Adesso vai",
		"GARNiDELiA - Orgoglio",
		"Nikita (band) - Inalare",
		"Sanaipei - Re d'amore",
		"Stuck In The Sound - Andiamo",
		"Dj Nejtrino feat Nikita Malinin & El Ray - Io ti amo",
		"Lofelive - Noi siamo giovani",
		"Chimène Badi - Chi parla di loro",
		"The Maneken - Connessione sicura",
		"Natasha Laska - Io non gioco",
		"Jónsi - Andare e fare",
		"Karl X Johan - Fiamme",
		"Yaroslava - Il cielo in mani",
		"Wagakki Band - Tengaku",
		"Nothing But Thieves - Cimitero fischi",
		"Hot chocolate - Muri",
		"Basshunter ft. Aylar Lie - Luce del Nord",
		"Girls' Generation - Generazione di ragazze",
		"DJ Imanotik - Polvere bianca (Go Go Dance / Vika Konvisar)",
		"Margarita Smelyanskaya (Ri) - Maya della giungla di pietra",
		"Lucky Soul - Bianco russo bambola",
		"Julie Zenatti - Da dove vengo io",
		"The Wombats - Tokyo (Vampires & Wolves)",
		"Nikita (singer) - Danzando nel buio",
		"Blonde - Higher Ground (feat. Charli Taft) Superiore",
		"Lidia Fusaro - Bianca",
		"Fenech-Soler - Demoni",
		"Desislava - Sentire",
		"Sound Hackers feat. Chee-Lee - Io ricorderò",
		"Happy Camper feat. Bouke Zoete - Nato con una mente infastidito",
		"Uffie - Difficile",
		"Elmira Kalimullina - Budda",
		"Kitten - Chinatown",
		"Bag Raiders - Luce del sole",
		"Karim - Per sempre",
		"Jenny Jonas ft. Elgit Doda - Nel cuore",
		"Penguin Prison - Non si scherza con i miei soldi",
		"Friendly Fires - Causando dolore",
		"Phenomenal Handclap Band - Quello giusto",
		"Punks Jump Up feat Dave 1 - Signore Straordinario",
		"Karol Ka - Selfie Colado",
		"Mr Little Jeans - Fuggire",
		"Noa feat. 0TU1 - Amore falso",
		"Jinja Safari - Casa affondata",
		"Eight and a Half - Go Ego",
		"The Shins - Spirale del fucile",
		"Modeselektor with Thom Yorke - Questo",
		"School of Seven Bells - Lafaye",
		"Babí Hainni - Hora H",
		"Miami Horror - A volte",
		"Half Moon Run - Mi chiamano nel pomeriggio",
		"The Temper Trap - Miracolo",
		"Gabriella Cilmi - Simmetria",
		"Chew Lips - Uragano",
		"AL.dance scuola",
		"NONONO - Occhi famelici",
		"Chasing Grace - Fiducia",
		"Mt. Wolf - Luce bassa",
		"Electric Guest - Tengo questa testa",
		"Kirty - Riume eseguire",
		"The Sound Of Arrows - Nova",
		"Funeral Suits - Attacchiamo solo noi stessi",
		"Dillon Francis (ft. T.E.E.D.) - Senza di te",
		"We Have Band - Qualcuno",
		"Janna Friske - Ho sognato di te",
		"Florrie - controllare voglio io",
		"Alpines - Nessun altro amante",
		"Kasper Bjørke (feat. Tobias Buch) - Corsa",
		"Ellie - Non può amare di più",
		"Emma Louise - Specchi",
		"Say Lou Lou - Tutto ciò che tocchiamo",
		"Michael Gray - Di confine",
		"Blood Orange - Non sei abbastanza bravo",
		"CHVRCHES - Sotto la marea",
		"Hiromi - Tequila alba",
		"Fitz & The Tantrums - L'oro dei pazzi",
		"Crystal Lake & Mirami - Vacanza",
		"Gabrielle - Di più",
		"Brooke Fraser - Re e regine",
		"Aura Dione - Qualcosa dal nulla",
		"Nyusha - Tsunami",
		"George FitzGerald (Feat. Boxed In) - Chiude il cerchio",
		"Wanessa Camargo - Capelli e l'anima",
		"Andrea & Costi - Ingrato",
		"Ashley Roberts - Ieri",
		"Brice Conrad - Eterno",
		"Jessica Sutta - Caramella",
		"ChinKong feat. Karina Koks - In alto",
		"Tania BerQ - Cosa dicono",
		"Thomas Azier - Angelene",
		"Time and Glass - Mome 505",
		"Chet Faker - Oro",
		"Iskui Abalyan - Geometria d'amore",
		"Derrick Hoh - Quando so che ami (Story Version)",
		"Blonde - Higher Ground (feat Charli Taft.)",
		"Jahkarta - Mai visto il sole (feat. Jacob Luttrell)",
		"RUFUS - Avevi ragione",
		"Bukatara - Guarda",
		"Damian Nenow - Sentiero d'odio"
	};

	/// <summary>
	/// Gives the language's name in English, as opposed to nativeLanguageName below, which gives it
	/// in Italian.
	/// </summary>
	public override string englishLanguageName() {
		return "Italian";
	}

	public override string nativeLanguageName() {
		return "Italiano";
	}

	/// <summary>
	/// Pairs with skipLogin below; each of the two choices has its own explanation in
	/// loginToCloudHelp and skipLoginHelp.
	/// </summary>
	public override string loginToCloud () {
		return "Accedi al cloud";
	}

	public override string skipLogin () {
		return "Salta Login";
	}

	public override string loginToCloudHelp () {
		return "Questo permetterà di duplicare i dati locali in servizio Google+ e giocare su un numero qualsiasi di dispositivi, facilmente rimuovere e reinstallare gioco senza perdere i progressi e denaro virtuale. Il gioco avviare i dati con viene scelto il progresso più grande. Ufficialmente supportato per Android 4.0 e superiori.";
	}

	/// <summary>
	/// The two trailing CRLF pairs are part of the returned text, so they add blank lines wherever
	/// the string is shown. Any trimming or comparison of this value must allow for them.
	/// </summary>
	public override string skipLoginHelp () {
		return "Utilizzare solo dati locali. I progressi di gioco e denaro virtuale si perdono alla rimozione gioco. Utilizzare questo se per qualche motivo non è possibile accedere a Google+ servizio.\r\n\r\n";
	}

	/// <summary>
	/// Written in capitals, like the other caption strings here such as ACQUISTI and GALLERIA. The
	/// status messages that follow are in sentence case and end with a period.
	/// </summary>
	public override string synchronization () {
		return "SINCRONIZZAZIONE";
	}

	public override string connectingToCloud () {
		return "Collegamento al cloud.";
	}

	public override string cloudProfileNotFound () {
		return "Profilo Cloud non trovato.";
	}

	public override string savingProfileAndGameToTheCloud () {
		return "Salvataggio profilo e gioco al cloud.";
	}

	public override string failedToLoadCloudProfile () {
		return "Impossibile caricare il profilo della cloud.";
	}

	public override string failedToLoadCloudSaveGame () {
		return "Impossibile scaricare il gioco dalla cloud.";
	}

	public override string checkingCloudProfile () {
		return "Controllo del profilo della cloud.";
	}

	public override string applyingCloudProfile () {
		return "Applicare un profilo della cloud.";
	}

	public override string localAndCloudProfileHaveEqualTimeStamp () {
		return "Profilo locale e profilo della cloud hanno la stessa data e ora..";
	}

	public override string loadingCloudSaveGame () {
		return "Scarica il gioco dalla cloud.";
	}

	public override string youShouldUpdateTheProgram () {
		return "È necessario aggiornare il programma.";
	}

	/// <summary>
	/// The closing sentence repeats youShouldUpdateTheProgram word for word, but as a separate
	/// literal rather than a call. Changing that wording therefore means editing this method,
	/// cloudSaveGameHasNewerVersion and youShouldUpdateTheProgram together.
	/// </summary>
	public override string cloudProfileHasNewerVersion () {
		return "Profilo dalla cloud ha nuova versione. Questo programma non supporta questa versione. È necessario aggiornare il programma.";
	}

	public override string cloudSaveGameHasNewerVersion () {
		return "Cloud gioco ha una nuova versione. Questo programma non supporta questa versione. È necessario aggiornare il programma.";
	}

	/// <summary>
	/// Worded in parallel with cloudSaveGameCorruptedOverwriting below; one covers the profile and
	/// the other the saved game.
	/// </summary>
	public override string cloudProfileCorruptedOverwriting () {
		return "Cloud profilo è danneggiato, sovrascrivendo.";
	}

	public override string cloudSaveGameCorruptedOverwriting () {
		return "Cloud gioco è danneggiato, sovrascrivendo.";
	}

	public override string savingLocalDataToCloud () {
		return "Salvataggio dei dati locali nel cloud.";
	}

	public override string errorDuringCloudDataLoading () {
		return "Errore durante il caricamento dei dati dal cloud.";
	}

	public override string errorDuringCloudDataSaving () {
		return "Errore durante la scrittura dei dati nel cloud.";
	}

	public override string synchronizationSuccessful () {
		return "Sincronizzazione completata con successo.";
	}

	public override string profileAndSaveGameSavedToCloud () {
		return "Profilo e il gioco memorizzato nel cloud.";
	}

	public override string errorSavingProfileAndSaveGameToCloud () {
		return "Errore durante il salvataggio del profilo e gioco al cloud.";
	}

	public override string saveGameProgressToCloudByRedButton () {
		return "Salvare i progressi di gioco al cloud tramite il pulsante rosso.";
	}

	public override string dontDeactivateProgramDuringCloudUpload () {
		// The escaped quotes put literal quote marks around the upload label inside the sentence;
		// removing the backslashes would end the string literal early.
		return "Se si vede \"Upload al cloud\" immagine lampeggia allora non disattivare il programma. Si può interrompere il caricamento dei dati, e sarà necessario Reupload i dati in seguito.";
	}

	/// <summary>
	/// Returns the same text as errorDuringCloudDataSaving. The two are separate overrides, so
	/// changing one leaves the other unchanged.
	/// </summary>
	public override string failedToSaveDataToCloudCaption () {
		return "Errore durante la scrittura dei dati nel cloud.";
	}

	public override string failedToSaveDataToCloudText () {
		// Offers a retry or an ignore choice, which matches the labels returned by retry and
		// ignore just below.
		return "Impossibile salvare i dati nel cloud. Si può riprovare a salvare i dati o ignorare il problema e mantenere i dati in locale sul dispositivo. Tuttavia, si consiglia di inviare dati aggiornati alla Nube di questo dispositivo il più presto possibile per evitare conflitti di dati in futuro.";
	}

	public override string retry () {
		return "Ripetizione";
	}

	public override string ignore () {
		return "Ignorare";
	}

	public override string colorTubes () {
		return "TUBI COLORATI";
	}

	public override string bestScore () {
		return "Miglior punto";
	}

	public override string newGame () {
		return "Nuovo gioco";
	}

	public override string continueSavedGame () {
		return "Continua partita";
	}

	public override string advertising () {
		return "PUBBLICITÀ";
	}

	public override string options () {
		return "Impostazioni";
	}

	public override string deleteSaveGameCaption () {
		return "Eliminazione di una partita salvata?";
	}

	/// <summary>
	/// The trailing space belongs to the result, so a value appended directly after it stays
	/// separated; trimming the space would run the two together.
	/// </summary>
	public override string version () {
		return "versione ";
	}

	/// <summary>
	/// The leading space plays the same role as the trailing one in version, keeping a number
	/// placed directly before this word apart from it.
	/// </summary>
	public override string levels () {
		return " livelli";
	}

	public override string forGameRating () {
		return "per la valutazione del gioco";
	}

	public override string deleteSaveGameText () {
		return "C'è una partita salvata. Se si preferisce iniziare una nuova partita, una partita salvata viene cancellata. Sei sicuro di voler cancellare una partita salvata?";
	}

	public override string purchases () {
		return "ACQUISTI";
	}

	public override string removeInGameVideoAds () {
		return "Rimuovere in-game video annunci";
	}

	public override string removeInGameStaticAds () {
		return "Rimuovere in-game statica annunci";
	}

	public override string removeBanner () {
		return "Rimuovere bandiera";
	}

	public override string removeMenuBanner () {
		return "Rimuovere menu banner";
	}

	public override string removeIngameBanner () {
		return "Rimuovere in-game banner";
	}

	public override string netUnbind () {
		return "Rimozione di tutte le quattro caratteristiche slega il gioco da Internet. Pubblicità, tuttavia, possono essere visualizzate dal menu principale.";
	}

	public override string unlockNextStage () {
		return "Sblocca fase successiva";
	}

	public override string unlockAllLevelsAndGallery () {
		return "Sblocca tutti i livelli e galleria";
	}

	/// <summary>
	/// The figure 1000000 is part of the literal rather than a parameter, so it does not follow any
	/// numeric value used elsewhere.
	/// </summary>
	public override string addPointsToMusicUnlock () {
		return "Aggiungere 1000000 punti alla musica di sblocco";
	}

	/// <summary>
	/// Unlike levels, this fragment has no leading space, so any separator before it must come from
	/// whatever precedes it.
	/// </summary>
	public override string pointsLeftForFullMusicUnlock () {
		return "punti per sbloccare musica piena.";
	}

	public override string musicIsFullyUnlocked () {
		return "La musica è completamente sbloccato.";
	}

	public override string areYouSure () {
		// Begins with a period and a space, so the text is built to follow another sentence that
		// has no final punctuation of its own.
		return ". Sei sicuro?";
	}

	public override string shuffle () {
		return "Mescolare";
	}

	public override string unlocked () {
		return "Aperto";
	}

	/// <summary>
	/// Maps indices 0 through 16, seventeen titles in all, which matches the 17 tracks quoted in
	/// gameShortDescription. Adding a track means adding a case here and updating that count.
	/// </summary>
	public override string musicTrackName (int trackIndex) {
		switch(trackIndex) {
		case 0:
			return "Venti";
		case 1:
			return "Labirinto";
		case 2:
			return "Ricercatore";
		case 3:
			return "Brezza di mare";
		case 4:
			return "Sopra le nuvole";
		case 5:
			return "Solare";
		case 6:
			return "Piovoso melodia";
		case 7:
			return "Savana";
		case 8:
			return "Inverno sera";
		case 9:
			return "Volo";
		case 10:
			return "L'ultimo treno";
		case 11:
			return "Notte Hong Kong";
		case 12:
			return "Cielo stellato";
		case 13:
			return "Gatti sul tetto";
		case 14:
			return "Ghiaccioli primavera";
		case 15:
			return "Ocean furia";
		case 16:
			return "Formicaio urbano";
		// Every index outside 0 to 16, including negative values, lands here and yields an empty
		// title instead of an exception. For example, trackIndex 17 returns string.Empty.
		default:
			return string.Empty;
		}
	}

	public override string gallery () {
		return "GALLERIA";
	}

	public override string levelLetter () {
		return "G";
	}

	public override string tubes () {
		return "tubi";
	}

	public override string score () {
		return "Punto";
	}

	public override string turn () {
		return "Turno";
	}

	public override string newBestTurn () {
		return "Nuova turno migliore";
	}

	public override string gameSaved () {
		return "GIOCO SALVA";
	}

	public override string resumeGame () {
		return "Torna al gioco";
	}

	public override string toMainMenu () {
		return "Nel menu principale";
	}

	public override string difficultyLevel () {
		return "GRADO DI DIFFICOLTA";
	}

	public override string helpCaption () {
		return "SUL GIOCO";
	}

	/// <summary>
	/// The CRLF pair splits the help into two paragraphs: gameplay rules first, then the request
	/// for error reports and ratings.
	/// </summary>
	public override string helpText () {
		return "Creare un sistema chiuso di tubazioni per rimuoverli. Disporre i tubi in modo che i colori della loro ultima partita. Il sistema più chiuso, più punti sono dati. Con la crescente complessità della variabilità del tubo aumenta, così come i punti indicati dai loro rimozione. Aprire gli elevati livelli di complessità e di brani musicali. Facendo doppio clic si trasforma il tubo in senso orario.\r\n\r\nSe hai trovato un errore nel gioco o la traduzione, per favore fatemelo sapere. Se ti piace questo gioco, assicuratevi di valutare su App Store :-).";
	}

	public override string shareWithFriends () {
		return "CONDIVIDERE CON GLI AMICI";
	}

	public override string forSocialNetworkPublication () {
		return "per la pubblicazione nelle reti sociali";
	}

	public override string fullGameTitle () {
		return "Tubi colorati di Lorneren";
	}

	/// <summary>
	/// The counts 17 and 147 match the cases in musicTrackName and the length of musicVideoNames.
	/// The 49 is not derived from anything in this class, so all three numbers must be updated by
	/// hand when content changes.
	/// </summary>
	public override string gameShortDescription () {
		return "Il puzzle musicale. 49 livelli, 17 brani musicali, 147 video musicali!";
	}

	public override string gameMinimalDescription () {
		// Repeats the 147 video count from gameShortDescription as a separate literal, so both
		// must change together.
		return "Di puzzle musicale, 147 video musicali!";
	}

	public override string failedToLoginToFacebook () {
		return "Impossibile accedere a Facebook";
	}

	public override string facebookShareError () {
		return "Facebook errore di pubblicazione";
	}

	public override string facebookShareCancelled () {
		return "Facebook pubblicazione annullato";
	}

	public override string facebookShareSuccess () {
		return "Facebook successo pubblicazione";
	}

	public override string failedToRequestTwitterToken () {
		return "Impossibile richiedere Twitter Token";
	}

	public override string failedToAccessTwitterToken () {
		return "Impossibile accedere a Twitter Token";
	}

	public override string tweetSuccessfullyPosted () {
		return "Tweet pubblicato con successo";
	}

	public override string failedToPostTweet () {
		return "Impossibile pubblicare il tweet";
	}

	public override string inputTwitterPIN () {
		return "Ingresso Twitter PIN";
	}

	public override string submit () {
		return "Inviare";
	}

	public override string cancel () {
		return "Annulla";
	}

	public override string levelCompleted () {
		// The {0} is a composite-format placeholder for string.Format, which fills in the argument
		// at that position. An unmatched brace added to this text would make string.Format throw
		// FormatException.
		return "LIVELLO {0} COMPLETATO";
	}

	public override string availableMusicVideos () {
		return "Video musicali disponibili";
	}

	public override string rateGame () {
		return "Valutare";
	}

	public override string continueGame () {
		return "Procedere";
	}

	public override string advertisementProblem () {
		return "PROBLEMI CON PUBBLICITA";
	}

	public override string networkError () {
		return "Mentre collegato al conto pubblicitaria trovato un problema di rete. Provare a riconnettersi e cliccare su \"Aggiorna\".";
	}

	public override string possibleAccountError () {
		return "Qualche problema sono verificati durante la connessione all'account pubblicità. In caso di problemi internet, provare a ripristinare il collegamento e premere il tasto \"Aggiorna\". Inoltre è possibile che l'account non è più valido o il sistema di gioco pubblicità è obsoleto e non più sostenuto, ed è necessario per verificare l'aggiornamento di gioco.";
	}

	public override string gameAndProfileSavedLocally () {
		return "Il tuo gioco e il profilo è stato salvato in locale.";
	}

	public override string videoAdvertisement () {
		return "VIDEO PUBBLICITA";
	}

	public override string reward () {
		return "Ricompensa";
	}

	public override string areYouReadyToWatchVideoAdvertisement () {
		return "Sei pronto a guardare video pubblicità?";
	}

	public override string gameOver () {
		return "Partita si è conclusa";
	}

	public override string finalLevel () {
		return "La complessità finale";
	}

	public override string finalScore () {
		return "Il punteggio finale";
	}

	public override string repeatGame () {
		// Two zero-width space characters sit between the words. They do not show on screen, but
		// they are counted in Length and make the string unequal to the same words typed without
		// them.
		return "Ripeti il \u200B\u200Bgioco";
	}

	public override string yes () {
		return "Sì";
	}

	public override string no () {
		return "No";
	}

	public override string bonusToMusicUnlockForWatchingSponsorVideo () {
		return "bonus per sbloccare la musica per guardare il video dello sponsor";
	}

	public override string forWatchingSponsorVideo () {
		return "per guardare il video dello sponsor";
	}

	public override string forAdvertisementWatching () {
		return "per la pubblicità guardare";
	}

	public override string bonus () {
		// Goes with forWatchingSponsorVideo and forAdvertisementWatching, which are fragments
		// without a capital letter and read as the continuation of a bonus or reward line.
		return "indennità";
	}

	public override string loading () {
		return "Caricamento";
	}

	public override string contentWarning () {
		return "ATTENZIONE CONTENUTI: allusioni sessuali";
	}

	public override string buy () {
		return "Acquistare";
	}

	public override string tapjoyDelayNote () {
		return "Tapjoy credits possono arrivare con un certo ritardo.";
	}

	public override string purchaseError () {
		return "Errore di Acquisto";
	}

	public override string insufficientFunds () {
		return "Fondi insufficienti";
	}

	public override string videoGallery () {
		// Returns the same capitalized text as videoGalleryMainMenu, while videoGalleryPauseMenu
		// uses mixed case. Each is a separate override, so the text on one screen can change
		// without affecting the others.
		return "VIDEO GALLERIA";
	}

	public override string musicVideoUnlocked () {
		return "Music video sbloccato";
	}

	public override string videoName (int i) {
		// Reads musicVideoNames directly, so i must lie in 0 through 146; any other value raises
		// IndexOutOfRangeException. musicTrackName, by contrast, answers out-of-range input with
		// an empty string.
		return musicVideoNames[i];
	}

	public override string videoGalleryMainMenu () {
		return "VIDEO GALLERIA";
	}

	public override string videoGalleryPauseMenu () {
		// The only gallery caption in mixed case; videoGallery and videoGalleryMainMenu both use
		// capitals.
		return "Video galleria";
	}
}
