/*
 * Supplies the French wording for the game's cloud sync, main menu, purchase, sharing,
 * advertising, game-over and gallery screens by overriding ITranslation's string methods, so any
 * caller that holds an ITranslation gets French text without knowing the language. Most methods
 * return a fixed literal. Music track names come from a switch on an index, and music video titles
 * come from a static array read by index. The text returned by levelCompleted contains a {0}
 * placeholder that must be formatted with a level number before display, e.g.
 * string.Format(levelCompleted(), 5) gives "NIVEAU 5 REMPLI". The only shared state is the static
 * instance and the static title array, and neither changes after type initialization.
 */
using UnityEngine;

/// <summary>
/// Every member here is declared with override, so ITranslation must be a class whose members are
/// virtual or abstract, not an interface. To add a message, declare it there first; otherwise the
/// override here will not compile.
/// </summary>
public class FrenchTranslation : ITranslation {

	/// <summary>
	/// Does nothing, because all data in this class is static; each instance therefore returns
	/// identical text.
	/// </summary>
	public FrenchTranslation(){}
	/// <summary>
	/// Static field initializers run in textual order, so this instance is built before
	/// musicVideoNames is assigned. That does no harm, because the empty constructor reads nothing
	/// and videoName reads the array only when it is called, after type initialization has
	/// finished.
	/// </summary>
	public static FrenchTranslation translation = new FrenchTranslation();

