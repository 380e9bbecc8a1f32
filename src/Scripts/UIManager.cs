/*
 * Runs the screens of a multiplication quiz from one component that is reused across scenes; its
 * UI references may be left unset, so most steps check for null first. Start draws two factors
 * from 2 to 10, builds the question and six options for the game type held on GlobalControl, and
 * refreshes records, trophies, title and streak labels from PlayerPrefs. A click parses the chosen
 * option back into numbers and checks the product against answer: a win runs StageClear, which
 * updates win counts, points, title and day streak before loading the next scene, while a loss or
 * timeout runs GameOver, which files the score in a three-place record table. Award messages are
 * left on GlobalControl.Instance and shown once by ShowTrophyConquer in a later Start.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;

public class UIManager : MonoBehaviour
{
    /// <summary>
    /// Supplies the wording of labels through GetValue with keys such as "points", "time" or
    /// "score", so it must be assigned in any scene whose worded labels get filled.
    /// </summary>
    public MenuManager menuManager;
    /// <summary>
    /// Seconds left in the round, set in Start by game type and counted down in Update; for a game
    /// type other than 1 to 4 it stays 0, so the first Update in a scene with TextTime ends the
    /// round.
    /// </summary>
    private float timeLeft;
    /// <summary>
    /// The countdown depends on this label: Update only decrements timeLeft, and can only call
    /// GameOver, when it is assigned.
    /// </summary>
    public Text TextTime;
    public Text TextQuestion;
    public Text TextPoints;
    public Text TextTotalPoints;
    /// <summary>
    /// The six option labels double as storage: the click handlers read the chosen label back with
    /// int.Parse, so what prepararJogo1 to 3 write here must stay either a plain integer or an "a x
    /// b" string.
    /// </summary>
    public Text TextOption1;    
    public Text TextOption2;
    public Text TextOption3;
    public Text TextOption4;
    public Text TextOption5;
    public Text TextOption6;
    public Text TextLevel;
    public Text TextNextLevel;
    public Text TextTrophy;
    public Text TextSequenceDays;
    /// <summary>
    /// Prompts for rows 1 to 10 of the challenge screen, each filled by prepararJogo4 with "n x k =
    /// " where n is tableSelected and k the row.
    /// </summary>
    public Text TextTable1;
    public Text TextTable2;
    public Text TextTable3;
    public Text TextTable4;
    public Text TextTable5;
    public Text TextTable6;
    public Text TextTable7;
    public Text TextTable8;
    public Text TextTable9;
    public Text TextTable10;
    /// <summary>
    /// The player's entries for rows 1 to 10 of the challenge; prepararJogo4 empties them and
    /// VerifyTableValues parses each one and compares it with tableSelected times its row number.
    /// </summary>
    public Text TextQuestionTable1;
    public Text TextQuestionTable2;
    public Text TextQuestionTable3;
    public Text TextQuestionTable4;
    public Text TextQuestionTable5;
    public Text TextQuestionTable6;
    public Text TextQuestionTable7;
    public Text TextQuestionTable8;
    public Text TextQuestionTable9;
    public Text TextQuestionTable10;
    /// <summary>
    /// Receives the whole table for tableSelected as ten lines, built at the end of Start.
    /// </summary>
    public Text TextTable;
    public Text TextTitle;
    /// <summary>
    /// The three record lines, written by validarRecordes from the firstRecord, secondRecord and
    /// thirdRecord keys.
    /// </summary>
    public Text TextPosition1;
    public Text TextPosition2;
    public Text TextPosition3;

    //Valor utilizado por alguns jogos
    int value1;

    //Valor utilizado por alguns jogos
    int value2;

    int value3;

    int value4;

    int value5;

    int value6;

    //Valor da resposta
    int answer;

    //Pontos
    int points;

    //Level selecionado dentro de um gameType
    int levelSelected;

    /// <summary>
    /// Which factor prepararJogo3 hid: 1 for the left one, 2 for the right one. The click handlers
    /// read it to decide which factor the chosen number replaces, so it must be set before any
    /// option is clicked in game 3.
    /// </summary>
    int hideOption;

    //Troféus recebidos ao vencer 5, 10, 50, 100, 500 e 1000 vezes cada jogo
    public Text Trophy5VictoriesGame1;
    public Text Trophy5VictoriesGame2;
    public Text Trophy5VictoriesGame3;
    public Text Trophy5VictoriesGame4;
    public Text Trophy10VictoriesGame1;
    public Text Trophy10VictoriesGame2;
    public Text Trophy10VictoriesGame3;
    public Text Trophy10VictoriesGame4;
    public Text Trophy50VictoriesGame1;
    public Text Trophy50VictoriesGame2;
    public Text Trophy50VictoriesGame3;
    public Text Trophy50VictoriesGame4;
    public Text Trophy100VictoriesGame1;
    public Text Trophy100VictoriesGame2;
    public Text Trophy100VictoriesGame3;
    public Text Trophy100VictoriesGame4;
    public Text Trophy500VictoriesGame1;
    public Text Trophy500VictoriesGame2;
    public Text Trophy500VictoriesGame3;
    public Text Trophy500VictoriesGame4;
    public Text Trophy1000VictoriesGame1;
    public Text Trophy1000VictoriesGame2;
    public Text Trophy1000VictoriesGame3;
    public Text Trophy1000VictoriesGame4;

    //Troféus recebidos ao vencer 5, 10, 20 e 30 dias consecutivos
    public Text Trophy5DaysSequence;
    public Text Trophy10DaysSequence;
    public Text Trophy20DaysSequence;
    public Text Trophy30DaysSequence;

    //Titulos de usuários(niveis)
    public Text TrophyLevel2;
    public Text TrophyLevel3;
    public Text TrophyLevel4;
    public Text TrophyLevel5;
    /// <summary>
    /// Made visible by Start only while ads are enabled and GlobalControl.usouMaisUmaChance is
    /// still false.
    /// </summary>
    public Button ButtonSecondChance;
    /// <summary>
    /// Used only by ShowTrophyConquer, and only when an award message is pending, so any scene with
    /// TextTrophy needs it assigned.
    /// </summary>
    public AudioManagerController audioController;
    /// <summary>
    /// Activated by Awake when ads are on and by DisableButtonBuy; no code in this class
    /// deactivates it or TextNoAds.
    /// </summary>
    public Button RemoveAds;
    public Text TextNoAds;
    // Use this for initialization
    void Start()
    {
        // Logs the date from CurrentDate, the same value the day-streak checks compare against.
        Debug.Log (CurrentDate ());
        // Round length by mode: 30 seconds for games 1 to 3 and 120 seconds for the table
        // challenge.
        if (GlobalControl.Instance.gameType == 1)
        {
            timeLeft = 30;
        }
        else if (GlobalControl.Instance.gameType == 2)
        {
            timeLeft = 30;
        }
        else if (GlobalControl.Instance.gameType == 3)
        {
            timeLeft = 30;
        }
        else if (GlobalControl.Instance.gameType == 4)
        {
            timeLeft = 120;
        }


        // With int arguments Random.Range excludes the upper bound, so each factor is 2 to 10 and
        // the product runs from 4 to 100; both are drawn here because the prepararJogo methods and
        // the click handlers read them.
        value1 = Random.Range(2, 11);
        value2 = Random.Range(2, 11);
             
        //Instancia os pontos anteriores do usuário.
        if(TextPoints != null)
        {
            // Copies the running score of the current run from GlobalControl; a score of zero or
            // below prints as 0.
            points = GlobalControl.Instance.totalScore;
            if (points > 0)
            {
                TextPoints.text = menuManager.GetValue("points")+": " + points.ToString();
            }
            else
            {
                TextPoints.text = menuManager.GetValue("points")+": 0";
            }
        }

        //Instancia os pontos total de acertos do usuário
        if (TextTotalPoints != null)
        {
            // Shows the same running score as TextPoints, but labelled with the "score" key.
            TextTotalPoints.text = menuManager.GetValue("score")+" " + GlobalControl.Instance.totalScore.ToString();
        }

        //prepara o jogo 1 com os textos
        if (GlobalControl.Instance.gameType == 1)
        {
            prepararJogo1();
        }
        //prepara o jogo 2 com os textos
        else if (GlobalControl.Instance.gameType == 2)
        {
            prepararJogo2();
        }
        //prepara o jogo 3 com os textos
        else if (GlobalControl.Instance.gameType == 3)
        {
            prepararJogo3();
        }
        //prepara o jogo 4 com os textos
        else if (GlobalControl.Instance.gameType == 4)
        {
            prepararJogo4();
        }

        //busca os dados que estão salvos e os apresenta
        validarRecordes();

        //Apresenta os troféus já concluídos
        EnableTrophiesScreen();

        //Apresenta o titulo do jogador
        ShowLevelUser();

        //Apresenta o troféu conquistado
        ShowTrophyConquer();

        //Apresenta a tabuada
        if (TextTable != null)
        {          
            // Builds ten lines of the form "n X i = n*i" for i from 1 to 10; with tableSelected 7
            // the fourth line reads "7 X 4 = 28".
            System.Text.StringBuilder tabela = new System.Text.StringBuilder();

            for (int i = 1; i < 11; i++)
            {
                int answerTable = GlobalControl.Instance.tableSelected * i;
                tabela.Append(GlobalControl.Instance.tableSelected + " X " + i + " = " +  answerTable);
                tabela.Append("\n");
            }

            TextTable.text = tabela.ToString();
        }

        //Exibe o botão de segunda chance, caso ela ainda não tenha sido usada
        if (ButtonSecondChance != null)
        {
            // With ads disabled the button stays hidden whatever usouMaisUmaChance holds; with ads
            // enabled it shows only while that flag is false.
            if (!GlobalControl.DisableAds())
            {
                if (!GlobalControl.Instance.usouMaisUmaChance)
                {
                    ButtonSecondChance.gameObject.SetActive(true);
                }
                else
                {
                    ButtonSecondChance.gameObject.SetActive(false);
                }
            }
            else
            {
                ButtonSecondChance.gameObject.SetActive(false);
            }
            
        }
    }

    /// <summary>
    /// Sets up the missing-factor mode: the question shows the product with one factor replaced by
    /// "?", and the options are six consecutive integers with the hidden factor placed in a random
    /// slot. answer, the question and the options are only written when all six option labels are
    /// assigned.
    /// </summary>
    void prepararJogo3()
    {
        if(TextOption1 != null && TextOption2 != null && TextOption3 != null && TextOption4 != null
                && TextOption5 != null && TextOption6 != null)
        {
            
            // order is 1 to 6 and names the label that holds the correct factor; labels to its
            // left count down from the base number and labels to its right count up.
            int order = Random.Range(1, 7);       

            // The product is the target; the click handlers multiply the chosen number by the
            // visible factor and compare the result with it.
            answer = value1 * value2;

            //ocultar a resposta por exemplo: ? x 3 = 21 => x = 7. ou 3 x ? = 21 => x = 7
            hideOption = Random.Range(1, 3);

            // Random.Range(1, 3) gives 1 or 2, so the left factor is hidden half the time, as in
            // "? x 4 = 28", and the right one otherwise, as in "7 x ?  = 28".
            if(TextQuestion != null)
            {
                if(hideOption == 1)
                {
                    TextQuestion.text = "? x " + value2.ToString() + " = " + answer.ToString();
                }
                else
                {
                    TextQuestion.text = value1.ToString() + " x ?  = " + answer.ToString();
                }
            }

            // number starts as the hidden factor and serves as the base for the neighbouring
            // decoys.
            int number = 0;

            if(hideOption == 1)
            {
                number = value1;
            }
            else
            {
                number = value2;
            }

            if (order == 1)
            {
                TextOption1.text = (hideOption==1) ? value1.ToString() : value2.ToString();
                TextOption2.text = (number + 1).ToString();
                TextOption3.text = (number + 2).ToString();
                TextOption4.text = (number + 3).ToString();
                TextOption5.text = (number + 4).ToString();
                TextOption6.text = (number + 5).ToString();
            }

            if (order == 2)
            {
                if(number < 2)
                {
                    number = number + 2;
                }

                TextOption1.text = (number - 1).ToString();
                TextOption2.text = (hideOption == 1) ? value1.ToString() : value2.ToString();
                TextOption3.text = (number + 1).ToString();
                TextOption4.text = (number + 2).ToString();
                TextOption5.text = (number + 3).ToString();
                TextOption6.text = (number + 4).ToString();
            }

            if (order == 3)
            {
                // The hidden factor is at least 2, so this shift fires only when it is 2: number
                // becomes 5 and the labels read 3, 4, 2, 6, 7, 8, keeping every decoy at 1 or more
                // and none equal to the answer.
                if (number < 3)
                {
                    number = number + 3;
                }
                TextOption1.text = (number - 2).ToString();
                TextOption2.text = (number - 1).ToString();
                TextOption3.text = (hideOption == 1) ? value1.ToString() : value2.ToString();
                TextOption4.text = (number + 1).ToString();
                TextOption5.text = (number + 2).ToString();
                TextOption6.text = (number + 3).ToString();
            }

            if (order == 4)
            {
                if (number < 4)
                {
                    number = number + 4;
                }
                TextOption1.text = (number - 3).ToString();
                TextOption2.text = (number - 2).ToString();
                TextOption3.text = (number - 1).ToString();
                TextOption4.text = (hideOption == 1) ? value1.ToString() : value2.ToString();
                TextOption5.text = (number + 1).ToString();
                TextOption6.text = (number + 2).ToString();
            }


            if (order == 5)
            {
                if (number < 5)
                {
                    number = number + 5;
                }
                TextOption1.text = (number - 4).ToString();
                TextOption2.text = (number - 3).ToString();
                TextOption3.text = (number - 2).ToString();
                TextOption4.text = (number - 1).ToString();
                TextOption5.text = (hideOption == 1) ? value1.ToString() : value2.ToString();
                TextOption6.text = (number + 1).ToString();
            }

            if (order == 6)
            {
                // Here any hidden factor below 6 is raised by 6: hidden 4 gives number 10 and the
                // labels 5, 6, 7, 8, 9, 4, so the correct value still sits in the last slot and
                // the decoys stay positive.
                if (number < 6)
                {
                    number = number + 6;
                }
                TextOption1.text = (number - 5).ToString();
                TextOption2.text = (number - 4).ToString();
                TextOption3.text = (number - 3).ToString();
                TextOption4.text = (number - 2).ToString();
                TextOption5.text = (number - 1).ToString();
                TextOption6.text = (hideOption == 1) ? value1.ToString() : value2.ToString();
            }
        }

    }
    

    /// <summary>
    /// Sets up the reverse mode: the question shows only the product and each option is a "value1 x
    /// k" string, with k running through consecutive integers and the true value2 in a random slot.
    /// All options share value1, which is never 0, so a wrong k always gives a different product
    /// and verifyChoice can judge by the product alone.
    /// </summary>
    void prepararJogo2()
    {

        if (TextOption1 != null && TextOption2 != null && TextOption3 != null && TextOption4 != null
                && TextOption5 != null && TextOption6 != null)
        {
            int order = Random.Range(1,7);         
         
            answer = value1 * value2;

            if (TextQuestion != null)
            {
                TextQuestion.text = answer.ToString();
            }

            // number begins at value2, the right factor, which the decoy multipliers step away
            // from.
            int number = value2;

            if(order == 1)
            {
                TextOption1.text = value1.ToString() + " x " + value2.ToString();
                TextOption2.text = value1.ToString() + " x " + (number + 1).ToString();
                TextOption3.text = value1.ToString() + " x " + (number + 2).ToString();
                TextOption4.text = value1.ToString() + " x " + (number + 3).ToString();
                TextOption5.text = value1.ToString() + " x " + (number + 4).ToString();
                TextOption6.text = value1.ToString() + " x " + (number + 5).ToString();
            }
            
            if(order == 2)
            {
                if (number < 2)
                {
                    number = number + 2;
                }
                TextOption1.text = value1.ToString() + " x " + (number - 1).ToString();
                TextOption2.text = value1.ToString() + " x " + value2.ToString();
                TextOption3.text = value1.ToString() + " x " + (number + 1).ToString();
                TextOption4.text = value1.ToString() + " x " + (number + 2).ToString();
                TextOption5.text = value1.ToString() + " x " + (number + 3).ToString();
                TextOption6.text = value1.ToString() + " x " + (number + 4).ToString();
            }

            if (order == 3)
            {
                // value2 is 2 to 10, so this shift only fires when it is 2: number becomes 5 and
                // the options read "v x 3", "v x 4", "v x 2", "v x 6", "v x 7", "v x 8", keeping
                // every multiplier at 1 or more.
                if (number < 3)
                {
                    number = number + 3;
                }
                TextOption1.text = value1.ToString() + " x " + (number - 2).ToString();
                TextOption2.text = value1.ToString() + " x " + (number - 1).ToString();
                TextOption3.text = value1.ToString() + " x " + value2.ToString();
                TextOption4.text = value1.ToString() + " x " + (number + 1).ToString();
                TextOption5.text = value1.ToString() + " x " + (number + 2).ToString();
                TextOption6.text = value1.ToString() + " x " + (number + 3).ToString();
            }

            if (order == 4)
            {
                if (number < 4)
                {
                    number = number + 4;
                }
                TextOption1.text = value1.ToString() + " x " + (number - 3).ToString();
                TextOption2.text = value1.ToString() + " x " + (number - 2).ToString();
                TextOption3.text = value1.ToString() + " x " + (number - 1).ToString();
                TextOption4.text = value1.ToString() + " x " + value2.ToString();
                TextOption5.text = value1.ToString() + " x " + (number + 1).ToString();
                TextOption6.text = value1.ToString() + " x " + (number + 2).ToString();
            }

            if (order == 5)
            {
                if (number < 5)
                {
                    number = number + 5;
                }
                TextOption1.text = value1.ToString() + " x " + (number - 4).ToString();
                TextOption2.text = value1.ToString() + " x " + (number - 3).ToString();
                TextOption3.text = value1.ToString() + " x " + (number - 2).ToString();
                TextOption4.text = value1.ToString() + " x " + (number - 1).ToString();
                TextOption5.text = value1.ToString() + " x " + value2.ToString();
                TextOption6.text = value1.ToString() + " x " + (number + 1).ToString();
            }

            if (order == 6)
            {
                if (number < 6)
                {
                    number = number + 6;
                }
                TextOption1.text = value1.ToString() + " x " + (number - 5).ToString();
                TextOption2.text = value1.ToString() + " x " + (number - 4).ToString();
                TextOption3.text = value1.ToString() + " x " + (number - 3).ToString();
                TextOption4.text = value1.ToString() + " x " + (number - 2).ToString();
                TextOption5.text = value1.ToString() + " x " + (number - 1).ToString();
                TextOption6.text = value1.ToString() + " x " + value2.ToString();
            }

        }

    }

    /// <summary>
    /// Sets up the plain mode: the question "a x b" is written whenever TextQuestion exists, while
    /// answer and the six numeric options, the product plus five neighbours, are only filled when
    /// every option label is assigned.
    /// </summary>
    void prepararJogo1()
    {

        if (TextQuestion != null)
        {
            TextQuestion.text = value1.ToString() + " x " + value2.ToString();
        }

        
        if (TextOption1 != null && TextOption2 != null && TextOption3 != null && TextOption4 != null
                && TextOption5 != null && TextOption6 != null)
        {

            //Gera um número aleatório de 1 - 6 para definir a posição da resposta correta
            int number = Random.Range(1, 7);

            answer = value1 * value2;

            // odd is the base for the decoys; the guards below may raise it, while answer keeps
            // the true product.
            int odd = answer;

            // Example: 3 x 7 with number 3 takes the branch further down and gives 19, 20, 21, 22,
            // 23, 24, the answer sitting third with two smaller and three larger neighbours.
            if (number == 1)
            {
                TextOption1.text = answer.ToString();
                TextOption2.text = (odd + 1).ToString();
                TextOption3.text = (odd + 2).ToString();
                TextOption4.text = (odd + 3).ToString();
                TextOption5.text = (odd + 4).ToString();
                TextOption6.text = (odd + 5).ToString();
            }
            else if (number == 2)
            {
                if (odd < 2)
                {
                    odd = odd + 2;
                }
                TextOption1.text = (odd-1).ToString();
                TextOption2.text = answer.ToString();
                TextOption3.text = (odd + 1).ToString();
                TextOption4.text = (odd + 2).ToString();
                TextOption5.text = (odd + 3).ToString();
                TextOption6.text = (odd + 4).ToString();
            }
            else if (number == 3)
            {
                if (odd < 3)
                {
                    odd = odd + 3;
                }
                TextOption1.text = (odd - 2).ToString();
                TextOption2.text = (odd - 1).ToString();
                TextOption3.text = answer.ToString();
                TextOption4.text = (odd + 1).ToString();
                TextOption5.text = (odd + 2).ToString();
                TextOption6.text = (odd + 3).ToString();
            }
            else if (number == 4)
            {
                if (odd < 4)
                {
                    odd = odd + 4;
                }
                TextOption1.text = (odd - 3).ToString();
                TextOption2.text = (odd - 2).ToString();
                TextOption3.text = (odd - 1).ToString();
                TextOption4.text = answer.ToString();
                TextOption5.text = (odd + 1).ToString();
                TextOption6.text = (odd + 2).ToString();
            }
            else if (number == 5)
            {
                // The smallest product is 4, so only a 2 x 2 question reaches this guard: odd
                // becomes 9 and the labels read 5, 6, 7, 8, 4, 10, which keeps the decoys positive
                // and distinct from the answer.
                if (odd < 5)
                {
                    odd = odd + 5;
                }
                TextOption1.text = (odd - 4).ToString();
                TextOption2.text = (odd - 3).ToString();
                TextOption3.text = (odd - 2).ToString();
                TextOption4.text = (odd - 1).ToString();
                TextOption5.text = answer.ToString();
                TextOption6.text = (odd + 1).ToString();
            }
            else
            {
                // Products below 6 can only be 4, which raises odd to 10 and gives 5, 6, 7, 8, 9,
                // 4.
                if (odd < 6)
                {
                    odd = odd + 6;
                }
                TextOption1.text = (odd - 5).ToString();
                TextOption2.text = (odd - 4).ToString();
                TextOption3.text = (odd - 3).ToString();
                TextOption4.text = (odd - 2).ToString();
                TextOption5.text = (odd - 1).ToString();
                TextOption6.text = answer.ToString();
            }
        }
    }
    
    /// <summary>
    /// Sets up the table challenge for tableSelected: the title, ten "n x k = " prompts and ten
    /// emptied entry labels. It leaves answer and the option labels alone; the result is judged by
    /// VerifyTableValues and not by the click handlers.
    /// </summary>
    public void prepararJogo4()
    {
        string valueSelected = GlobalControl.Instance.tableSelected.ToString();

        if (TextTitle != null)
        {
            TextTitle.text = menuManager.GetValue("multiplication_table_of") + " " + valueSelected;
        }

       if (TextTable1 != null)
        {
            TextTable1.text = valueSelected + " x 1 = ";
        }

        if (TextTable2 != null)
        {
            TextTable2.text = valueSelected + " x 2 = ";
        }

        if (TextTable3 != null)
        {
            TextTable3.text = valueSelected + " x 3 = ";
        }

        if (TextTable4 != null)
        {
            TextTable4.text = valueSelected + " x 4 = ";
        }

        if (TextTable5 != null)
        {
            TextTable5.text = valueSelected + " x 5 = ";
        }

        if (TextTable6 != null)
        {
            TextTable6.text = valueSelected + " x 6 = ";
        }

        if (TextTable7 != null)
        {
            TextTable7.text = valueSelected + " x 7 = ";
        }

        if (TextTable8 != null)
        {
            TextTable8.text = valueSelected + " x 8 = ";
        }

        if (TextTable9 != null)
        {
            TextTable9.text = valueSelected + " x 9 = ";
        }

        if (TextTable10 != null)
        {
            TextTable10.text = valueSelected + " x 10 = ";
        }
       

        if (TextQuestionTable1 != null)
        {
            TextQuestionTable1.text = string.Empty;
        }

        if (TextQuestionTable2 != null)
        {
            TextQuestionTable2.text = string.Empty;
        }

        if (TextQuestionTable3 != null)
        {
            TextQuestionTable3.text = string.Empty;
        }

        if (TextQuestionTable4 != null)
        {
            TextQuestionTable4.text = string.Empty;
        }

        if (TextQuestionTable5 != null)
        {
            TextQuestionTable5.text = string.Empty;
        }

        if (TextQuestionTable6 != null)
        {
            TextQuestionTable6.text = string.Empty;
        }

        if (TextQuestionTable7 != null)
        {
            TextQuestionTable7.text = string.Empty;
        }

        if (TextQuestionTable8 != null)
        {
            TextQuestionTable8.text = string.Empty;
        }

        if (TextQuestionTable9 != null)
        {
            TextQuestionTable9.text = string.Empty;
        }

        if (TextQuestionTable10 != null)
        {
            TextQuestionTable10.text = string.Empty;
        }
       
    }

    /// <summary>
    /// Activates both the remove-ads button and the no-ads text, the same pair Awake shows when ads
    /// are on.
    /// </summary>
    public void DisableButtonBuy()
    {
        if(RemoveAds != null)
        {
            RemoveAds.gameObject.SetActive(true);
        }
        if(TextNoAds != null)
        {
            TextNoAds.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Unity runs Awake before Start. With ads enabled it shows the purchase controls; with ads
    /// disabled it asks AdsCtrl.instance to turn all ads off, so that instance must already exist
    /// when this scene loads.
    /// </summary>
    void Awake()
    {
        if(!GlobalControl.DisableAds())
        {
            if(RemoveAds != null)
            {
                RemoveAds.gameObject.SetActive(true);
            }
            if(TextNoAds != null)
            {
                TextNoAds.gameObject.SetActive(true);
            }

        }
        else
        {
            AdsCtrl.instance.DisableAllAds();
        }
    }

    /// <summary>
    /// A key that was never saved reads as 0 through PlayerPrefs.GetInt, and a record of 0 leaves
    /// its label with whatever text the scene gave it. The title is also written here, so on the
    /// challenge screen TextTitle receives the same string it already got from prepararJogo4.
    /// </summary>
    void validarRecordes()
    {
        int firstResult, secondResult, thirdResult;

        firstResult = PlayerPrefs.GetInt("firstRecord");
        secondResult = PlayerPrefs.GetInt("secondRecord");
        thirdResult = PlayerPrefs.GetInt("thirdRecord");

        if(TextPosition1 != null)
        {
            if(firstResult > 0)
            {
                TextPosition1.text = "1. " + firstResult.ToString() + " " + menuManager.GetValue("points");
            }
            
        }

        if (TextPosition2 != null)
        {
            if (secondResult > 0)
            {
                TextPosition2.text = "2. " + secondResult.ToString() + " " + menuManager.GetValue("points");
            }

        }

        if (TextPosition3 != null)
        {
            if (thirdResult > 0)
            {
                TextPosition3.text = "3. " + thirdResult.ToString() + " " + menuManager.GetValue("points");
            }

        }

        if(TextTitle != null)
        {
            TextTitle.text = menuManager.GetValue("multiplication_table_of")+" " + GlobalControl.Instance.tableSelected.ToString();
        }


    }

    // Update is called once per frame
    void Update()
    {
        // Time.deltaTime is the seconds since the last frame; the label truncates by cast, so 29.7
        // seconds left shows as 29.
        if (TextTime != null)
        {
            timeLeft -= Time.deltaTime;

            if (timeLeft < 0)
            {
                GameOver();
            }
            else
            {
                TextTime.text = menuManager.GetValue("time")+": " + ((int)timeLeft).ToString();
            }
        }

        //Verifica se as mensagene do componentes precisa reiniciar.
        updateLanguageTexts();
    }


    /// <summary>
    /// Called every frame from Update, so the streak and title labels re-read PlayerPrefs and
    /// GetValue each frame and pick up any change to either without reloading the scene.
    /// </summary>
    public void updateLanguageTexts()
    {
        if(TextSequenceDays != null)
        {
            TextSequenceDays.text = menuManager.GetValue("consecutive_days")+" "+GetSequenceDays().ToString();
        }

        ShowLevelUser();
    }
    /// <summary>
    /// Game 1 compares the chosen number with answer; game 2 splits "a x b" and checks a times b;
    /// game 3 pairs the chosen number with the visible factor, using hideOption to know which side
    /// it fills. Game 4 and any other value do nothing. The locals answer, value1 and value2 hide
    /// the fields of those names only inside their own branch.
    /// </summary>
    public void clickOption1()
    {
        
        if (GlobalControl.Instance.gameType == 1)
        {
            int answer = int.Parse(TextOption1.text);
            verifyChoice(answer);
        }
        else if (GlobalControl.Instance.gameType == 2)
        {
            // For "7 x 4" the split gives "7 " and " 4"; Trim drops the spaces so int.Parse
            // receives plain digits.
            string[] result = TextOption1.text.Split('x');
            int value1 = int.Parse(result[0].Trim());
            int value2 = int.Parse(result[1].Trim());
            verifyChoice(value1, value2);
        }
        else if (GlobalControl.Instance.gameType == 3)
        {
            int answer = int.Parse(TextOption1.text);
            // hideOption 1 means the left factor was hidden, so the choice replaces value1: for "?
            // x 4 = 28" choosing 7 gives 7 x 4 = 28 and clears the stage, while choosing 8 gives
            // 32 and ends the run.
            if(hideOption == 1)
            {
                verifyChoice(answer, value2);
            }
            else
            {
                verifyChoice(value1, answer);
            }
        }
       
    }

    /// <summary>
    /// Same dispatch as clickOption1, reading the second label.
    /// </summary>
    public void clickOption2()
    {
        if (GlobalControl.Instance.gameType == 1)
        {
            int answer = int.Parse(TextOption2.text);

            verifyChoice(answer);
        }
        else if (GlobalControl.Instance.gameType == 2)
        {

            string[] result = TextOption2.text.Split('x');
            int value1 = int.Parse(result[0].Trim());
            int value2 = int.Parse(result[1].Trim());
            verifyChoice(value1, value2);
        }
        else if (GlobalControl.Instance.gameType == 3)
        {
            int answer = int.Parse(TextOption2.text);
            if (hideOption == 1)
            {
                verifyChoice(answer, value2);
            }
            else
            {
                verifyChoice(value1, answer);
            }
        }

    }

    /// <summary>
    /// Same dispatch as clickOption1, reading the third label.
    /// </summary>
    public void clickOption3()
    {

        if (GlobalControl.Instance.gameType == 1)
        {
            int answer = int.Parse(TextOption3.text);

            verifyChoice(answer);
        }
        else if (GlobalControl.Instance.gameType == 2)
        {
            string[] result = TextOption3.text.Split('x');
            int value1 = int.Parse(result[0].Trim());
            int value2 = int.Parse(result[1].Trim());
            verifyChoice(value1, value2);
        }
        else if (GlobalControl.Instance.gameType == 3)
        {
            int answer = int.Parse(TextOption3.text);
            if (hideOption == 1)
            {
                verifyChoice(answer, value2);
            }
            else
            {
                verifyChoice(value1, answer);
            }
        }
    }

    /// <summary>
    /// Same dispatch as clickOption1, reading the fourth label.
    /// </summary>
    public void clickOption4()
    {
        if (GlobalControl.Instance.gameType == 1)
        {
            int answer = int.Parse(TextOption4.text);

            verifyChoice(answer);
        }
        else if (GlobalControl.Instance.gameType == 2)
        {
            string[] result = TextOption4.text.Split('x');
            int value1 = int.Parse(result[0].Trim());
            int value2 = int.Parse(result[1].Trim());
            verifyChoice(value1, value2);
        }
        else if (GlobalControl.Instance.gameType == 3)
        {
            int answer = int.Parse(TextOption4.text);
            if (hideOption == 1)
            {
                verifyChoice(answer, value2);
            }
            else
            {
                verifyChoice(value1, answer);
            }
        }
    }

    /// <summary>
    /// Same dispatch as clickOption1, reading the fifth label.
    /// </summary>
    public void clickOption5()
    {
        if (GlobalControl.Instance.gameType == 1)
        {
            int answer = int.Parse(TextOption5.text);

            verifyChoice(answer);
        }
        else if (GlobalControl.Instance.gameType == 2)
        {
            string[] result = TextOption5.text.Split('x');
            int value1 = int.Parse(result[0].Trim());
            int value2 = int.Parse(result[1].Trim());
            verifyChoice(value1, value2);
        }
        else if (GlobalControl.Instance.gameType == 3)
        {
            int answer = int.Parse(TextOption5.text);
            if (hideOption == 1)
            {
                verifyChoice(answer, value2);
            }
            else
            {
                verifyChoice(value1, answer);
            }
        }
    }

    /// <summary>
    /// Same dispatch as clickOption1, reading the sixth label.
    /// </summary>
    public void clickOption6()
    {

        if (GlobalControl.Instance.gameType == 1)
        {
            int answer = int.Parse(TextOption6.text);

            verifyChoice(answer);
        }
        else if (GlobalControl.Instance.gameType == 2)
        {
            string[] result = TextOption6.text.Split('x');
            int value1 = int.Parse(result[0].Trim());
            int value2 = int.Parse(result[1].Trim());
            verifyChoice(value1, value2);
        }
        else if (GlobalControl.Instance.gameType == 3)
        {
            int answer = int.Parse(TextOption6.text);
            if (hideOption == 1)
            {
                verifyChoice(answer, value2);
            }
            else
            {
                verifyChoice(value1, answer);
            }
        }
    }



    /// <summary>
    /// Exact match against answer for game 1; any other value, even a decoy one away, ends the run
    /// through GameOver.
    /// </summary>
    void verifyChoice(int value)
    {
        if (value == answer)
        {
            StageClear();
        }
        else
        {
            GameOver();
        }
    }

    /// <summary>
    /// Product check for games 2 and 3. Inside this method value2 is the parameter, not the field.
    /// </summary>
    void verifyChoice(int value, int value2)
    {
        if (value * value2 == answer)
        {
            StageClear();
        }
        else
        {
            GameOver();
        }
    }

    /// <summary>
    /// Keeps a three-place record table in PlayerPrefs, shifting lower places down when the run's
    /// score beats one. With records 30, 20, 10 a score of 25 gives 30, 25, 20, and 35 gives 35,
    /// 30, 20. A score equal to a record does not beat it, and a score of 0 is never written.
    /// </summary>
    void VerifyScore()
    {
        int firstScore, secondScore, thirdScore,totalScore;
        firstScore = PlayerPrefs.GetInt("firstRecord");
        secondScore = PlayerPrefs.GetInt("secondRecord");
        thirdScore = PlayerPrefs.GetInt("thirdRecord");
        totalScore = GlobalControl.Instance.totalScore;       

        if (totalScore > firstScore)
        {
            PlayerPrefs.SetInt("firstRecord", totalScore);
            PlayerPrefs.SetInt("secondRecord", firstScore);
            PlayerPrefs.SetInt("thirdRecord", secondScore);
        }
        else if (totalScore > secondScore)
        {
            PlayerPrefs.SetInt("secondRecord", totalScore);
            PlayerPrefs.SetInt("thirdRecord", secondScore);
        }
        else if (totalScore > thirdScore)
        {
            PlayerPrefs.SetInt("thirdRecord", totalScore);
        }
    }


    public void Study()
    {
        SceneManager.LoadScene("Study");
    }

    /// <summary>
    /// Awards a win, then loads StageClear. The order matters: counts and points are saved before
    /// the checks that read them, and each check may leave an award message on GlobalControl for
    /// ShowTrophyConquer in the next scene.
    /// </summary>
    public void StageClear()
    {

        // The reward grows with the mode: 2, 4, 6 or 8 points for games 1 to 4.
        GlobalControl.Instance.totalScore += GlobalControl.Instance.gameType*2;
        // Incremented before the trophy check, because that check looks for exact counts such as 5
        // or 10 including this win.
        IncrementNumberVictoriesGame(GlobalControl.Instance.gameType);
        VerifyTrophyNumberVictoriesGame(GlobalControl.Instance.gameType);

        // The persistent TotalPoints gains the same amount as the run score, and SetLevelUser then
        // reads the new total to decide on a title upgrade.
        AddTotalPoints(GlobalControl.Instance.gameType*2);
        SetLevelUser(GetTotalPoints());

        // Runs after the other awards, so a streak message replaces any victory or title message
        // set just above.
        VerifySequenceDay();

        SceneManager.LoadScene("StageClear");
    }

    public void Questions()
    {
        SceneManager.LoadScene("Questions");
    }

    /// <summary>
    /// In the table challenge a win moves on to the next table: tableSelected grows by one and
    /// Challenge reloads, so its Start writes prompts for the new number. Other modes reload
    /// Questions for a fresh pair of factors.
    /// </summary>
    public void NextQuestions()
    {

        if(GlobalControl.Instance.gameType == 4)
        {
            GlobalControl.Instance.tableSelected++;
            LoadChallenge();
        }
        else
        {
             Questions();
        }       
    }

    public void SelectGameOption()
    {
        SceneManager.LoadScene("SelectGame");
    }

    /// <summary>
    /// Files the run's score in the record table and sets GlobalControl.showAd before requesting
    /// the GameOver scene; code after LoadScene in the same method still runs, so the interstitial
    /// request is made as well.
    /// </summary>
    public void GameOver()
    {

        VerifyScore();

        GlobalControl.Instance.showAd = 1;

        SceneManager.LoadScene("GameOver");

       if (!GlobalControl.DisableAds())
       {
           AdsCtrl.instance.ShowInterstitial();
       }
    }

    public void Menu()
    {
        LoadMenu();
    }

    /// <summary>
    /// Leaving the menu after a win: with ads on, a draw of 1 to 99 picks a reward video for 50 to
    /// 99, 50 of the 99 outcomes, and an interstitial otherwise. VerifyScore runs before LoadMenu
    /// so it reads totalScore before resetValues is called.
    /// </summary>
    public void MenuFromStageClear()
    {



        int random = Random.Range(1, 100);


        if (!GlobalControl.DisableAds())
        {
            if (random >= 50)
            {
                AdsCtrl.instance.ShowRewardVideo();
            }
            else
            {
                AdsCtrl.instance.ShowInterstitial();
            }
        }

        VerifyScore();
        LoadMenu();
     
        
    }

    /// <summary>
    /// Every path to the main menu goes through here, so GlobalControl.resetValues is called before
    /// the Menu scene is requested.
    /// </summary>
    void LoadMenu()
    {
        GlobalControl.Instance.resetValues();
        SceneManager.LoadScene("Menu");
    }

    public void BuyNoAdsScreen()
    {
        SceneManager.LoadScene("BuyNoAds");
    }


    public void Records()
    {
        SceneManager.LoadScene("Records");
    }


    /// <summary>
    /// With ads on, quitting takes two calls: the first sets verificouAntesSair and shows an
    /// interstitial, the second exits. With ads off the first call exits.
    /// </summary>
    public void Quit()
    {

        if (!GlobalControl.DisableAds())
        {
            if (GlobalControl.Instance.verificouAntesSair == true)
            {
                Application.Quit();
            }
            else
            {
                GlobalControl.Instance.verificouAntesSair = true;
                AdsCtrl.instance.ShowInterstitial();
            }
        }
        else
        {
            Application.Quit();
        }
        
    }

    /// <summary>
    /// Sets GlobalControl.levelSelected to 1 and opens Questions without changing gameType.
    /// </summary>
    public void SelectLevel1()
    {
        GlobalControl.Instance.levelSelected = 1;
        Questions();
    }

    /// <summary>
    /// Scene name is "Trophy" followed by the page, so page 2 loads "Trophy2".
    /// </summary>
    public void LoadTrophy(int page)
    {
        SceneManager.LoadScene("Trophy" + page.ToString());
    }

    public void LoadChallenge()
    {
        SceneManager.LoadScene("Challenge");
    }

    /// <summary>
    /// Checks the challenge entries row by row: entry k must equal tableSelected times k. A single
    /// mismatch sends the run to GameOver; only when every assigned entry matches does StageClear
    /// run. int.Parse requires each assigned entry to hold a plain integer when this is called.
    /// </summary>
    public void VerifyTableValues()
    {
        bool areValuesEquals = true;

         if (TextQuestionTable1 != null)
        {
            int value1 = int.Parse(TextQuestionTable1.text);

            if(value1 != GlobalControl.Instance.tableSelected)
            {
                areValuesEquals = false;
            }
        }

        if (TextQuestionTable2 != null)
        {
            int value2 = int.Parse(TextQuestionTable2.text);
            if(value2 != ( GlobalControl.Instance.tableSelected*2))
            {
                areValuesEquals = false;
            }  
        }

        if (TextQuestionTable3 != null)
        {
            int value3 = int.Parse(TextQuestionTable3.text);
            if (value3 != ( GlobalControl.Instance.tableSelected*3))
            {
                areValuesEquals = false;
            }
           

        }

        if (TextQuestionTable4 != null)
        {
            int value4 = int.Parse(TextQuestionTable4.text);
            if (value4 != ( GlobalControl.Instance.tableSelected*4))
            {
                areValuesEquals = false;
            }
        }

        if (TextQuestionTable5 != null)
        {
            int value5 = int.Parse(TextQuestionTable5.text);
            if(value5 != ( GlobalControl.Instance.tableSelected*5))
            {
                areValuesEquals = false;
            }    
        }

        if (TextQuestionTable6 != null)
        {
            int value6 = int.Parse(TextQuestionTable6.text);
            if(value6 != ( GlobalControl.Instance.tableSelected*6))
            {
                areValuesEquals = false;
            } 
        }

        if (TextQuestionTable7 != null)
        {
            int value7 = int.Parse(TextQuestionTable7.text);
            if (value7 != (GlobalControl.Instance.tableSelected * 7))
            {
                areValuesEquals = false;
            } 
        }

        if (TextQuestionTable8 != null)
        {
            int value8 = int.Parse(TextQuestionTable8.text);
            if (value8 != ( GlobalControl.Instance.tableSelected*8))
            {
                areValuesEquals = false;
            }   
        }

        if (TextQuestionTable9 != null)
        {
            int value9 = int.Parse(TextQuestionTable9.text);
            if (value9 != ( GlobalControl.Instance.tableSelected*9))
            {
                areValuesEquals = false;
            }   
        }

        if (TextQuestionTable10 != null)
        {
            int value10 = int.Parse(TextQuestionTable10.text);
            if (value10 != ( GlobalControl.Instance.tableSelected*10))
            {
                areValuesEquals = false;
            }        
        }

        // All ten rows are checked before deciding, so a wrong first row still lets the remaining
        // rows be parsed.
        if (areValuesEquals)
        {
            StageClear();
        }
        else
        {
            GameOver();
        }
    }

    /// <summary>
    /// levelSelected is reset to 1 for every mode. Game 4 also starts at table 1 and opens
    /// Challenge; games 1 to 3 set gameType and open Questions, and any other number opens
    /// Questions with gameType unchanged.
    /// </summary>
    public void SelectGame(int gameType)
    {       
        GlobalControl.Instance.levelSelected = 1;
        
        if(gameType == 4)
        {
            GlobalControl.Instance.tableSelected = 1;
            GlobalControl.Instance.gameType = 4;
            LoadChallenge();
        }
        else
        {

            if (gameType == 1)
            {
                GlobalControl.Instance.gameType = 1;
            }
            else if (gameType == 2)
            {
                GlobalControl.Instance.gameType = 2;
            }
            else if (gameType == 3)
            {
                GlobalControl.Instance.gameType = 3;
            }

            Questions();
        }
        
    }

    /// <summary>
    /// LoadScene in single mode finishes on a later frame, so tableSelected is still set before the
    /// Table scene's Start builds its listing from it.
    /// </summary>
    public void LoadTable(int number)
    {
        SceneManager.LoadScene("Table");
        GlobalControl.Instance.tableSelected = number;
    }

    /// <summary>
    /// Turns earned victory trophies white; unearned ones keep the colour the scene gave them. Each
    /// label is null-checked, so one method serves every trophy page, whichever labels a page
    /// holds. It ends by lighting streak and title trophies the same way.
    /// </summary>
    private void EnableTrophiesScreen()
    {
        //Troféus para cinco vitórias
        if (Trophy5VictoriesGame1 != null && TrophyNumberVictories(5,1))
        {
            Trophy5VictoriesGame1.color = Color.white;
        }
        if (Trophy5VictoriesGame2 != null && TrophyNumberVictories(5, 2))
        {
            Trophy5VictoriesGame2.color = Color.white;
        }
        if (Trophy5VictoriesGame3 != null && TrophyNumberVictories(5, 3))
        {
            Trophy5VictoriesGame3.color = Color.white;
        }
        if (Trophy5VictoriesGame4 != null && TrophyNumberVictories(5, 4))
        {
            Trophy5VictoriesGame4.color = Color.white;
        }


        //Trofeus para dez vitórias
        if (Trophy10VictoriesGame1 != null && TrophyNumberVictories(10, 1))
        {
            Trophy10VictoriesGame1.color = Color.white;
        }
        if (Trophy10VictoriesGame2 != null && TrophyNumberVictories(10, 2))
        {
            Trophy10VictoriesGame2.color = Color.white;
        }
        if (Trophy10VictoriesGame3 != null && TrophyNumberVictories(10, 3))
        {
            Trophy10VictoriesGame3.color = Color.white;
        }
        if (Trophy10VictoriesGame4 != null && TrophyNumberVictories(10, 4))
        {
            Trophy10VictoriesGame4.color = Color.white;
        }

        //Troféus para cinquenta vitórias
        if (Trophy50VictoriesGame1 != null && TrophyNumberVictories(50, 1))
        {
            Trophy50VictoriesGame1.color = Color.white;
        }
        if (Trophy50VictoriesGame2 != null && TrophyNumberVictories(50, 2))
        {
            Trophy50VictoriesGame2.color = Color.white;
        }
        if (Trophy50VictoriesGame3 != null && TrophyNumberVictories(50, 3))
        {
            Trophy50VictoriesGame3.color = Color.white;
        }
        if (Trophy50VictoriesGame4 != null && TrophyNumberVictories(50, 4))
        {
            Trophy50VictoriesGame4.color = Color.white;
        }

        //Troféus para cem vitórias
        if (Trophy100VictoriesGame1 != null && TrophyNumberVictories(100, 1))
        {
            Trophy100VictoriesGame1.color = Color.white;
        }
        if (Trophy100VictoriesGame2 != null && TrophyNumberVictories(100, 2))
        {
            Trophy100VictoriesGame2.color = Color.white;
        }
        if (Trophy100VictoriesGame3 != null && TrophyNumberVictories(100, 3))
        {
            Trophy100VictoriesGame3.color = Color.white;
        }
        if (Trophy100VictoriesGame4 != null && TrophyNumberVictories(100, 4))
        {
            Trophy100VictoriesGame4.color = Color.white;
        }

        //Troféus para quinhentas vitórias
        if (Trophy500VictoriesGame1 != null && TrophyNumberVictories(500, 1))
        {
            Trophy500VictoriesGame1.color = Color.white;
        }
        if (Trophy500VictoriesGame2 != null && TrophyNumberVictories(500, 2))
        {
            Trophy500VictoriesGame2.color = Color.white;
        }
        if (Trophy500VictoriesGame3 != null && TrophyNumberVictories(500, 3))
        {
            Trophy500VictoriesGame3.color = Color.white;
        }
        if (Trophy500VictoriesGame4 != null && TrophyNumberVictories(500, 4))
        {
            Trophy500VictoriesGame4.color = Color.white;
        }

        //Troféus para mil vitórias
        if (Trophy1000VictoriesGame1 != null && TrophyNumberVictories(1000, 1))
        {
            Trophy1000VictoriesGame1.color = Color.white;
        }
        if (Trophy1000VictoriesGame2 != null && TrophyNumberVictories(1000, 2))
        {
            Trophy1000VictoriesGame2.color = Color.white;
        }
        if (Trophy1000VictoriesGame3 != null && TrophyNumberVictories(1000, 3))
        {
            Trophy1000VictoriesGame3.color = Color.white;
        }
        if (Trophy1000VictoriesGame4 != null && TrophyNumberVictories(1000, 4))
        {
            Trophy1000VictoriesGame4.color = Color.white;
        }

        EnableTrophiesSequenceDays();
        EnableTrophiesLevel();
    }

    /// <summary>
    /// Reads the per-game win count, key "NumberVictoriesGame" plus the game number, for example
    /// "NumberVictoriesGame3"; 0 when never saved.
    /// </summary>
    private int NumberVictoriesGame(int gameType)
    {
        return PlayerPrefs.GetInt("NumberVictoriesGame" + gameType.ToString());
    }

    /// <summary>
    /// Earned means the key, such as "Trophy50VictoriesGame2", holds a value above 0;
    /// ResetPlayerPrefs writes 0 to clear it.
    /// </summary>
    public bool TrophyNumberVictories(int numberVictories, int gameType)
    {
        if (PlayerPrefs.GetInt("Trophy" + numberVictories.ToString() + "VictoriesGame" + gameType.ToString()) > 0)
        {
            return true;
        }

        return false;
    }


   
    //Atribui troféu baseado no numero de vitórias nos jogos
    public bool VerifyTrophyNumberVictoriesGame(int gameType)
    {
       

        //Troféus para cinco vitórias
        if(NumberVictoriesGame(gameType)== 5)
        {
            // Exact equality means each milestone is awarded once, on the win that brings the
            // count to it. The flag and message stay on GlobalControl for ShowTrophyConquer; when
            // two awards fall on one win, the later assignment's message is the one shown.
            PlayerPrefs.SetInt("Trophy5VictoriesGame" + gameType.ToString(),1);
            GlobalControl.Instance.trophyAdquire = 1;
            GlobalControl.Instance.descTrophyAdquire = menuManager.GetValue("hit_5_times") + " " + gameType.ToString() + "!";
            
        }

        //Trofeus para dez vitórias
        if (NumberVictoriesGame(gameType)== 10)
        {
            PlayerPrefs.SetInt("Trophy10VictoriesGame" + gameType.ToString(), 1);
            GlobalControl.Instance.trophyAdquire = 1;
            GlobalControl.Instance.descTrophyAdquire = menuManager.GetValue("hit_10_times") + " " + gameType.ToString() + "!";
           

        }

        //Troféus para cinquenta vitórias
        if (NumberVictoriesGame(gameType) == 50)
        {
            PlayerPrefs.SetInt("Trophy50VictoriesGame" + gameType.ToString(), 1);
            GlobalControl.Instance.trophyAdquire = 1;
            GlobalControl.Instance.descTrophyAdquire = menuManager.GetValue("hit_50_times") + " " + gameType.ToString() + "!";
            

        }

        //Troféus para cem vitórias
        if (NumberVictoriesGame(gameType) == 100)
        {
            PlayerPrefs.SetInt("Trophy100VictoriesGame" + gameType.ToString(), 1);
            GlobalControl.Instance.trophyAdquire = 1;
            GlobalControl.Instance.descTrophyAdquire = menuManager.GetValue("hit_100_times") + " " + gameType.ToString() + "!";
            

        }

        //Troféus para quinhentas vitórias
        if (NumberVictoriesGame(gameType) == 500)
        {
            PlayerPrefs.SetInt("Trophy500VictoriesGame" + gameType.ToString(), 1);
            GlobalControl.Instance.trophyAdquire = 1;
            GlobalControl.Instance.descTrophyAdquire = menuManager.GetValue("hit_500_times") + " " + gameType.ToString() + "!";
           

        }

        //Troféus para mil vitórias
        if (NumberVictoriesGame(gameType) == 1000)
        {
            PlayerPrefs.SetInt("Trophy1000VictoriesGame" + gameType.ToString(), 1);
            GlobalControl.Instance.trophyAdquire = 1;
            GlobalControl.Instance.descTrophyAdquire = menuManager.GetValue("hit_1000_times") + " " + gameType.ToString() + "!";
        }

        // Every path returns false; StageClear ignores the value.
        return false;
    }

    //Incrementa o número de vitórias de cada jogo
    public void IncrementNumberVictoriesGame(int gameType)
    {
        // A missing key reads as 0, so the first win stores 1.
        int numeroVitorias = PlayerPrefs.GetInt("NumberVictoriesGame" + gameType.ToString());
        numeroVitorias++;
        PlayerPrefs.SetInt("NumberVictoriesGame" + gameType.ToString(), numeroVitorias);
    }

    //Reset player prefs values
    public void ResetPlayerPrefs()
    {
        //Reseta troféus para cinco vitórias
        PlayerPrefs.SetInt("Trophy5VictoriesGame1", 0);
        // A 0 marks a trophy as not earned, since TrophyNumberVictories tests for values above 0.
        // LevelUser and the "Trophy…DaysSequence" keys are not listed, so titles and streak
        // trophies survive a reset.
        PlayerPrefs.SetInt("Trophy5VictoriesGame2", 0);
        PlayerPrefs.SetInt("Trophy5VictoriesGame3", 0);
        PlayerPrefs.SetInt("Trophy5VictoriesGame4", 0);


        //Reseta troféus para dez vitórias
        PlayerPrefs.SetInt("Trophy10VictoriesGame1", 0);
        PlayerPrefs.SetInt("Trophy10VictoriesGame2", 0);
        PlayerPrefs.SetInt("Trophy10VictoriesGame3", 0);
        PlayerPrefs.SetInt("Trophy10VictoriesGame4", 0);


        //Reseta troféus para cinquenta vitórias
        PlayerPrefs.SetInt("Trophy50VictoriesGame1", 0);
        PlayerPrefs.SetInt("Trophy50VictoriesGame2", 0);
        PlayerPrefs.SetInt("Trophy50VictoriesGame3", 0);
        PlayerPrefs.SetInt("Trophy50VictoriesGame4", 0);


        //Reseta troféus para cem vitórias
        PlayerPrefs.SetInt("Trophy100VictoriesGame1", 0);
        PlayerPrefs.SetInt("Trophy100VictoriesGame2", 0);
        PlayerPrefs.SetInt("Trophy100VictoriesGame3", 0);
        PlayerPrefs.SetInt("Trophy100VictoriesGame4", 0);

        //Reseta troféus para quinhentas vitórias
        PlayerPrefs.SetInt("Trophy500VictoriesGame1", 0);
        PlayerPrefs.SetInt("Trophy500VictoriesGame2", 0);
        PlayerPrefs.SetInt("Trophy500VictoriesGame3", 0);
        PlayerPrefs.SetInt("Trophy500VictoriesGame4", 0);

        //Reseta troféus para mil vitórias
        PlayerPrefs.SetInt("Trophy1000VictoriesGame1", 0);
        PlayerPrefs.SetInt("Trophy1000VictoriesGame2", 0);
        PlayerPrefs.SetInt("Trophy1000VictoriesGame3", 0);
        PlayerPrefs.SetInt("Trophy1000VictoriesGame4", 0);

        //Número de vitórias dos jogos
        PlayerPrefs.SetInt("NumberVictoriesGame1", 0);
        PlayerPrefs.SetInt("NumberVictoriesGame2", 0);
        PlayerPrefs.SetInt("NumberVictoriesGame3", 0);
        PlayerPrefs.SetInt("NumberVictoriesGame4", 0);

        //Pontuação
        PlayerPrefs.SetInt("firstRecord", 0);
        PlayerPrefs.SetInt("secondRecord", 0);
        PlayerPrefs.SetInt("thirdRecord", 0);

        //Última data de acesso
        PlayerPrefs.SetInt("SequenceDays", 0);
        // Year 0 makes GetLastAccessDay fall back to today, so the next win starts the streak at 0
        // instead of continuing it.
        PlayerPrefs.SetInt("Year", 0);
        PlayerPrefs.SetInt("Month", 0);
        PlayerPrefs.SetInt("Day", 0);

        //points 
        PlayerPrefs.SetInt("TotalPoints", 0);
    
    }

    /// <summary>
    /// Writes each victory-trophy flag to the Unity log and changes no state.
    /// </summary>
    public void ShowTrohpies()
    {
        Debug.Log("Trophy5VictoriesGame1 " + PlayerPrefs.GetInt("Trophy5VictoriesGame1").ToString());
        Debug.Log("Trophy5VictoriesGame2 " + PlayerPrefs.GetInt("Trophy5VictoriesGame2").ToString());
        Debug.Log("Trophy5VictoriesGame3 Score " + PlayerPrefs.GetInt("Trophy5VictoriesGame3").ToString());
        Debug.Log("Trophy5VictoriesGame4 Score " + PlayerPrefs.GetInt("Trophy5VictoriesGame4").ToString());

        Debug.Log("Trophy10VictoriesGame1 Score " + PlayerPrefs.GetInt("Trophy10VictoriesGame1").ToString());
        Debug.Log("Trophy10VictoriesGame2 Score " + PlayerPrefs.GetInt("Trophy10VictoriesGame2").ToString());
        Debug.Log("Trophy10VictoriesGame3 Score " + PlayerPrefs.GetInt("Trophy10VictoriesGame3").ToString());
        Debug.Log("Trophy10VictoriesGame4 Score " + PlayerPrefs.GetInt("Trophy10VictoriesGame4").ToString());

        Debug.Log("Trophy50VictoriesGame1 Score " + PlayerPrefs.GetInt("Trophy50VictoriesGame1").ToString());
        Debug.Log("Trophy50VictoriesGame2 Score " + PlayerPrefs.GetInt("Trophy50VictoriesGame2").ToString());
        Debug.Log("Trophy50VictoriesGame3 Score " + PlayerPrefs.GetInt("Trophy50VictoriesGame3").ToString());
        Debug.Log("Trophy50VictoriesGame4 Score " + PlayerPrefs.GetInt("Trophy50VictoriesGame4").ToString());

        Debug.Log("Trophy100VictoriesGame1 Score " + PlayerPrefs.GetInt("Trophy100VictoriesGame1").ToString());
        Debug.Log("Trophy100VictoriesGame2 Score " + PlayerPrefs.GetInt("Trophy100VictoriesGame2").ToString());
        Debug.Log("Trophy100VictoriesGame3 Score " + PlayerPrefs.GetInt("Trophy100VictoriesGame3").ToString());
        Debug.Log("Trophy100VictoriesGame4 Score " + PlayerPrefs.GetInt("Trophy100VictoriesGame4").ToString());

        Debug.Log("Trophy500VictoriesGame1 Score " + PlayerPrefs.GetInt("Trophy500VictoriesGame1").ToString());
        Debug.Log("Trophy500VictoriesGame2 Score " + PlayerPrefs.GetInt("Trophy500VictoriesGame2").ToString());
        Debug.Log("Trophy500VictoriesGame3 Score " + PlayerPrefs.GetInt("Trophy500VictoriesGame3").ToString());
        Debug.Log("Trophy500VictoriesGame4 Score " + PlayerPrefs.GetInt("Trophy500VictoriesGame4").ToString());

        Debug.Log("Trophy1000VictoriesGame1 Score " + PlayerPrefs.GetInt("Trophy1000VictoriesGame1").ToString());
        Debug.Log("Trophy1000VictoriesGame2 Score " + PlayerPrefs.GetInt("Trophy1000VictoriesGame2").ToString());
        Debug.Log("Trophy1000VictoriesGame3 Score " + PlayerPrefs.GetInt("Trophy1000VictoriesGame3").ToString());
        Debug.Log("Trophy1000VictoriesGame4 Score " + PlayerPrefs.GetInt("Trophy1000VictoriesGame4").ToString());
    }

    /// <summary>
    /// Formats the persistent total for the title label: with 730 points it returns "( 730 "
    /// followed by the "points" text and ")".
    /// </summary>
    string TextCurrentPoints()
    {
        return "( " + GetTotalPoints() + " "+menuManager.GetValue("points")+")";
    }
    /// <summary>
    /// Clears the label, then shows a pending award once: it plays the trophy sound, shows the
    /// message and resets both GlobalControl fields, so reloading the scene does not show it again.
    /// </summary>
    public void ShowTrophyConquer()
    {
        if (TextTrophy != null)
        {
            TextTrophy.text = string.Empty;
            if (GlobalControl.Instance.trophyAdquire > 0)
            {
                audioController.playTrophySound();
                TextTrophy.text = GlobalControl.Instance.descTrophyAdquire;
                GlobalControl.Instance.trophyAdquire = 0;
                GlobalControl.Instance.descTrophyAdquire = string.Empty;
            }
        }
    }

    /// <summary>
    /// Starts from the beginner texts and overwrites them for titles 2 to 5, so a stored 0 or 1, or
    /// anything above 5, shows as beginner. The label also shows the persistent total from
    /// TextCurrentPoints.
    /// </summary>
    public void ShowLevelUser()
    {
        if (TextLevel != null && TextNextLevel != null)
        {
            TextLevel.text = menuManager.GetValue("current_level_beginner")+" "+TextCurrentPoints();
            TextNextLevel.text =  menuManager.GetValue("next_level_fundamental");

            if(GetLevelUser() == 2)
            {
                TextLevel.text = menuManager.GetValue("current_level_fundamental") + " " + TextCurrentPoints();
                TextNextLevel.text = menuManager.GetValue("next_level_middle");
            }
            else if(GetLevelUser() == 3)
            {
                TextLevel.text = menuManager.GetValue("current_level_middle") + " " + TextCurrentPoints();
                TextNextLevel.text = menuManager.GetValue("next_level_higher");
            }
            else if(GetLevelUser() == 4)
            {
                TextLevel.text = menuManager.GetValue("current_level_higher") + " " + TextCurrentPoints();
                TextNextLevel.text = menuManager.GetValue("next_level_master");
            }
            else if (GetLevelUser() == 5)
            {
                TextLevel.text = menuManager.GetValue("current_level_master") + " " + TextCurrentPoints();
                TextNextLevel.text = menuManager.GetValue("congratulations_master");
            }

        }
    }

    /// <summary>
    /// 0 until SetLevelUser first promotes the player.
    /// </summary>
    public int GetLevelUser()
    {
        return PlayerPrefs.GetInt("LevelUser");

    }

    public int GetTotalPoints()
    {
        return PlayerPrefs.GetInt("TotalPoints");
    }

    /// <summary>
    /// Adds to the persistent total, which unlike GlobalControl.totalScore is not tied to the
    /// current run.
    /// </summary>
    public void AddTotalPoints(int points)
    {
        int total = PlayerPrefs.GetInt("TotalPoints") + points;
        PlayerPrefs.SetInt("TotalPoints", total);
    }
    public int GetSequenceDays()
    {
        return PlayerPrefs.GetInt("SequenceDays");
    }

    /// <summary>
    /// Reads the stored streak and saves it plus one; VerifySequenceDay checks the milestones right
    /// after.
    /// </summary>
    public void AddSequenceDays()
    {
        int total = GetSequenceDays() + 1;
        PlayerPrefs.SetInt("SequenceDays", total);
    }

    /// <summary>
    /// Marks a streak trophy as earned under a key such as "Trophy10DaysSequence".
    /// </summary>
    public void SetTrophySequenceDays(int numberDays)
    {

        PlayerPrefs.SetInt("Trophy" + numberDays.ToString() + "DaysSequence", 1);

    }

    public bool GetTrophySequenceDays(int numberDays)
    {
        if (PlayerPrefs.GetInt("Trophy" + numberDays.ToString() + "DaysSequence") > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Lights the 5, 10, 20 and 30-day trophies whose keys hold a value above 0.
    /// </summary>
    public void EnableTrophiesSequenceDays()
    {
        
        if (Trophy5DaysSequence != null && GetTrophySequenceDays(5))
        {
            Trophy5DaysSequence.color = Color.white;
        }

        if (Trophy10DaysSequence != null && GetTrophySequenceDays(10))
        {
            Trophy10DaysSequence.color = Color.white;
        }

        if (Trophy20DaysSequence != null && GetTrophySequenceDays(20))
        {
            Trophy20DaysSequence.color = Color.white;
        }

        if (Trophy30DaysSequence != null && GetTrophySequenceDays(30))
        {
            Trophy30DaysSequence.color = Color.white;
        }
    }

    /// <summary>
    /// Uses &gt;= so reaching title 4 lights the trophies for titles 2, 3 and 4 together.
    /// </summary>
    public void EnableTrophiesLevel()
    {
       
       
        if (TrophyLevel2 != null && GetLevelUser() >= 2)
        {
            TrophyLevel2.color = Color.white;
        }

        if (TrophyLevel3 != null && GetLevelUser() >= 3)
        {
            TrophyLevel3.color = Color.white;
        }

        if (TrophyLevel4 != null && GetLevelUser() >= 4)
        {
            TrophyLevel4.color = Color.white;
        }

        if (TrophyLevel5 != null && GetLevelUser() >= 5)
        {
            TrophyLevel5.color = Color.white;
        }
    }

    /// <summary>
    /// Stores the date as three separate ints; VerifyLastAccessDayAlreadyUpdate compares them field
    /// by field and GetLastAccessDay rebuilds a DateTime from them.
    /// </summary>
    public void SetLastAccessDay()
    {
        PlayerPrefs.SetInt("Day", CurrentDate().Day);
        PlayerPrefs.SetInt("Month", CurrentDate().Month);
        PlayerPrefs.SetInt("Year", CurrentDate().Year);
    }

    /// <summary>
    /// DateTime.Today is the local date with the time set to midnight, so differences between two
    /// such dates are whole days.
    /// </summary>
    public System.DateTime CurrentDate()
    {
        return System.DateTime.Today;
    }

    /// <summary>
    /// With no stored year it returns today, which makes DaysBetween 0 and sends VerifySequenceDay
    /// down the reset branch.
    /// </summary>
    public System.DateTime GetLastAccessDay()
    {
        System.DateTime lastDate = CurrentDate();
        if (PlayerPrefs.GetInt("Year") > 0)
        {
            lastDate = new System.DateTime(PlayerPrefs.GetInt("Year"), PlayerPrefs.GetInt("Month"), PlayerPrefs.GetInt("Day"));
        }
        return lastDate;
    }

    /// <summary>
    /// Updates the day streak at most once per calendar day, on the first win of that day. A gap of
    /// exactly one day adds 1; any other gap, including a first win ever, resets to 0. Trace: first
    /// win on day 1 stores 0, day 2 gives 1, and so on, so the 5-day trophy arrives on the sixth
    /// consecutive day with a win. The stored date is always updated here.
    /// </summary>
    public void VerifySequenceDay()
    {
        if(!VerifyLastAccessDayAlreadyUpdate())
        {
            if (DaysBetween(GetLastAccessDay(), CurrentDate()) == 1)
            {
                AddSequenceDays();

                // Milestones are exact values, so each streak trophy is awarded once per climb, on
                // the day the count reaches it.
                if (GetSequenceDays() == 5 || GetSequenceDays() == 10 || GetSequenceDays() == 20 || GetSequenceDays() == 30)
                {
                    SetTrophySequenceDays(GetSequenceDays());
                    GlobalControl.Instance.trophyAdquire = 1;
                    GlobalControl.Instance.descTrophyAdquire = menuManager.GetValue("congratulations_sequence_days")+" "+ GetSequenceDays().ToString() + " "+menuManager.GetValue("consecutive_days_play");
                }
            }
      
            else
            {
                PlayerPrefs.SetInt("SequenceDays",0);              
            }   

            SetLastAccessDay();
        }
        
    }

    /// <summary>
    /// True only when day, month and year all match today, which stops a second win on the same day
    /// from counting again.
    /// </summary>
    public bool VerifyLastAccessDayAlreadyUpdate()
    {
        if (PlayerPrefs.GetInt("Day") == CurrentDate().Day)
        {
            if (PlayerPrefs.GetInt("Month") == CurrentDate().Month)
            {
                if (PlayerPrefs.GetInt("Year") == CurrentDate().Year)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Whole days from d1 to d2: yesterday to today gives 1, today to today 0, and a d2 earlier
    /// than d1 gives a negative number.
    /// </summary>
    int DaysBetween(System.DateTime d1, System.DateTime d2)
    {
        System.TimeSpan span = d2.Subtract(d1);
        return (int)span.TotalDays;
    } 

    /// <summary>
    /// Thresholds 500, 1000, 2000 and 5000 give titles 2 to 5. The checks are separate and re-read
    /// LevelUser after each write, so a total that crosses several at once climbs all the way: 1200
    /// points at title 1 becomes 2 and then 3, and the title-3 message is the one left pending.
    /// </summary>
    public void SetLevelUser(int points)
    {
        if(points >= 500 && GetLevelUser() < 2)
        {
            PlayerPrefs.SetInt("LevelUser",2);
            GlobalControl.Instance.trophyAdquire = 1;
            GlobalControl.Instance.descTrophyAdquire = menuManager.GetValue("congratulations_fundamental");
        }

        if (points >= 1000 && GetLevelUser() < 3)
        {
            PlayerPrefs.SetInt("LevelUser", 3);
            GlobalControl.Instance.trophyAdquire = 1;
            GlobalControl.Instance.descTrophyAdquire = menuManager.GetValue("congratulations_middle");
        }

        if (points >= 2000 && GetLevelUser() < 4)
        {
            PlayerPrefs.SetInt("LevelUser", 4);
            GlobalControl.Instance.trophyAdquire = 1;
            GlobalControl.Instance.descTrophyAdquire = menuManager.GetValue("congratulations_higher");
        }

        if (points >= 5000 && GetLevelUser() < 5)
        {
            PlayerPrefs.SetInt("LevelUser", 5);
            GlobalControl.Instance.trophyAdquire = 1;
            GlobalControl.Instance.descTrophyAdquire = menuManager.GetValue("congratulations_master");
        }
    }

    /// <summary>
    /// Plays a reward video only while ads are enabled; otherwise it does nothing.
    /// </summary>
    public void ShowRewardVideos()
    {
        if (!GlobalControl.DisableAds())
        {
            AdsCtrl.instance.ShowRewardVideo();
        }
    }

    /// <summary>
    /// Opens the fixed store address in the string with Application.OpenURL.
    /// </summary>
    public void RateUs()
    {
        string link = "https://play.google.com/store/apps/details?id=com.telnonia.jogodatabuada";
        Application.OpenURL(link);
    }
}
