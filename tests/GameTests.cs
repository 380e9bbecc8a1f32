using System;
using System.IO;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

//Joga como o início (example/): as cenas que ele monta, os botões do UIManager e os frames
public class GameTests
{
    Host host;
    StringWriter output = new StringWriter();

    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        CodelessIAPStoreListener.Instance.GetProduct("remove_ads").hasReceipt = false;
        Console.SetOut(output);
        host = new Host();
    }

    void Play(string line)
    {
        host.Frame(line, 0);
    }

    static int Product(string question)
    {
        string[] factors = question.Split('x');
        return int.Parse(factors[0]) * int.Parse(factors[1]);
    }

    //A opção certa da pergunta dos jogos 1, 2 e 3
    int RightOption()
    {
        Text[] options = { host.ui.TextOption1, host.ui.TextOption2, host.ui.TextOption3, host.ui.TextOption4, host.ui.TextOption5, host.ui.TextOption6 };
        string question = host.ui.TextQuestion.text;
        for (int i = 0; i < 6; i++)
        {
            string option = options[i].text;
            bool right = GlobalControl.Instance.gameType == 1 ? Product(question) == int.Parse(option)
                : GlobalControl.Instance.gameType == 2 ? Product(option) == int.Parse(question)
                : Product(question.Split('=')[0].Replace("?", option)) == int.Parse(question.Split('=')[1]);
            if (right)
            {
                return i + 1;
            }
        }
        throw new InvalidOperationException("no right option: " + question);
    }

    void Answer(bool right)
    {
        int option = RightOption();
        Play("clickOption" + (right ? option : option % 6 + 1));
    }

    void Win(int game)
    {
        Play("SelectGame " + game);
        Answer(true);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void RightOptionClearsTheStageAndWrongOneEndsTheGame(int game)
    {
        Win(game);
        Assert.Equal("StageClear", host.scene);
        Assert.Equal("Pontuação: " + game * 2, host.ui.TextTotalPoints.text);

        Play("NextQuestions");
        Assert.Equal("Questions", host.scene);
        Assert.Equal("Pontos: " + game * 2, host.ui.TextPoints.text);
        Answer(false);
        Assert.Equal("GameOver", host.scene);
    }
}