	/// <summary>
	/// Holds 147 titles, at indexes 0 to 146, and videoName returns them by position, so inserting
	/// or reordering entries changes which title goes with which index. Most entries follow an
	/// "artist - title" form, but the text is shown as it stands and nothing splits it.
	/// </summary>
	private static string[] musicVideoNames = new string[]{
		"Lisa Miskovsky - Coming On Strong",
		"Janar Dugalova - Je vois leurs pistes",
		"Bravve - Addiction soudaine",
		"Xue Zhi Qian - Laid (chanson: Lirong Hao)",
		"Edward Maya Feat. Andrea & Costi - L'amour universel",
		"Yin Yang - Il suffit de ne pas aller loin",
		"Katrine Lukins - En direct ce soir",
		"Giada - Assez bientôt",
		"Biting Elbows - The Stampede & Bad MotherFucker",
		"Al.Hy - Tous Seuls Au Monde",
		"Gaytana - Chimie",
		"Gamper & Dadoni feat. Cozy - Loin de la maison",
		"YorGa feat. Brighi - Chaque goutte",
		"Ilona - Le temps est très fragile",
		"Li Xiangxiang Sean Lee - Alors qu'est-ce",
		"Kyle Richardson - Analgésique",
		"Filous feat. James Hersey - Comment je essaie",
		"Alyona Vinnitskaya - Qu'avez-vous fait avec moi",
		"Gusgus - De nouveau",
		"Annsofi - Je suis avec toi",
		"Markus Riva feat. Arthur Dennys - Trop beau",
		"Sarah Brightman - Ange",
		"Noangels - Unravel me (Révélez-moi)",
		"Severina & Učiteljice - Generale",
		"DJ Ella - Briller comme une superstar",
		"Lavika & Kishe - Les gouttes de pluie",
		"Slo - Ne sont pas permis dans le paradis",
		"Alan - Un millier d'os",
		"Zlata feat. Soundstage - Toi et moi",
		"XXANAXX - Jardin",
		"Lillix - Remplacement Fille",
		"Edurne - Je suis ce que je suis",
		"Safari - Essayer de dormir",
		"Vesna Pisarovic & Giuliano - Exécutez loin de moi",
		"Lashyn - Estimations",
		"A.R.M.I.A - Je suis différent",
		"KUOKO クオコ - Oiseaux sur l'escalier de secours",
		"IKA - Choisir",
		"ARID - Danseur brisé",
		"Sera Panico - Actrice",
		"Varvara - Closer",
		"Aggeliki Iliadi - Mes plaintes",
		"Sevara feat. Vyacheslav Butusov - Lettres",
		"Zhou Weixian Jacky - Coeur",
		"Montana - Club",
		"Madara Grēgere and Roberts Pētersons - Carrousel",
		"Radio Killer - écouteurs",
		"Artur Pirojkov and Vera Brejneva - Luna",
		"Erato - Now Go (Maintenant aller)",
		"GARNiDELiA - Fierté",
		"Nikita (band) - Inhaler",
		"Sanaipei - Roi d'amour",
		"Stuck In The Sound - Let's Go",
		"Dj Nejtrino feat Nikita Malinin & El Ray - Je t'aime",
		"Lofelive - Nous sommes jeunes",
		"Chimène Badi - Qui parle d'eux",
		"The Maneken - Coffre Connection",
		"Natasha Laska - Je ne joue pas",
		"Jónsi - Go Do (aller faire)",
		"Karl X Johan - Flammes",
		"Yaroslava - Le ciel dans les mains",
		"Wagakki Band - Tengaku",
		"Nothing But Thieves - Cimetière sifflement",
		"Hot chocolate - Murs",
		"Basshunter ft. Aylar Lie - Nord lumière",
		"Girls' Generation - La génération de filles",
		"DJ Imanotik - Poudre blanche (Go Go Dance / Vika Konvisar)",
		"Margarita Smelyanskaya (Ri) - Maya de la jungle de pierre",
		"Lucky Soul - Blanc poupée russe",
		"Julie Zenatti - D’où je viens",
		"The Wombats - Tokyo (Vampires & Wolves)",
		"Nikita (singer) - Danser dans le noir",
		"Blonde - Higher Ground (feat. Charli Taft) Supérieur",
		"Lidia Fusaro - Bianca",
		"Fenech-Soler - Démons",
		"Desislava - Ressentir",
		"Sound Hackers feat. Chee-Lee - Je me souviendrai",
		"Happy Camper feat. Bouke Zoete - Né avec un esprit Gêné",
		"Uffie - Difficile",
		"Elmira Kalimullina - Bouddha",
		"Kitten - Quartier chinois",
		"Bag Raiders - Lumière du soleil",
		"Karim - Pour toujours",
		"Jenny Jonas ft. Elgit Doda - En coeur",
		"Penguin Prison - Ne jouez pas avec mon argent",
		"Friendly Fires - Blesser",
		"Phenomenal Handclap Band - Le bon",
		"Punks Jump Up feat Dave 1 - M. heures supplémentaires",
		"Karol Ka - Selfie Colado",
		"Mr Little Jeans - Fuyez",
		"Noa feat. 0TU1 - Faux amour",
		"Jinja Safari - Maison en enfoncés",
		"Eight and a Half - Go Ego",
		"The Shins - La spirale de la carabine",
		"Modeselektor with Thom Yorke - Ce",
		"School of Seven Bells - Lafaye",
		"Babí Hainni - Hora H",
		"Miami Horror - Parfois",
		"Half Moon Run - Appelez-moi dans l'après-midi",
		"The Temper Trap - Miracle",
		"Gabriella Cilmi - Symétrie",
		"Chew Lips - Hurricane",
		"AL.dance l'école",
		"NONONO - Yeux hungry",
		"Chasing Grace - Confiance",
		"Mt. Wolf - Lumière faible",
		"Electric Guest - Cette tête je détiens",
		"Kirty - Courir fleuve courir",
		"The Sound Of Arrows - Nova",
		"Funeral Suits - Nous attaquons seulement nous-mêmes",
		"Dillon Francis (ft. T.E.E.D.) - Sans toi",
		"We Have Band - Quelqu'un",
		"Janna Friske - Je rêvais de vous",
		"Florrie - Je veux me contrôler",
		"Alpines - Aucune autre amant",
		"Kasper Bjørke (feat. Tobias Buch) - Rush",
		"Ellie - Je ne peux pas vous aimer plus",
		"Emma Louise - Miroirs",
		"Say Lou Lou - Tout ce que nous touchons",
		"Michael Gray - Borderline",
		"Blood Orange - Vous n'êtes pas assez bon",
		"CHVRCHES - Sous la marée",
		"Hiromi - Tequila sunrise",
		"Fitz & The Tantrums - L'or des fous",
		"Crystal Lake & Mirami - Vacances",
		"Gabrielle - Plus",
		"Brooke Fraser - Rois et reines",
		"Aura Dione - Quelque chose de rien",
		"Nyusha - Tsunami",
		"George FitzGerald (Feat. Boxed In) - Cercle complet",
		"Wanessa Camargo - Cheveux & Soul",
		"Andrea & Costi - Ingrat",
		"Ashley Roberts - Hier",
		"Brice Conrad - Eternelle",
		"Jessica Sutta - Bonbons",
		"ChinKong feat. Karina Koks - Très haut",
		"Tania BerQ - Ce qu'ils disent",
		"Thomas Azier - Angelene",
		"Time and Glass - Nom 505",
		"Chet Faker - Or",
		"Iskui Abalyan - Géométrie de l'Amour",
		"Derrick Hoh - Quand je sais que vous aimez (histoire Version)",
		"Blonde - Higher Ground (feat Charli Taft.)",
		"Jahkarta - Jamais vu le soleil (feat Jacob Luttrell.)",
		"RUFUS - Vous aviez raison",
		"Bukatara - Regarde",
		"Damian Nenow -Les chemins de la haine"		
	};
	
