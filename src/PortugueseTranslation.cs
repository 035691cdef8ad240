/// <summary>
/// Supplies the Portuguese text for the game's interface, one fixed string per method, by
/// overriding the members declared on ITranslation. Callers reach it through the shared static
/// instance, and each method returns its text directly with no state and no formatting, so calls
/// can come in any order. Most methods return a constant literal. musicTrackName and videoName are
/// the only ones that take an index: the first picks a track name through a switch, and the second
/// reads from a static array of music video titles. Some strings are fragments or format templates,
/// so callers must join them with numbers or other text.
/// </summary>
public class PortugueseTranslation : ITranslation {
    /// <summary>
    /// One instance is built when the class is initialised and is shared by every caller. The class
    /// has no instance fields, so sharing it carries no per-caller state.
    /// </summary>
    public static PortugueseTranslation translation = new PortugueseTranslation();

    /// <summary>
    /// Titles returned by videoName, read by zero-based position. The numbered marker comments
    /// split the list into five groups for reading only: indices run on from one group to the next,
    /// so inserting, removing or reordering an entry shifts every title after it to a new index.
    /// The array is private and is only read, never written, by this class.
    /// </summary>
    private static string[] musicVideoNames =
    /*1*/        { "Lisa Miskovsky - Coming On Strong", "Janar Dugalova - Eu vejo suas faixas", "Bravve - Addiction súbita",
        "Xue Zhi Qian - Feio (canção: Lirong Hao)", "Edward Maya Feat. Andrea & Costi - Amor universal",
        "Yin Yang - Só não vá embora", "Katrine Lukins - Esta noite ao vivo", "Giada - Pouco tempo suficiente",
        "Biting Elbows - The Stampede & Bad MotherFucker", "Al.Hy - All Only In The World (Tudo só no mundo)",
        "Gaytana - Química", "Gamper & Dadoni feat. Cozy - Longe de casa",
        "YorGa feat. Brighi - Cada gota", "Ilona - O tempo é muito frágil", "Li Xiangxiang Sean Lee - Então, o que",
        "Kyle Richardson - Analgésico", "Filous feat. James Hersey - Como eu tente", "Alyona Vinnitskaya - O que você fez para mim",
        "Gusgus - Novamente", "Annsofi - Estou com você", "Markus Riva feat. Arthur Dennys - Muito bonita",
        "Sarah Brightman - Anjo", "Noangels - Unravel me (Resolver me)", "Severina & Učiteljice - Generale",
        "DJ Ella - Brilhar como uma estrela mundial", "Lavika & Kishe - Pingos de chuva", "Slo - Não admitido no paraíso",
        "Alan - Mil ossos", "Zlata feat. Soundstage - Você e eu", "XXANAXX - Jardim",
        "Lillix - Substituição da menina", "Edurne - Sou como sou", "Safari - Tentando dormir",

    /*2*/        "Vesna Pisarovic & Giuliano - Fugir de mim", "Lashyn - Estimativas", "A.R.M.I.A - Eu sou diferente",
        "KUOKO クオコ - Pássaros na escada de incêndio", "IKA - Escolher", "ARID - Dançarino quebrado",
        "Sera Panico - Atriz", "Varvara - Mais próximo", "Aggeliki Iliadi - Minha reclamações",
        "Sevara feat. Vyacheslav Butusov - Cartas", "Zhou Weixian Jacky - Coração", "Montana - Clube",
        "Madara Grēgere and Roberts Pētersons - Carrossel", "Radio Killer - Fones de ouvido",
        "Artur Pirojkov and Vera Brejneva - Luna", "Erato - Agora vá", "GARNiDELiA - Orgulho",
        "Nikita (band) - Inalar", "Sanaipei - Rei de amor", "Stuck In The Sound - Vamos lá",
        "Dj Nejtrino feat Nikita Malinin & El Ray - Eu te amo", "Lofelive - Nós somos jovens",
        "Chimène Badi - Quem fala deles", "The Maneken - Conexão Segura", "Natasha Laska - Eu não jogo",
        "Jónsi - Vá, faça", "Karl X Johan - Chamas",
        "Yaroslava - O céu nas mãos", "Wagakki Band - Tengaku",
        "Nothing But Thieves - Cemitério assobio", "Hot chocolate - Paredes",

    /*3*/        "Basshunter ft. Aylar Lie - Aurora boreal", "Girls' Generation - Geração de garotas",
        "DJ Imanotik - Pó branco (Go Go Dance / Vika Konvisar)", "Margarita Smelyanskaya (Ri) - Maya da selva de pedra",
        "Lucky Soul - Boneca russa branco", "Julie Zenatti - Where I come from (De onde eu venho)",
        "The Wombats - Tokyo (Vampires & Wolves)", "Nikita (singer) - Dançando no Escuro", "Blonde - Higher Ground (feat. Charli Taft) Superior",
        "Lidia Fusaro - Bianca",
        "Fenech-Soler - Demônios", "Desislava - Sentir", "Sound Hackers feat. Chee-Lee - Eu vou lembrar",
        "Happy Camper feat. Bouke Zoete - Nasce com uma mente incomodado", "Uffie - Difícil", "Elmira Kalimullina - Buda",
        "Kitten - Chinatown", "Bag Raiders - Luz solar", "Karim - Para sempre", "Jenny Jonas ft. Elgit Doda - No coração",
        "Penguin Prison - Não mexa com meu dinheiro", "Friendly Fires - Causando dor", "Phenomenal Handclap Band - The Right One (O certo)",
        "Punks Jump Up feat Dave 1 - Mr Overtime (Sr Horas extras)", "Karol Ka - Selfie Colado",
        "Mr Little Jeans - Fugir",

    /*4*/        "Noa feat. 0TU1 - Amor falso", "Jinja Safari - Casa afundado", "Eight and a Half - Go Ego",
        "The Shins - Espiral do Rifle", "Modeselektor with Thom Yorke - Este", "School of Seven Bells - Lafaye",
        "Babí Hainni - Hora H", "Miami Horror - às vezes", "Half Moon Run - Me chamar no período da tarde",
        "The Temper Trap - Milagre", "Gabriella Cilmi - Simetria", "Chew Lips - Furacão",
        "AL.dance Escola", "NONONO - Olhos famintos", "Chasing Grace - Confiar em",
        "Mt. Wolf - Luz baixa", "Electric Guest - This Head I Hold (Eu segurar esta cabeça)",
        "Kirty - Run River Run (Rio correr)", "The Sound Of Arrows - Nova", "Funeral Suits - We Only Attack Ourselves (Nós só atacar-nos)",
        "Dillon Francis (ft. T.E.E.D.) - Sem você", "We Have Band - Alguém", "Janna Friske - Sonhei com você", "Florrie - Eu quero me controlar",
        "Alpines - Nenhum outro amante", "Kasper Bjørke (feat. Tobias Buch) - Rush (Pressa)", "Ellie - Não posso te amar mais",
        "Emma Louise - Espelhos", "Say Lou Lou - Everything We Touch (Tudo o que tocamos)", "Michael Gray - Borderline (Linha de fronteira)",
        "Blood Orange - Você não é bom o suficiente",

    /*5*/        "CHVRCHES - Under The Tide (Sob o influxo)",
        "Hiromi - Tequila sunrise (Tequila nascer do sol)", "Fitz & The Tantrums - Ouro dos tolos",
        "Crystal Lake & Mirami - Feriado", "Gabrielle - Mais", "Brooke Fraser - Reis e rainhas",
        "Aura Dione - Algo do Nada", "Nyusha - Tsunami", "George FitzGerald (Feat. Boxed In) - Círculo completo",
        "Wanessa Camargo - Cabelo e alma", "Andrea & Costi - Ingrato", "Ashley Roberts - Ontem",
        "Brice Conrad - Eterno", "Jessica Sutta - Doce", "ChinKong feat. Karina Koks - High up (Alto)",
        "Tania BerQ - O que eles disseram", "Thomas Azier - Angelene", "Time and Glass - Nome 505",
        "Chet Faker - Ouro", "Iskui Abalyan - Geometria do amor ", "Derrick Hoh - Quando eu sei que você ama (Versão Story)",
        "Blonde - Higher Ground (feat Charli Taft.)", "Jahkarta - Nunca vi o sol (Façanha Jacob Luttrell)",
        "RUFUS - Você estava certo", "Bukatara - Veja", "Damian Nenow - Caminhos do ódio"
    };

