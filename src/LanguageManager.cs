/*
 * Localises four labels to the device language: Awake stores the system language's name, and
 * Start, run after it, rewrites the play, rate, quit and title texts for Turkish, French, Spanish,
 * Italian, German or Russian.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageManager : MonoBehaviour {
    public Text playText;
    public Text titleText;
    public Text rateText;
    public Text quitText;
    /// <summary>
    /// Public, but Awake overwrites any Inspector value before Start reads it.
    /// </summary>
    public string language;
    void Awake()
    {
        language=Application.systemLanguage.ToString();
    }
	// Use this for initialization
	void Start () {
        // Any other language matches no branch and leaves the labels as set in the scene; since
        // the names differ, at most one branch runs.
        if(language=="Turkish")
        {
            playText.text = "Oyna";
            rateText.text = "Destek Ol";
            quitText.text = "Kapat";
            titleText.text = "Şahin Park Etme";
        }
        if(language=="French")
        {
            playText.text = "Jouer";
            rateText.text = "Noter";
            quitText.text = "Quitter";
            titleText.text = "Légende Parking";
        }
        if (language == "Spanish")
        {
            playText.text = "Jugar";
            rateText.text = "Valorar";
            quitText.text = "Salida";
            titleText.text = "Aparcamiento Leyenda De Coches";
        }
        if (language == "Italian")
        {
            playText.text = "Gioca";
            rateText.text = "Valuta";
            quitText.text = "Uscita";
            titleText.text = "Leggenda Parcheggio";
        }
        if (language == "German")
        {
            playText.text = "Spielen";
            rateText.text = "Bewerten";
            quitText.text = "Beenden";
            titleText.text = "Legend Autoparkplatz";
        }
        if (language == "Russian")
        {
            playText.text = "играть";
            rateText.text = "Оценить";
            quitText.text = "Выход";
            titleText.text = "Легенда Автостоянка";
        }



    }

   	
}