	//Main Menu
	public override string englishLanguageName(){return "French";}
	/// <summary>
	/// Gives the language's name as written in French, while englishLanguageName just above gives
	/// the same language's name in English.
	/// </summary>
	public override string nativeLanguageName(){return "Français";}
	public override string loginToCloud(){return "Connecteznvous au cloud";}
	public override string skipLogin(){return "Sauter Connexion";}
	/// <summary>
	/// A single literal with no placeholders, so the platform version it names and the rest of the
	/// wording can only change by editing the text.
	/// </summary>
	public override string loginToCloudHelp(){return "Cela vous permet de dupliquer les données local lorsque Google+ et jouer sur un certain nombre de dispositifs pour enlever et réinstaller le jeu sans perdre tout progrès et de l'argent virtuel. Au début du jeu sont donnés, avec un grand progrès. Officiellement soutenu pour Android 4.0 et au-dessus.";}
	/// <summary>
	/// The trailing \r\n is part of the returned value, so whatever is displayed or joined after it
	/// starts on a new line.
	/// </summary>
	public override string skipLoginHelp(){return "Utilisez uniquement des données locales. Le déroulement du jeu et de l'argent virtulnoe perdu lorsque vous supprimez jeux. Profitez de cette clause, si pour une raison quelconque vous ne pouvez pas obtenir un service dans Google+.\r\n";}
	public override string synchronization(){return "SYNCHRONISATION";}
	public override string connectingToCloud(){return "Connexion au cloud.";}
	public override string cloudProfileNotFound(){return "Profil ne trouve pas dans le cloud.";}
	public override string savingProfileAndGameToTheCloud(){return "Enregistrement profil et jeu dans le cloud.";}
	public override string failedToLoadCloudProfile(){return "Impossible de charger le profil de cloud.";}
	public override string failedToLoadCloudSaveGame(){return "Impossible de charger le jeu de cloud.";}
	public override string checkingCloudProfile(){return "Vérification profil de cloud.";}
	public override string applyingCloudProfile(){return "Application de profil de cloud.";}
	public override string localAndCloudProfileHaveEqualTimeStamp(){return "Profil local et de cloud \u200B\u200Bont horodatage égale.";}
	public override string loadingCloudSaveGame(){return "Chargement cloud jeu.";}
	public override string youShouldUpdateTheProgram(){return "Vous devez mettre à jour le programme.";}
	/// <summary>
	/// Differs from cloudSaveGameHasNewerVersion only in its first words (profile versus saved
	/// game), so changes to the shared sentences must be made in both.
	/// </summary>
	public override string cloudProfileHasNewerVersion(){return "Profil Cloud possède nouvelle version. Ce programme ne prend pas en charge cette version. Vous devez mettre à jour le programme.";}
	public override string cloudSaveGameHasNewerVersion(){return "Jeu Cloud possède nouvelle version. Ce programme ne prend pas en charge cette version. Vous devez mettre à jour le programme.";}
	public override string cloudProfileCorruptedOverwriting(){return "Profil Cloud est corrompu, en écrasant.";}
	public override string cloudSaveGameCorruptedOverwriting(){return "Jeu Cloud est corrompu, en écrasant.";}
	public override string savingLocalDataToCloud(){return "Sauvegarde des données locales vers le cloud.";}
	public override string errorDuringCloudDataLoading(){return "Erreur lors du chargement de données à partir du cloud.";}
	public override string errorDuringCloudDataSaving(){return "Erreur lors de la sauvegarde de données en cloud.";}
	public override string synchronizationSuccessful(){return "Synchronisation terminée avec succès";}
	public override string profileAndSaveGameSavedToCloud(){return "Profil et jeu sont sauvegardés dans le cloud.";}
	public override string errorSavingProfileAndSaveGameToCloud(){return "Erreur lors de la sauvegarde profil et jeu dans le cloud.";}
	public override string saveGameProgressToCloudByRedButton(){return "Enregistrer la progression dans le nuage par bouton rouge.";}
	/// <summary>
	/// The inner quotes are escaped as \" so that the quoted indicator label stays inside the C#
	/// literal.
	/// </summary>
	public override string dontDeactivateProgramDuringCloudUpload(){return "Ne désactivez pas le programme, alors vous voyez clignoter \"upload vers le cloud\" indicateur, car il peut perturber ajout de données, et vous aurez besoin de reupload les données plus tard.";}
	public override string failedToSaveDataToCloudCaption(){return "Impossible de sauvegarder les données vers le cloud.";}
	/// <summary>
	/// Describes two choices, saving again or ignoring the failure, which match the labels returned
	/// by retry and ignore just below.
	/// </summary>
	public override string failedToSaveDataToCloudText(){return "Impossible d'enregistrer des données dans le nuage. Vous pouvez réenregistrer des données ou ignorer l'échec et conserver les données localement sur ce dispositif. Cependant, il est recommandé de soumettre des données actualisées de ce dispositif dès que possible pour éviter les conflits de données à l'avenir.";}
	public override string retry(){return "Répétition";}
	public override string ignore(){return "Ignorer";}