    /// <summary>
    /// Gives the language's name in English, while nativeLanguageName gives it in Portuguese. A
    /// language picker can use the two together.
    /// </summary>
    public override string englishLanguageName() {
        return "Portuguese";
    }

    public override string nativeLanguageName() {
        return "Português";
    }

    public override string loginToCloud() {
        return "Entre para nuvem";
    }

    public override string skipLogin() {
        return "Ir de login";
    }

    public override string loginToCloudHelp() {
        // The help text for the cloud login choice. It is one long literal with no line breaks, so
        // any wrapping is left to the control that shows it.
        return "Isso permitirá duplicar dados locais em serviço Google+ e jogar em qualquer número de dispositivos, facilmente remover e reinstalar o jogo sem perder o progresso e dinheiro virtual. No jogo começar os dados com maior progresso é escolhido. Oficialmente suportado para Android 4.0 e acima.";
    }

    public override string skipLoginHelp() {
        // The two trailing \r\n pairs are part of the returned value, so whatever displays it adds
        // blank lines after the last sentence.
        return "Utilize apenas dados locais. Progresso no jogo e dinheiro virtual são perdidos na remoção jogo. Utilize este se por algum motivo você não pode acessar o Google+ serviço.\r\n\r\n";
    }

    public override string synchronization() {
        return "SINCRONIZAÇÃO";
    }

