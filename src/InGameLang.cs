/*
 * Localises seven in-game labels to the device language. Awake stores the system language's name,
 * and Start, which Unity runs after Awake, sets an English level label and then, for Turkish,
 * French, Spanish, Italian, German or Russian, rewrites all seven Text fields. Each level label
 * appends the level name read from MadLevelManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class InGameLang : MonoBehaviour {
    public Text levelText;
    public Text continueText;
    public Text mainText;
    public Text mainText2;
    public Text replayText;
    public Text selectLevelText;
    public Text selectLevelText2;
    /// <summary>
    /// Public, but Awake replaces any Inspector value with the system language name.
    /// </summary>
    public string lang;
    void Awake()
    {
         // The SystemLanguage enum name, such as "Turkish", is what the string checks in Start
         // compare against; any unlisted language matches none of them.
         lang = Application.systemLanguage.ToString();
    }
    void Start ()
    {
        // English default for the level label only; the other six labels keep the text they were
        // given in the scene unless a language below matches.
        levelText.text = "Level : " + MadLevelManager.MadLevel.currentLevelName.ToString();
        // The checks are separate ifs, but the names all differ, so at most one branch runs.
        if (lang == "Turkish")
        {
            levelText.text = "Seviye : " + MadLevelManager.MadLevel.currentLevelName.ToString();
            continueText.text = "Devam";
            mainText.text = "Ana Menü";
            mainText2.text = "Ana Menü";
            replayText.text = "Tekrar Oyna";
            selectLevelText.text = "Bölüm Seç";
            selectLevelText2.text = "Bölüm Seç";
        }
        if(lang == "French")
        {
            levelText.text = "Niveau : " + MadLevelManager.MadLevel.currentLevelName.ToString();
            continueText.text = "Continuer";
            mainText.text = "Main";
            mainText2.text = "Main";
            replayText.text = "Replay";
            selectLevelText.text = "Choisir Niveau";
            selectLevelText2.text = "Choisir Niveau";
        }
        if(lang == "Spanish")
        {
            levelText.text = "Nivel : " + MadLevelManager.MadLevel.currentLevelName.ToString();
            continueText.text = "Continuar";
            mainText.text = "Main";
            mainText2.text = "Main";
            replayText.text = "Replay";
            selectLevelText.text = "Selecciona El Nivel";
            selectLevelText2.text = "Selecciona El Nivel";
        }
        if(lang == "Italian")
        {
            levelText.text = "Livello : " + MadLevelManager.MadLevel.currentLevelName.ToString();
            continueText.text = "Continua";
            mainText.text = "Main";
            mainText2.text = "Main";
            replayText.text = "Gioca Ancora";
            selectLevelText.text = "Selezionare Livello";
            selectLevelText2.text = "Selezionare Livello";
        }
        if(lang == "German")
        {
            // The German branch writes the same level prefix as the default.
            levelText.text = "Level : " + MadLevelManager.MadLevel.currentLevelName.ToString();
            continueText.text = "Weiter";
            mainText.text = "Main";
            mainText2.text = "Main";
            replayText.text = "Wiederholungsspiel";
            selectLevelText.text = "Select Level";
            selectLevelText2.text = "Select Level";
        }
        if(lang == "Russian")
        {
            levelText.text = "Уровень : " + MadLevelManager.MadLevel.currentLevelName.ToString();
            continueText.text = "Продолжать";
            mainText.text = "Главный";
            mainText2.text = "Главный";
            replayText.text = "переигровка";
            selectLevelText.text = "Выберите уровень";
            selectLevelText2.text = "Выберите уровень";
        }
    }
}