	/// <summary>
	/// All-caps captions such as this one carry their casing in the literal itself, so changing the
	/// case here changes it on screen.
	/// </summary>
	public override string colorTubes(){return "TUYAUX DE COULEUR";}
	public override string bestScore(){return "Meilleur score";}
	public override string newGame(){return "Nouveau jeu";}
	public override string continueSavedGame(){return "Continuer partie";}
	public override string advertising(){return "LA PUBLICITÉ";}
	public override string options(){return "Paramètres";}
	public override string deleteSaveGameCaption(){return "Supprimer le jeu?";}//Do you want to delete saved game?
	/// <summary>
	/// The trailing space is part of the value, so text appended directly after it needs no
	/// separator of its own.
	/// </summary>
	public override string version(){return "version ";}
	/// <summary>
	/// The leading space is part of the value, so a number placed directly in front of it reads as
	/// "49 niveaux" without any added space.
	/// </summary>
	public override string levels(){return " niveaux";}
	public override string forGameRating(){return "pour l'évaluation du jeu";}
	public override string deleteSaveGameText(){return "Il ya une partie sauvegardée. Si vous préférez commencer une nouvelle partie, une partie sauvegardée sera effacé. Êtes-vous sûr de vouloir supprimer une partie sauvegardée?";}
	public override string purchases(){return "ACHATS";}
	public override string removeInGameVideoAds(){return "Retirer vidéo publicité in-game";}
	public override string removeInGameStaticAds(){return "Retirer statique publicité in-game";}
	public override string removeBanner(){return "Retirer bannière";}
	public override string removeMenuBanner(){return "Retirez le menu bannière";}
	public override string removeIngameBanner(){return "Retirez du jeu bannière";}
	public override string netUnbind(){return "Suppression de toutes les quatre caractéristiques délie le jeu à partir d'Internet. Publicités, cependant, peuvent être consultés à partir du menu principal.";}
	public override string unlockNextStage(){return "Débloquez étape suivante";}
	public override string unlockAllLevelsAndGallery(){return "Débloquer tous les niveaux et la galerie";}
	/// <summary>
	/// The point amount is written into the text rather than passed in as a parameter, so this
	/// string must be edited whenever that amount differs.
	/// </summary>
	public override string addPointsToMusicUnlock(){return "Ajouter 1000000 des points à la musique déverrouillage";}
	/// <summary>
	/// Starts in lower case with no leading space, so whatever is placed before it has to supply
	/// its own separator.
	/// </summary>
	public override string pointsLeftForFullMusicUnlock(){return "points laissés jusqu'à l'ouverture de la musique.";}//points left to full music unlock.
	public override string musicIsFullyUnlocked(){return "La musique est entièrement débloqué.";}
	/// <summary>
	/// Begins with ". " so that it can follow a preceding sentence that lacks its own full stop,
	/// e.g. "…déverrouillage" + areYouSure() gives "…déverrouillage. Êtes-vous sûr?".
	/// </summary>
	public override string areYouSure(){return ". Êtes-vous sûr?";}
	public override string shuffle(){return "Mélanger";}
	public override string unlocked(){return "Ouvert";}
	/// <summary>
	/// Maps track indexes 0 to 16 to seventeen French names, e.g. 3 gives "Brise de mer" and 16
	/// gives "Fourmilière urbaine". Indexes outside that range do not throw.
	/// </summary>
	public override string musicTrackName(int trackIndex){
		switch (trackIndex) {
			case  0: return "Vents";
			case  1: return "Labyrinthe";
			case  2: return "Chercheur";
			case  3: return "Brise de mer";
			case  4: return "Au-dessus des nuages";
			case  5: return "Solaire";
			case  6: return "Mélodie Rainy";
			case  7: return "Savane";
			case  8: return "Soirée d'hiver";
			case  9: return "Vol";
			case 10: return "Le dernier train";
			case 11: return "Nuit Hong Kong";
			case 12: return "Ciel étoilé";
			case 13: return "Chats sur le toit";
			case 14: return "Glaçons de printemps";
			case 15: return "La fureur de l'océan";
			case 16: return "Fourmilière urbaine";
			// Any index other than 0 to 16, including negatives such as -1 and values such as 17,
			// returns string.Empty. This differs from videoName, which throws when its index is
			// out of range.
			default: return string.Empty;
		}
	}