    public override string connectingToCloud() {
        return "Conectando-se a nuvem.";
    }

    public override string cloudProfileNotFound() {
        return "Perfil de nebulosidade não encontrado.";
    }

    public override string savingProfileAndGameToTheCloud() {
        return "Salvando perfil e jogo para a nuvem.";
    }

    public override string failedToLoadCloudProfile() {
        return "Falha ao carregar o perfil da nuvem.";
    }

    public override string failedToLoadCloudSaveGame() {
        // Returned exactly as written, including both trailing periods.
        return "Falha ao carregar o jogo da nuvem..";
    }

    public override string checkingCloudProfile() {
        return "Verificando perfil nuvem.";
    }

    public override string applyingCloudProfile() {
        return "Aplicando perfil nuvem.";
    }

    public override string localAndCloudProfileHaveEqualTimeStamp() {
        return "Perfil local e perfil nuvem tem carimbo de tempo iguais.";
    }

    public override string loadingCloudSaveGame() {
        return "Carregando nuvem salvar jogo.";
    }

    public override string youShouldUpdateTheProgram() {
        return "Você deve atualizar o programa.";
    }

    public override string cloudProfileHasNewerVersion() {
        return "Perfil nuvem tem nova versão. Este programa não suporta esta versão. Você deve atualizar o programa.";
    }

    public override string cloudSaveGameHasNewerVersion() {
        return "Jogo nuvem tem nova versão. Este programa não suporta esta versão. Você deve atualizar o programa.";
    }

    public override string cloudProfileCorruptedOverwriting() {
        return "Nuvem perfil está corrompido, substituindo.";
    }

    public override string cloudSaveGameCorruptedOverwriting() {
        return "Nuvem jogo está corrompido, substituindo.";
    }

    public override string savingLocalDataToCloud() {
        return "Salvando dados locais para a nuvem.";
    }

    public override string errorDuringCloudDataLoading() {
        return "Erro durante o carregamento de dados a partir da nuvem.";
    }

    public override string errorDuringCloudDataSaving() {
        return "Erro durante a poupança de dados em nuvem.";
    }

    public override string synchronizationSuccessful() {
        return "Sincronização bem-sucedida.";
    }

    public override string profileAndSaveGameSavedToCloud() {
        return "Perfil e jogo são guardados para a nuvem.";
    }

    public override string errorSavingProfileAndSaveGameToCloud() {
        return "Erro durante salvar perfil e jogo para a nuvem.";
    }

    public override string saveGameProgressToCloudByRedButton() {
        return "Salvar o progresso do jogo para a nuvem com o botão vermelho.";
    }

    public override string dontDeactivateProgramDuringCloudUpload() {
        // The inner quotes are escaped, so the caller gets literal double quotes around the quoted
        // label.
        return "Se você ver \"Enviar para a nuvem\" imagem estiver piscando, então não desativar programa. Pode interromper o carregamento de dados, e você terá de reupload os dados mais tarde.";
    }

