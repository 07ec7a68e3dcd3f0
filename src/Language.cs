/*
 * Shows the game's UI labels in one of seven languages and lets the player cycle through them.
 * Awake caches the Text component of each assigned label object, then calls ShowLang. ShowLang
 * reads the saved index from PlayerPrefs and writes that language's strings into the labels and
 * into four public string fields. ChangeLang advances the index, stores it under the same key and
 * calls ShowLang again. PlayerPrefs therefore holds the current choice, and it persists across
 * restarts.
 */
using UnityEngine;
using UnityEngine.UI;
public class Language : MonoBehaviour {

	/// <summary>
	/// Index of the shown language, 0 to 6: 0 ENGLISH, 1 TURKCE, 2 ESPAÑOL, 3 РОССИЯ, 4 中国, 5
	/// PORTUGUÊS, 6 DEUTSCH. It mirrors the PlayerPrefs key LangInt.
	/// </summary>
	int LangInt;

	public GameObject TmpTxt;
	/// <summary>
	/// Each label object cached in Awake must be assigned in the Inspector and carry a Text
	/// component, because Awake dereferences it before ShowLang can run.
	/// </summary>
	public GameObject L_Language;
	public GameObject L_Title;
	public GameObject L_SelectPU;
	public GameObject L_SelectHero;
	public GameObject L_Store;
	public GameObject L_Characters;
	public GameObject L_Pause;
	public GameObject L_Success;
	public GameObject L_Failed;
	public GameObject L_Level;
	public GameObject L_Connecting;
	public GameObject L_Ocean;
	public GameObject L_Ocean2;
	public GameObject L_Ocean3;
	public GameObject L_OneUp;
	public GameObject L_Magnet;
	public GameObject L_DA;
	public GameObject L_SpeedUp;
    public GameObject L_ExtraTime;
	public GameObject L_Satınal;
	public GameObject L_Eminmisin;
	public GameObject L_alreadybuy;
	public GameObject L_NeedMore;
	public GameObject L_NoAds;
	public GameObject L_Watch;

	/// <summary>
	/// Text components that ShowLang writes to. They are filled once in Awake, so switching
	/// language needs no further GetComponent calls.
	/// </summary>
	Text T_Language;
	Text T_Title;
	Text T_SelectPU;
	Text T_SelectHero;
	Text T_Store;
	Text T_Characters;
	Text T_Pause;
	Text T_Success;
	Text T_Failed;
	Text T_Level;
	Text T_Connecting;
	Text T_Ocean;
	Text T_Ocean2;
	Text T_Ocean3;
	Text T_OneUp;
	Text T_Magnet;
	Text T_DA;
	Text T_SpeedUp;
	Text T_ExtraTime;

	/// <summary>
	/// These strings are only stored, not pushed into any Text. They are public so other components
	/// can read the current language's wording after ShowLang has run.
	/// </summary>
	public string S_Satınal;
	public string S_Eminmisin;
	public string S_alreadybuy;
	public string S_NeedMore;

	Text T_NoAds;
	Text T_Watch;

	/// <summary>
	/// All caching must finish before ShowLang, which writes through every T_ field. Calling
	/// ShowLang here applies the saved language as soon as the object starts.
	/// </summary>
	private void Awake () {
		T_Language = L_Language.GetComponent<Text>();
		T_Title = L_Title.GetComponent<Text>();
		T_SelectPU = L_SelectPU.GetComponent<Text>();
		T_SelectHero = L_SelectHero.GetComponent<Text>();
		T_Store = L_Store.GetComponent<Text>();
		T_Characters = L_Characters.GetComponent<Text>();
		T_Pause = L_Pause.GetComponent<Text>();
		T_Success = L_Success.GetComponent<Text>();
		T_Failed = L_Failed.GetComponent<Text>();
		T_Level = L_Level.GetComponent<Text>();
		T_Connecting = L_Connecting.GetComponent<Text>();
		T_Ocean = L_Ocean.GetComponent<Text>();
		T_Ocean2 = L_Ocean2.GetComponent<Text>();
		T_Ocean3 = L_Ocean3.GetComponent<Text>();
		T_OneUp = L_OneUp.GetComponent<Text>();
		T_Magnet = L_Magnet.GetComponent<Text>();
		T_DA = L_DA.GetComponent<Text>();
        T_SpeedUp = L_SpeedUp.GetComponent<Text>();
        T_ExtraTime = L_ExtraTime.GetComponent<Text>();
		T_NoAds = L_NoAds.GetComponent<Text>();
		T_Watch = L_Watch.GetComponent<Text>();

		ShowLang ();

	}