	public override string gallery(){return "GALERIE";}
	/// <summary>
	/// A single letter that callers can place in front of a level number; it is not a full word.
	/// </summary>
	public override string levelLetter(){return "N";}//Level
	public override string tubes(){return "tuyaux";}
	public override string score(){return "Score";}
	public override string turn(){return "Tour";}
	public override string newBestTurn(){return "Nouveau meilleur tour";}//Inscription about new best turn
	public override string gameSaved(){return "JEU ENREGISTRER";}//Game saved message about pressing yes button.
	public override string resumeGame(){return "Retour au jeu";}//Don't save game button.
	public override string toMainMenu(){return "Dans le menu principal";}
	public override string difficultyLevel(){return "NIVEAU DE DIFFICULTE";}

	public override string helpCaption(){return "SUR LE JEU";}
	/// <summary>
	/// The \r\n\r\n inside the literal makes a blank line between the gameplay paragraph and the
	/// feedback paragraph, and that break travels with the text.
	/// </summary>
	public override string helpText(){return "Créer un système fermé de tuyaux pour les supprimer. Disposez les tuyaux de sorte que les couleurs de leur dernier match. Le système plus fermé, plus les points sont donnés. Avec la complexité croissante de la variabilité du tube augmente, ainsi que les points donnés par leur suppression. Ouvrez les niveaux élevés de complexité et de morceaux de musique. Un double-clic tourne le tube dans le sens horaire.\r\n\r\nSi vous avez trouvé une erreur dans le jeu ou la traduction, se il vous plaît laissez-moi savoir. Si vous aimez ce jeu, ne oubliez pas de l'évaluer sur App Store :-).";}//Writing in help frame.
	public override string shareWithFriends(){return "PARTAGER AVEC DES AMIS";}//Share with friends.
	public override string forSocialNetworkPublication(){return "pour la publication de réseau social";}//For social network publication.
	public override string fullGameTitle(){return "Tuyaux de couleur de Lorneren";}
	/// <summary>
	/// The counts are fixed in the literal and must be kept in step with the data by hand: 17
	/// matches the cases 0 to 16 in musicTrackName, and 147 matches the length of musicVideoNames.
	/// </summary>
	public override string gameShortDescription(){return "Puzzle musicale. 49 niveaux, 17 morceaux de musique, 147 vidéos de musique!";}//Musical puzzle. 49 levels, 17 music tracks, 147 music videos!
	/// <summary>
	/// Repeats the 147 from gameShortDescription, so adding a music video means updating both
	/// strings.
	/// </summary>
	public override string gameMinimalDescription(){return "Puzzle Musical, 147 vidéos musicales!";}//Musical puzzle, 147 music videos!
	public override string failedToLoginToFacebook(){return "Impossible de se connecter à Faceboo";}
	public override string facebookShareError(){return "Facebook erreur de publication";}
	public override string facebookShareCancelled(){return "Facebook publication annulée";}
	public override string facebookShareSuccess(){return "Facebook publication succès";}
	public override string failedToRequestTwitterToken(){return "Échec de la demande de jeton Twitter";}
	public override string failedToAccessTwitterToken(){return "Impossible d'accéder à Twitter jeton";}
	public override string tweetSuccessfullyPosted(){return "Tweet publié avec succès";}
	public override string failedToPostTweet(){return "Impossible de publier le tweet";}
	/// <summary>
	/// Together with submit and cancel just below, gives the prompt and the two button labels for
	/// entering a PIN.
	/// </summary>
	public override string inputTwitterPIN(){return "Entrée Twitter PIN";}
	public override string submit(){return "Envoyer";}
	public override string cancel(){return "Annuler";}
	