    public override string failedToSaveDataToCloudCaption() {
        return "Erro ao gravar dados para a nuvem.";
    }

    public override string failedToSaveDataToCloudText() {
        // A long explanatory body. failedToSaveDataToCloudCaption supplies the title shown above
        // it, and retry and ignore supply the button labels that match the two choices it
        // describes.
        return "Falha ao salvar dados para a nuvem. Você pode tentar novamente, para guardar dados ou ignorar a falha e manter os dados localmente no dispositivo. No entanto, recomenda-se a apresentar dados atualizados para a nuvem a partir deste dispositivo o mais rapidamente possível para evitar conflitos de dados no futuro.";
    }

    public override string retry() {
        return "Repita";
    }

    public override string ignore() {
        return "Ignorar";
    }

    public override string colorTubes() {
        return "TUBOS COLORIDOS";
    }

    public override string bestScore() {
        return "Melhor ponto";
    }

    public override string newGame() {
        return "Novo jogo";
    }

    public override string continueSavedGame() {
        return "Continuar jogo";
    }

    public override string advertising() {
        return "PROPAGANDA";
    }

    public override string options() {
        return "Definições";
    }

    public override string deleteSaveGameCaption() {
        return "Excluir um jogo salvo?";
    }

    public override string version() {
        // The trailing space belongs to the value, so a version number appended right after it
        // reads as "versão 1.2" rather than running into the word.
        return "versão ";
    }

    public override string levels() {
        // The leading space belongs to the value, so a count put directly before it reads as "49
        // níveis". The string is meant to follow a number, not to stand alone.
        return " níveis";
    }

    public override string forGameRating() {
        return "para a avaliação do jogo";
    }

    public override string deleteSaveGameText() {
        // The body text for the delete prompt. deleteSaveGameCaption supplies its title, and yes
        // and no supply the answer labels.
        return "Há um jogo salvo. Se preferir começar um novo jogo, um jogo salvo serão apagados. Tem certeza de que deseja excluir um jogo salvo?";
    }

    public override string purchases() {
        return "COMPRAS";
    }

    public override string removeInGameVideoAds() {
        return "Remova os anúncios em vídeo in-game";
    }

    public override string removeInGameStaticAds() {
        return "Remova os anúncios in-game estática";
    }

    public override string removeBanner() {
        return "Remover bandeira";
    }

    public override string removeMenuBanner() {
        return "Remover bandeira de menu";
    }

    public override string removeIngameBanner() {
        return "Remova bandeira de jogo";
    }

    public override string netUnbind() {
        // One sentence that describes the four removal options above as a group. It carries no
        // count that changes at runtime, so changing the set of options means editing this text by
        // hand.
        return "Remoção de todas as quatro características libera o jogo de internet. Anúncios, no entanto, pode ser visto a partir do menu principal.";
    }

    public override string unlockNextStage() {
        return "Desbloquear próxima fase";
    }

    public override string unlockAllLevelsAndGallery() {
        return "Desbloquear todos os níveis e galeria";
    }

    public override string addPointsToMusicUnlock() {
        // The amount 1000000 is written into the sentence itself. Changing the real unlock amount
        // elsewhere does not change this text.
        return "Adicione 1000000 pontos para desbloquear música";
    }

    public override string pointsLeftForFullMusicUnlock() {
        // Starts in lower case with no leading number because it follows a count supplied by the
        // caller. For example, 250000 followed by a space and this text reads as a full sentence.
        return "pontos à esquerda para desbloquear a música completa.";
    }

    public override string musicIsFullyUnlocked() {
        return "A música é totalmente desbloqueado.";
    }

    public override string areYouSure() {
        // Starts with a period and a space, so it is appended to an earlier statement. Appended to
        // "Desbloquear próxima fase", it gives "Desbloquear próxima fase. Você tem certeza?".
        return ". Você tem certeza?";
    }

    public override string shuffle() {
        return "Misturar";
    }

    public override string unlocked() {
        return "Aberto";
    }