	/// <summary>
	/// Worked example: at index 6, the increment gives 7, which is above 6 and wraps to 0, so the
	/// labels switch from DEUTSCH back to ENGLISH.
	/// </summary>
	public void ChangeLang () {

		LangInt = LangInt + 1;

		if (LangInt > 6)
			LangInt = 0;

		// This must be saved before ShowLang runs, because ShowLang reloads LangInt from
		// PlayerPrefs. With the two lines swapped, the old index would be read back, and the
		// language would not change.
		PlayerPrefs.SetInt("LangInt", LangInt);

		ShowLang ();

	}


	/// <summary>
	/// The index is read from PlayerPrefs, and GetInt returns 0 when the key is missing, so a first
	/// launch shows English. At most one branch matches. A stored value outside 0 to 6 matches
	/// none, so every label keeps its current text.
	/// </summary>
	public void ShowLang () {

		LangInt = PlayerPrefs.GetInt("LangInt");
		
		// Every branch assigns the same set of labels and strings. A new label needs a line in all
		// seven branches; otherwise switching to a language without it leaves the previous
		// language's text on screen.
		if (LangInt == 0) { 
			
			T_Language.text = "ENGLISH";

			T_Title.text = "Ocean Adventure";
			T_SelectPU.text = "Select Power Ups";
			T_SelectHero.text = "Select Hero";
			T_Store.text = "Store";
			T_Characters.text = "Characters";
			T_Pause.text = "Pause";
			T_Success.text = "Success";
			T_Failed.text = "Failed";
			T_Level.text = "Level";
			T_Connecting.text = "Connecting...";
			T_Ocean.text = "Ocean 1";
			T_Ocean2.text = "Ocean 2";
			T_Ocean3.text = "Ocean 3";
			T_OneUp.text = "One Up";
			T_Magnet.text = "Coin Magnet";
			T_DA.text = "Dolphin Attack";
			T_SpeedUp.text = "Speed Up";
            T_ExtraTime.text = "Extra Time";
			S_Satınal = "Add";
			S_Eminmisin = "Are you sure ?";
			S_alreadybuy = "Ready to go!";
			S_NeedMore = "Need more coin";
			T_NoAds.text = "Remove Ads";
			T_Watch.text = "Watch Ads";

		}

		if (LangInt == 1) { 

			T_Language.text = "TURKCE";
			
			T_Title.text = "Okyanus Macerası";
			T_SelectPU.text = "Ekstra Güç Seç";
			T_SelectHero.text = "Kahramanını Seç";
			T_Store.text = "Magaza";
			T_Characters.text = "Karakterler";
			T_Pause.text = "Dur";
			T_Success.text = "Seviye gecildi";
			T_Failed.text = "Tekrar Dene";
			T_Level.text = "Seviye";
			T_Connecting.text = "Baglanıyor...";
			T_Ocean.text = "Okyanus 1";
			T_Ocean2.text = "Okyanus 2";
			T_Ocean3.text = "Okyanus 3";
			T_OneUp.text = "Ekstra Yaşam";
			T_Magnet.text = "Mıknatıs";
			T_DA.text = "Yunus Saldırısı";
			T_SpeedUp.text = "Hız";
            T_ExtraTime.text = "Ekstra Zaman";
			S_Satınal = "Ekle";
			S_Eminmisin = "Emin misin ?";
			S_alreadybuy = "Gitmeye hazır!";
			S_NeedMore = "Yetersiz altın!";
			T_NoAds.text = "Reklamları kaldır.";
			T_Watch.text = "Reklam izle";

		}

		if (LangInt == 2) { 
			
			T_Language.text = "ESPAÑOL";
			
			T_Title.text = "Océano Aventura";
			T_SelectPU.text = "Seleccione Power Ups";
			T_SelectHero.text = "Elija un héroe";
			T_Store.text = "Almacenar";
			T_Characters.text = "Caracteres";
			T_Pause.text = "Pausa";
			T_Success.text = "Éxito";
			T_Failed.text = "Ha fallado";
			T_Level.text = "Nivel";
			T_Connecting.text = "Conexión...";
			T_Ocean.text = "Océano 1"; 
			T_Ocean2.text = "Océano 2"; 
			T_Ocean3.text = "Océano 3"; 
			T_OneUp.text = "Vida";
			T_Magnet.text = "Imán"; 
			T_DA.text = "Ataque de delfines"; 
			T_SpeedUp.text = "Velocidad";
            T_ExtraTime.text = "Hora";
			S_Satınal = "Añadir";
			S_Eminmisin = "Estás seguro ?";
			S_alreadybuy = "Listo para ir";
			S_NeedMore = "¿Necesita más monedas";
			T_NoAds.text = "Retire Publicidad";
			T_Watch.text = "Reloj";

		}


		if (LangInt == 3) { 
			
			T_Language.text = "РОССИЯ";
			
			T_Title.text = "Морское приключение";
			T_SelectPU.text = "Выберите бонусы";
			T_SelectHero.text = "Выбор героя";
			T_Store.text = "хранить";
			T_Characters.text = "Персонажи";
			T_Pause.text = "Пауза";
			T_Success.text = "успех";
			T_Failed.text = "Не смогли";
			T_Level.text = "уровень";
			T_Connecting.text = "соединяющий...";
			T_Ocean.text = "Океан 1"; 
			T_Ocean2.text = "Океан 2"; 
			T_Ocean3.text = "Океан 3"; 
			T_OneUp.text = "жизнь";
			T_Magnet.text = "Магнит"; 
			T_DA.text = "Атака Дельфин"; 
			T_SpeedUp.text = "скорость"; 
			T_ExtraTime.text = "Время";
			S_Satınal = "Добавить";
			S_Eminmisin = "Ты уверен ?";
			S_alreadybuy = "Готов идти";
			S_NeedMore = "Вам нужно больше монету";
			T_NoAds.text = "Удалить Реклама";
			T_Watch.text = "Смотреть";

		}

		
		if (LangInt == 4) { 
			
			T_Language.text = "中国";
			
			T_Title.text = "的海洋冒险";
			T_SelectPU.text = "选择电次数";
			T_SelectHero.text = "选择英雄";
			T_Store.text = "商店";
			T_Characters.text = "人物";
			T_Pause.text = "暂停";
			T_Success.text = "成功";
			T_Failed.text = "失败";
			T_Level.text = "水平";
			T_Connecting.text = "连...";
			T_Ocean.text = "海洋 1"; 
			T_Ocean2.text = "海洋 2"; 
			T_Ocean3.text = "海洋 3"; 
			T_OneUp.text = "生活";
			T_Magnet.text = "磁铁"; 
			T_DA.text = "海豚攻击"; 
			T_SpeedUp.text = "速度"; 
			T_ExtraTime.text = "时间";
			S_Satınal = "加";
			S_Eminmisin = "你确定 ？";
			S_alreadybuy = "准备好出发";
			S_NeedMore = "需要更多的银币";
			T_NoAds.text = "删除广告";
			T_Watch.text = "看";

		}

		if (LangInt == 5) { 
			
			T_Language.text = "PORTUGUÊS";
			
			T_Title.text = "Ocean Adventure";
			T_SelectPU.text = "Selecione Power Ups";
			T_SelectHero.text = "Escolha um herói";
			T_Store.text = "Loja";
			T_Characters.text = "Personagens";
			T_Pause.text = "Pausa";
			T_Success.text = "Sucesso";
			T_Failed.text = "Fracassado";
			T_Level.text = "Nível";
			T_Connecting.text = "Ligar...";
			T_Ocean.text = "Oceano 1";
			T_Ocean2.text = "Oceano 2";
			T_Ocean3.text = "Oceano 3";
			T_OneUp.text = "Vida";
			T_Magnet.text = "Ímã"; 
			T_DA.text = "Ataque Dolphin"; 
			T_SpeedUp.text = "Velocidade"; 
			T_ExtraTime.text = "Tempo";
			S_Satınal = "Adicionar";
			S_Eminmisin = "Você tem certeza ?";
			S_alreadybuy = "Pronto para ir";
			S_NeedMore = "Precisa de mais moeda";
			T_NoAds.text = "Remover Publicidade";
			T_Watch.text = "Assistir";

		}

		
		// This is the highest index. ChangeLang wraps past 6 back to 0, so adding a language
		// branch also means raising that limit.
		if (LangInt == 6) { 
			
			T_Language.text = "DEUTSCH";

			
			T_Title.text = "Ocean Adventure";
			T_SelectPU.text = "Wählen Sie Power-Ups";
			T_SelectHero.text = "Wählen Held";
			T_Store.text = "Geschäft";
			T_Characters.text = "Figuren";
			T_Pause.text = "Pause";
			T_Success.text = "Erfolg";
			T_Failed.text = "Gescheitert";
			T_Level.text = "Ebene";
			T_Connecting.text = "Anschließen...";
			T_Ocean.text = "Ozean 1";
			T_Ocean2.text = "Ozean 2";
			T_Ocean3.text = "Ozean 3";
			T_OneUp.text = "Leben";
			T_Magnet.text = "Magnet"; 
			T_DA.text = "Dolphin Angriff"; 
			T_SpeedUp.text = "Geschwindigkeit";
			T_ExtraTime.text = "Zeit";
			S_Satınal = "Hinzufügen";
			S_Eminmisin = "Bist du sicher ?";
			S_alreadybuy = "Bereit";
			S_NeedMore = "Sie benötigen weitere Münze";
			T_NoAds.text = "Entfernen Werbung";
			T_Watch.text = "Uhr";
			
		}

	}
				
}