	//Video gallery frame.
	public override string levelCompleted(){return "NIVEAU {0} REMPLI";}//Level N completed.
	/// <summary>
	/// Has no placeholder, unlike levelCompleted just above, so it can be shown without formatting.
	/// </summary>
	public override string availableMusicVideos(){return "Clips disponibles";}
	public override string rateGame(){return "Évaluer";}
	public override string continueGame(){return "Procéder";}

	//Advertisement problem frame.
	public override string advertisementProblem(){return "PROBLÈMES AVEC UNE PUBLICITÉ";}//ADVERTISEMENT PROBLEM
	/// <summary>
	/// Ends with three \r\n pairs, which add empty lines below the message when it is shown. The
	/// inner quotes around the button name are escaped as \".
	/// </summary>
	public override string networkError(){return "Une fois connecté sur le compte de la publicité trouvé un problème de réseau. Essayez de vous reconnecter et cliquez sur \"Mise à jour\".\r\n\r\n\r\n";}//Yes, unfortunately, there was probably an Internet connection problem. Try to sign in again and click \"Refresh\". \r\n\r\n\r\n
	/// <summary>
	/// A long single literal with escaped quotes and no line breaks, so any wrapping on screen
	/// comes from the display, not from the text.
	/// </summary>
	public override string possibleAccountError(){return "Bien relié à la publicité compte certains problèmes. En cas de problèmes avec l'Internet, essayez de vous reconnecter et cliquez sur \"Mise à jour\". Il est également possible que soit le compte ne est plus système de publicité valide ou vnturiigrovaya est obsolète et ne est plus pris en charge, et vous devriez vérifier les mises à jour du jeu.";}//Yes, probably something does not work well with the advertising network account. In the case of connectivity problems with the Internet, try to sign in again and click \"Refresh\". It is also possible that either the account is no more valid of the advertising system or the in-game language is obsolete and it is no more supported, and you should check game updates.
	public override string gameAndProfileSavedLocally(){return "Votre jeu et le profil a été enregistré localement.";}//Your game and profile are saved locally.