    /// <summary>
    /// Maps a track index to its name through the switch. Indices 0 to 16 give the 17 names, which
    /// matches the 17 tracks in gameShortDescription. Any other value, such as -1 or 17, falls to
    /// the default case and returns an empty string rather than throwing. For example, 3 returns
    /// "Brisa do mar" and 17 returns "". Adding a track needs a new case here; otherwise its name
    /// shows as blank.
    /// </summary>
    public override string musicTrackName(int trackIndex) {
        switch (trackIndex) {
            case 0: return "Ventos";
            case 1: return "Labirinto";
            case 2: return "Investigador";
            case 3: return "Brisa do mar";
            case 4: return "Acima das nuvens";
            case 5: return "Solar";
            case 6: return "Melodia chuvoso";
            case 7: return "Savana";
            case 8: return "Inverno noite";
            case 9: return "Vôo";
            case 10: return "O último trem";
            case 11: return "Noite Hong Kong";
            case 12: return "Céu estrelado";
            case 13: return "Gatos no telhado";
            case 14: return "Pingentes Primavera";
            case 15: return "Fúria do oceano";
            case 16: return "Formigueiro urbano";
            default: return string.Empty;
        }
    }

    public override string gallery() {
        return "GALERIA";
    }

    public override string levelLetter() {
        // A single letter used as a short prefix for a level number where space is tight.
        return "N";
    }

    public override string tubes() {
        return "tubos";
    }

    public override string score() {
        return "Ponto";
    }

    public override string turn() {
        return "Vez";
    }

    public override string newBestTurn() {
        return "New melhor jogada";
    }

    public override string gameSaved() {
        return "JOGO SALVAR";
    }

    public override string resumeGame() {
        return "De volta ao jogo";
    }

    public override string toMainMenu() {
        return "No menu principal";
    }

    public override string difficultyLevel() {
        return "NÍVEL DE DIFICULDADE";
    }

    public override string helpCaption() {
        return "QUEM JOGO";
    }

    public override string helpText() {
        // The \r\n\r\n in the middle splits the help into two paragraphs: the first covers how to
        // play and the second covers feedback and rating.
        return "Criar um sistema fechado de tubos para removê-los. Organize os canos para que as cores de seu último jogo. O sistema mais fechado, mais pontos são dadas. Com o aumento da complexidade da variabilidade dos tubos aumenta, bem como os pontos de dados por sua remoção. Abra os altos níveis de complexidade e faixas de música. Clicando duas vezes transforma o horário tubo.\r\n\r\nSe você encontrou um erro no jogo ou tradução, por favor me avise. Se você gosta deste jogo, não se esqueça de avaliá-lo na App Store :-).";
    }

    public override string shareWithFriends() {
        return "COMPARTILHE COM AMIGOS";
    }

    public override string forSocialNetworkPublication() {
        return "para publicação rede social";
    }

    public override string fullGameTitle() {
        return "Tubos coloridos da Lorneren";
    }

    public override string gameShortDescription() {
        // The counts of 49 levels, 17 tracks and 147 videos are fixed text. The 17 matches the
        // cases in musicTrackName. None of the three numbers is worked out from data, so each must
        // be edited by hand if the content changes.
        return "O quebra-cabeça musical. 49 níveis, 17 faixas musicais, vídeos de música 147!";
    }

    public override string gameMinimalDescription() {
        return "quebra-cabeça musical, 147 vídeos de música!";
    }

    public override string failedToLoginToFacebook() {
        return "Falha para acessar Facebook";
    }

    public override string facebookShareError() {
        return "Facebook erro publicação";
    }

    public override string facebookShareCancelled() {
        return "Publicação Facebook cancelada";
    }

    public override string facebookShareSuccess() {
        return "Facebook publicação sucesso";
    }

    public override string failedToRequestTwitterToken() {
        return "Falha ao solicitar Twitter de token";
    }

    public override string failedToAccessTwitterToken() {
        return "Falha ao acessar o Twitter de token";
    }

    public override string tweetSuccessfullyPosted() {
        return "Tweet publicado com êxito";
    }

    public override string failedToPostTweet() {
        return "Não é possível publicar o tweet";
    }

    public override string inputTwitterPIN() {
        return "Entrada Twitter PIN";
    }

    public override string submit() {
        return "Enviar";
    }

    public override string cancel() {
        return "Cancelar";
    }

