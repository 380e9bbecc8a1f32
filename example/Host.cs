/*
 * Runs the game's UIManager without Unity scenes. Opening a scene builds a fresh UIManager, fills
 * that scene's fields with new elements, and runs Awake, Start and one Update at zero elapsed
 * time. Frame runs one Update with the real elapsed time, then applies the typed line as text for
 * a Text field or as a call to a public method. After each step it follows
 * SceneManager.requestedScene. All calls go through reflection, so private lifecycle methods are
 * reachable.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;

//Faz a parte do Unity: cria os objetos do jogo, monta cada cena e passa os frames e os botões
public class Host
{
    //No lugar dos arquivos de cena: os campos do UIManager que cada cena tem
    static Dictionary<string, string> sceneFields = new Dictionary<string, string>
    {
        { "Menu", "TextLevel TextNextLevel TextSequenceDays RemoveAds TextNoAds" },
        { "SelectGame", "" },
        { "Study", "" },
        { "Questions", "TextTime TextQuestion TextPoints TextOption1 TextOption2 TextOption3 TextOption4 TextOption5 TextOption6" },
        { "Challenge", "TextTime TextTitle TextPoints TextTable1 TextTable2 TextTable3 TextTable4 TextTable5 TextTable6 TextTable7 TextTable8 TextTable9 TextTable10"
            + " TextQuestionTable1 TextQuestionTable2 TextQuestionTable3 TextQuestionTable4 TextQuestionTable5 TextQuestionTable6 TextQuestionTable7 TextQuestionTable8 TextQuestionTable9 TextQuestionTable10" },
        { "StageClear", "TextTotalPoints TextTrophy" },
        { "GameOver", "TextTotalPoints ButtonSecondChance" },
        { "Records", "TextPosition1 TextPosition2 TextPosition3" },
        { "Table", "TextTable TextTitle" },
        { "BuyNoAds", "RemoveAds TextNoAds" }
    };

    //Ocultos ao abrir a cena
    static string[] hiddenFields = { "RemoveAds", "TextNoAds" };

    /// <summary>
    /// Shared by every UIManager built in Open, so their state outlives a scene change, unlike ui.
    /// </summary>
    public MenuManager menuManager = new MenuManager();
    public AudioManagerController audioController = new AudioManagerController();
    public UIManager ui;
    public string scene;
    public List<string> fields;
    /// <summary>
    /// Set through Application.quitting; stops both the main loop and the scene loop in Frame.
    /// </summary>
    public bool quit;

    public Host()
    {
        Application.quitting += () => quit = true;
        // Awake sets the static GlobalControl.Instance and AdsCtrl.instance that scene code
        // reaches for, so these must run before the first Open.
        Call(new GlobalControl(), "Awake");
        Call(new AdsCtrl(), "Awake");
        audioController.trophySound = new AudioSource();
        Open("Menu");
    }

    static void Call(object target, string method, params object[] args)
    {
        // An unknown method name makes GetMethod return null and this line throw
        // NullReferenceException; an exception inside the invoked method arrives wrapped in
        // TargetInvocationException, which Frame unwraps.
        target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, args);
    }

    void Open(string name)
    {
        // Cleared before the new UIManager runs, so only a scene requested by this scene's own
        // Awake, Start or Update is left for Frame's loop.
        SceneManager.requestedScene = null;
        scene = name;
        fields = new List<string>();
        // Trophy scenes have no entry in sceneFields; they take every UIManager field whose name
        // begins with Trophy.
        if (name.StartsWith("Trophy"))
        {
            foreach (FieldInfo field in typeof(UIManager).GetFields())
            {
                if (field.Name.StartsWith("Trophy"))
                {
                    fields.Add(field.Name);
                }
            }
        }
        else
        {
            // An unknown scene name throws KeyNotFoundException here; an empty entry such as
            // SelectGame yields no fields.
            fields.AddRange(sceneFields[name].Split(' ', StringSplitOptions.RemoveEmptyEntries));
        }

        ui = new UIManager();
        ui.menuManager = menuManager;
        ui.audioController = audioController;
        foreach (string field in fields)
        {
            MonoBehaviour element = (MonoBehaviour)Activator.CreateInstance(typeof(UIManager).GetField(field).FieldType);
            element.gameObject.SetActive(Array.IndexOf(hiddenFields, field) < 0);
            typeof(UIManager).GetField(field).SetValue(ui, element);
        }

        Call(ui, "Awake");
        Call(ui, "Start");
        //O primeiro frame da cena
        Time.deltaTime = 0;
        Call(ui, "Update");
    }

    //Um frame: o tempo que passou, e o botão ou o texto digitado na linha
    public void Frame(string line, float deltaTime)
    {
        // Update runs before the line is applied, so a timer that expires in this frame acts
        // first.
        Time.deltaTime = deltaTime;
        Call(ui, "Update");

        //Com o tempo esgotado, a linha chegou tarde
        if (SceneManager.requestedScene == null && line.Trim().Length > 0)
        {
            // Splits at the first space only: "TextQuestionTable3 3" gives a field name and the
            // text "3"; "SelectGame 1" gives a method name and the argument 1.
            string[] words = line.Trim().Split(' ', 2);
            try
            {
                FieldInfo field = typeof(UIManager).GetField(words[0]);
                if (field != null && field.GetValue(ui) is UnityEngine.UI.Text)
                {
                    ((UnityEngine.UI.Text)field.GetValue(ui)).text = words.Length > 1 ? words[1] : string.Empty;
                }
                else if (typeof(UIManager).GetMethod(words[0]) != null)
                {
                    // A second word that is not an int makes int.Parse throw FormatException,
                    // which the catch below prints.
                    Call(ui, words[0], words.Length > 1 ? new object[] { int.Parse(words[1]) } : new object[0]);
                }
                else
                {
                    Console.WriteLine("Não há " + words[0] + " nesta cena");
                }
            }
            catch (Exception e)
            {
                Console.WriteLine((e.InnerException ?? e).GetType().Name + ": " + (e.InnerException ?? e).Message);
            }
        }

        // A scene opened here may request another in its own Awake, Start or Update, so this keeps
        // opening scenes until none is pending or the game is quitting.
        while (!quit && SceneManager.requestedScene != null)
        {
            Open(SceneManager.requestedScene);
        }
    }

    //O que a tela mostra
    public string Screen()
    {
        StringBuilder screen = new StringBuilder("== " + scene + " ==\n");
        foreach (string field in fields)
        {
            MonoBehaviour element = (MonoBehaviour)typeof(UIManager).GetField(field).GetValue(ui);
            screen.Append(field);
            if (element is UnityEngine.UI.Text)
            {
                UnityEngine.UI.Text text = (UnityEngine.UI.Text)element;
                // Line breaks become " | " so each element stays on one output line; white text
                // gets a marker because colour can't show here.
                screen.Append(": " + text.text.Replace("\n", " | "));
                if (text.color.Equals(Color.white))
                {
                    screen.Append(" [branco]");
                }
            }
            if (!element.gameObject.activeSelf)
            {
                screen.Append(" [oculto]");
            }
            screen.Append("\n");
        }
        return screen.ToString();
    }
}