	//Video advertisement frame
	public override string videoAdvertisement(){return "PUBLICITE VIDEO";}
	/// <summary>
	/// A short label with no placeholder, so any reward amount shown beside it has to be added by
	/// the caller.
	/// </summary>
	public override string reward(){return "Récompense";}
	public override string areYouReadyToWatchVideoAdvertisement(){return "Êtes-vous prêt à regarder la vidéo annonce?";}//Are you ready to watch video advertisement?

	//Game over frame
	public override string gameOver(){return "JEU TERMINÉ";}
	public override string finalLevel(){return "Le niveau final";}
	public override string finalScore(){return "Le score final";}
	public override string repeatGame(){return "Répétez le jeu";}//Repeat game
	public override string yes(){return "Oui";}
	public override string no(){return "Non";}

	//Tap joy frame
	public override string bonusToMusicUnlockForWatchingSponsorVideo(){return "bonus à déverrouiller la musique pour regarder commanditaire vidéo";}
	/// <summary>
	/// Starts in lower case because it is a trailing phrase, like forAdvertisementWatching below,
	/// meant to follow an amount or bonus text rather than stand alone.
	/// </summary>
	public override string forWatchingSponsorVideo(){return "pour regarder commanditaire vidéo";}
	public override string forAdvertisementWatching(){return "pour la publicité observation";}
	public override string bonus(){return "bonus";}

	//Music gallery frame.
	public override string loading(){return "Chargement";}
	/// <summary>
	/// The all-caps prefix before the colon is part of the literal, so the warning's emphasis does
	/// not depend on how it is displayed.
	/// </summary>
	public override string contentWarning(){return "AVERTISSEMENT CONTENU: insinuation sexuelle";}
	public override string buy(){return "Acheter";}
	/// <summary>
	/// A plain notice with no placeholders or line breaks.
	/// </summary>
	public override string tapjoyDelayNote(){return "Crédits de Tapjoy peuvent arriver après un certain retard.";}

	public override string purchaseError(){return "Erreur d'achat";}
	/// <summary>
	/// Returned as written, with no error code or amount added.
	/// </summary>
	public override string insufficientFunds(){return "L'insuffisance des fonds";}

	//VideoGalleryFrame
	public override string videoGallery(){return "GALERIE VIDEO";}
	/// <summary>
	/// Has no placeholder, so the title of the unlocked video has to be shown separately, for
	/// example from videoName.
	/// </summary>
	public override string musicVideoUnlocked(){return "Clip musical déverrouillé";}
	/// <summary>
	/// Reads musicVideoNames directly, so i must be in the range 0 to 146. videoName(0) returns the
	/// first title and videoName(146) the last, while any other value, such as -1 or 147, throws
	/// IndexOutOfRangeException.
	/// </summary>
	public override string videoName(int i){return musicVideoNames[i];}
	/// <summary>
	/// Returns the same words as videoGallery, in upper case like the other captions, while
	/// videoGalleryPauseMenu below uses mixed case. Changing the wording therefore means editing
	/// all three.
	/// </summary>
	public override string videoGalleryMainMenu(){return "GALERIE VIDEO";}
	public override string videoGalleryPauseMenu(){return "Galerie video";}
}