    public override string levelCompleted() {
        // Holds a {0} placeholder for string.Format. For example, string.Format(levelCompleted(),
        // 7) gives "NÍVEL 7 PREENCHIDO". Showing the text without formatting displays the braces
        // literally.
        return "NÍVEL {0} PREENCHIDO";
    }

    public override string availableMusicVideos() {
        return "Vídeos de música disponíveis";
    }

    public override string rateGame() {
        return "Avaliar";
    }

    public override string continueGame() {
        return "Continuar";
    }

    public override string advertisementProblem() {
        return "PROBLEMAS COM UMA PROPAGANDA";
    }

    public override string networkError() {
        // The quoted "Update" matches a button label that is not translated here. The three
        // trailing \r\n pairs add blank lines below the message.
        return "Quando estiver conectado à conta de publicidade encontrado um problema de rede. Tente reconectar e clique em \"Update\".\r\n\r\n\r\n";
    }

    public override string possibleAccountError() {
        // A longer form of networkError for when the cause is unknown. It names the same "Update"
        // action, so both messages point the user to one control.
        return "Quando estiver conectado à publicidade conta alguns problemas. Em caso de problemas com a internet, tente ligar novamente e clique em \"Update\". Também é possível que a conta já não é válido ou sistema de publicidade vnturiigrovaya é obsoleto e não mais suportada, e você deve verificar se há atualizações do jogo.";
    }

    public override string gameAndProfileSavedLocally() {
        return "Jogo e perfil foram salvas localmente.";
    }

    public override string videoAdvertisement() {
        return "PUBLICIDADE VIDEO";
    }

    public override string reward() {
        return "Recompensa";
    }

    public override string areYouReadyToWatchVideoAdvertisement() {
        return "Você está pronto para assistir vídeo anúncio?";
    }

    public override string gameOver() {
        return "JOGO TERMINADO";
    }

    public override string finalLevel() {
        return "O nível final";
    }

    public override string finalScore() {
        return "A pontuação final";
    }

    public override string repeatGame() {
        return "Repita o jogo";
    }

    public override string yes() {
        return "Sim";
    }

    public override string no() {
        return "Não";
    }

    public override string bonusToMusicUnlockForWatchingSponsorVideo() {
        // Starts in lower case with no amount, so it follows a bonus value supplied by the caller,
        // such as "50000 bônus para destravar…".
        return "bônus para destravar a música para assistir a um vídeo patrocinador";
    }

    public override string forWatchingSponsorVideo() {
        return "para assistir a um vídeo do patrocinador";
    }

    public override string forAdvertisementWatching() {
        return "para a propaganda observação";
    }

    public override string bonus() {
        return "bônus";
    }

    public override string loading() {
        return "Carregamento";
    }

    public override string contentWarning() {
        return "ATENÇÃO CONTEÚDO: insinuação sexual";
    }

    public override string buy() {
        return "Comprar";
    }

    public override string tapjoyDelayNote() {
        // The note is shown with purchases whose credits arrive later. It states only that a delay
        // can happen and sets no time limit.
        return "Tapjoy credits podem chegar após algum atraso.";
    }

    public override string purchaseError() {
        return "Erro de compra";
    }

    public override string insufficientFunds() {
        return "Fundos insuficientes";
    }

    public override string videoGallery() {
        return "GALERIA DE VÍDEOS";
    }

    public override string musicVideoUnlocked() {
        return "O vídeo da música desbloqueado";
    }

    /// <summary>
    /// Indexes musicVideoNames directly with no range check. A value below 0 or past the last entry
    /// throws IndexOutOfRangeException instead of returning an empty string, unlike musicTrackName.
    /// For example, 0 returns the first title in the first marked group. Because the array is
    /// created when the class is initialised, it is never null here.
    /// </summary>
    public override string videoName(int i) {
        return musicVideoNames[i];
    }

    public override string videoGalleryMainMenu() {
        // The upper-case title for the gallery when it is opened from the main menu, matching the
        // other upper-case screen titles.
        return "GALERIA DE VÍDEOS";
    }

    public override string videoGalleryPauseMenu() {
        // The same title in mixed case for the pause menu. Keeping it apart from
        // videoGalleryMainMenu lets each menu's style be changed on its own.
        return "Galeria de videos";
    }
}
