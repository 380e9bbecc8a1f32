/*
 * Plays the game through a Host, one input line per frame, and checks scenes, UI texts, saved
 * PlayerPrefs and console output. The constructor clears saved prefs and the ad-removal receipt
 * and captures Console output before it builds a Host, so each test starts fresh. Tests run one at
 * a time because they share these static stores and GlobalControl.Instance. Helpers read the
 * question on screen to pick a right or wrong option, so answers work whatever numbers come up.
 * Win selects a game and answers right, which is the usual way to reach StageClear.
 */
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
    /// <summary>
    /// Collects everything written to Console, such as ad and page messages, so tests can search
    /// it.
    /// </summary>
    StringWriter output = new StringWriter();

    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        // The listener keeps one product object between tests, so its receipt must be cleared here
        // or a test that buys no-ads would turn ads off for later tests.
        CodelessIAPStoreListener.Instance.GetProduct("remove_ads").hasReceipt = false;
        Console.SetOut(output);
        host = new Host();
    }

    void Play(string line)
    {
        // Zero elapsed seconds, so the game clock does not move on plain button presses.
        host.Frame(line, 0);
    }

    /// <summary>
    /// Multiplies both sides of a text like "3x4", giving 12; it throws if either side is not an
    /// integer.
    /// </summary>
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
            // Game 1 shows a product with number options, game 2 shows a number with product
            // options, and game 3 hides a factor as "?": for "?x4=12" with option "3", 3x4 is 12,
            // so that option is right.
            bool right = GlobalControl.Instance.gameType == 1 ? Product(question) == int.Parse(option)
                : GlobalControl.Instance.gameType == 2 ? Product(option) == int.Parse(question)
                : Product(question.Split('=')[0].Replace("?", option)) == int.Parse(question.Split('=')[1]);
            if (right)
            {
                return i + 1;
            }
        }
        // Reached only when no option on screen matches the question.
        throw new InvalidOperationException("no right option: " + question);
    }

    void Answer(bool right)
    {
        int option = RightOption();
        // A wrong option is the next one round: right option 6 gives 6 % 6 + 1 = 1, and any other
        // n gives n + 1.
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
        // One right answer in game n gives 2n points, so the score shown is 2, 4 or 6.
        Win(game);
        Assert.Equal("StageClear", host.scene);
        Assert.Equal("Pontuação: " + game * 2, host.ui.TextTotalPoints.text);

        Play("NextQuestions");
        Assert.Equal("Questions", host.scene);
        // Points carry over into the next question.
        Assert.Equal("Pontos: " + game * 2, host.ui.TextPoints.text);
        Answer(false);
        Assert.Equal("GameOver", host.scene);
    }

    [Fact]
    public void MenuShowsTitlePointsNextTitleDaysAndRemoveAds()
    {
        PlayerPrefs.SetInt("TotalPoints", 120);
        PlayerPrefs.SetInt("SequenceDays", 3);
        Play("Menu");

        // 120 points is below 500, so the title is the first one and the next one is Fundamental.
        Assert.Equal("Título: Iniciante ( 120 Pontos)", host.ui.TextLevel.text);
        Assert.Equal("Próximo título: Fundamental, com 500 pontos", host.ui.TextNextLevel.text);
        Assert.Equal("Dias seguidos: 3", host.ui.TextSequenceDays.text);
        Assert.True(host.ui.RemoveAds.gameObject.activeSelf);
    }

    [Fact]
    public void ChallengeChecksTheTypedTable()
    {
        Play("SelectGame 4");
        for (int i = 1; i <= 10; i++)
        {
            // The challenge starts with the table of 1, so entry i expects i.
            Play("TextQuestionTable" + i + " " + i);
        }
        Play("VerifyTableValues");
        Assert.Equal("StageClear", host.scene);
        Assert.Equal("Pontuação: 8", host.ui.TextTotalPoints.text);

        Play("NextQuestions");
        Assert.Equal("Tabuada do 2", host.ui.TextTitle.text);
        for (int i = 1; i < 10; i++)
        {
            // Entries 1 to 9 are right and entry 10 stays empty, so checking keeps the Challenge
            // scene.
            Play("TextQuestionTable" + i + " " + i * 2);
        }
        Play("VerifyTableValues");
        Assert.Equal("Challenge", host.scene);

        // 21 instead of 20 is wrong and ends the game.
        Play("TextQuestionTable10 21");
        Play("VerifyTableValues");
        Assert.Equal("GameOver", host.scene);
    }

    [Fact]
    public void TimeRunsOutAfter30sInQuestionsAnd120sInTheChallenge()
    {
        Play("SelectGame 4");
        // One 100-second frame leaves 20 of the challenge's 120 seconds.
        host.Frame("", 100);
        Assert.Equal("Tempo: 20", host.ui.TextTime.text);

        Play("SelectGame 1");
        // 31 seconds passes the 30-second limit of a question game.
        host.Frame("", 31);
        Assert.Equal("GameOver", host.scene);
    }

    [Fact]
    public void RecordsKeepTheThreeBestScores()
    {
        // The games score 2, 6, 4 and 0 in turn, so the three best are 6, 4 and 2.
        Win(1);
        Play("MenuFromStageClear");
        Assert.Equal("Menu", host.scene);
        Win(3);
        Play("NextQuestions");
        Answer(false);
        Play("Menu");
        Win(2);
        Play("NextQuestions");
        Answer(false);
        Play("Menu");
        Play("SelectGame 1");
        Answer(false);

        Play("Records");
        Assert.Equal("1. 6 Pontos", host.ui.TextPosition1.text);
        Assert.Equal("2. 4 Pontos", host.ui.TextPosition2.text);
        Assert.Equal("3. 2 Pontos", host.ui.TextPosition3.text);
    }

    [Fact]
    public void FifthWinGivesTheTrophy()
    {
        // Four saved wins plus this one make five, which awards the game 2 trophy and plays its
        // sound.
        PlayerPrefs.SetInt("NumberVictoriesGame2", 4);
        Win(2);
        Assert.Equal("Você venceu 5 vezes o jogo 2!", host.ui.TextTrophy.text);
        Assert.True(host.audioController.trophySound.isPlaying);

        // Earned trophies are shown white and unearned ones in another color.
        Play("LoadTrophy 1");
        Assert.Equal(Color.white, host.ui.Trophy5VictoriesGame2.color);
        Assert.NotEqual(Color.white, host.ui.Trophy5VictoriesGame1.color);
        Assert.NotEqual(Color.white, host.ui.Trophy10VictoriesGame2.color);
    }

    [Fact]
    public void FiveHundredPointsMakeThePlayerFundamental()
    {
        // 498 plus the 2 points of one win reaches 500.
        PlayerPrefs.SetInt("TotalPoints", 498);
        Win(1);
        Assert.Equal("Parabéns! Agora você é Fundamental!", host.ui.TextTrophy.text);

        Play("Menu");
        Assert.Equal("Título: Fundamental ( 500 Pontos)", host.ui.TextLevel.text);
        Assert.Equal("Próximo título: Médio, com 1000 pontos", host.ui.TextNextLevel.text);
    }

    /// <summary>
    /// Saves the day that many days before today as the last day played.
    /// </summary>
    void LastDayPlayed(int daysAgo)
    {
        DateTime day = DateTime.Today.AddDays(-daysAgo);
        PlayerPrefs.SetInt("Year", day.Year);
        PlayerPrefs.SetInt("Month", day.Month);
        PlayerPrefs.SetInt("Day", day.Day);
    }

    [Fact]
    public void WinTheDayAfterCountsOneMoreDayAndAGapStartsAgain()
    {
        PlayerPrefs.SetInt("SequenceDays", 4);
        // Yesterday continues the streak, 4 becomes 5 and earns the five-day trophy; a three-day
        // gap sets it to 0.
        LastDayPlayed(1);
        Win(1);
        Assert.Equal(5, PlayerPrefs.GetInt("SequenceDays"));
        Assert.Equal("Parabéns! Você jogou 5 dias seguidos!", host.ui.TextTrophy.text);
        Play("LoadTrophy 2");
        Assert.Equal(Color.white, host.ui.Trophy5DaysSequence.color);

        LastDayPlayed(3);
        Win(1);
        Assert.Equal(0, PlayerPrefs.GetInt("SequenceDays"));
    }

    [Fact]
    public void StudyShowsTheTable()
    {
        Play("Study");
        Play("LoadTable 7");
        Assert.Equal("Tabuada do 7", host.ui.TextTitle.text);
        // Each line reads "7 X n = product" and ends with a newline.
        Assert.StartsWith("7 X 1 = 7\n7 X 2 = 14\n", host.ui.TextTable.text);
        Assert.EndsWith("7 X 10 = 70\n", host.ui.TextTable.text);
    }

    [Fact]
    public void GameOverShowsAnAdAndOneSecondChance()
    {
        // The first win gives 2 points, which the second chance later brings back.
        Win(1);
        Play("NextQuestions");
        Answer(false);
        Assert.Contains("Anúncio: video", output.ToString());
        Assert.True(host.ui.ButtonSecondChance.gameObject.activeSelf);

        // The rewarded video reports it was watched, and play returns to Questions with the points
        // kept.
        Play("ShowRewardVideos");
        Assert.Equal("Questions", host.scene);
        Assert.Equal("Pontos: 2", host.ui.TextPoints.text);
        Answer(false);
        // The second chance is offered once per game.
        Assert.False(host.ui.ButtonSecondChance.gameObject.activeSelf);

        // The first Quit does not close the game; the second does.
        Play("Quit");
        Assert.False(host.quit);
        Play("Quit");
        Assert.True(host.quit);
    }

    [Fact]
    public void NoAdsBoughtTurnsAllAdsOff()
    {
        // The receipt is set before a new Host is built, and that Host hides the RemoveAds button.
        CodelessIAPStoreListener.Instance.GetProduct("remove_ads").hasReceipt = true;
        host = new Host();
        Assert.False(host.ui.RemoveAds.gameObject.activeSelf);

        Win(1);
        Play("MenuFromStageClear");
        Play("SelectGame 1");
        Answer(false);
        Assert.False(host.ui.ButtonSecondChance.gameObject.activeSelf);
        Assert.DoesNotContain("Anúncio", output.ToString());

        // With ads removed, one Quit closes the game.
        Play("Quit");
        Assert.True(host.quit);
    }

    [Fact]
    public void RateUsOpensTheStorePageAndResetClearsTheProgress()
    {
        Play("RateUs");
        Assert.Contains("play.google.com/store/apps/details?id=com.telnonia.jogodatabuada", output.ToString());

        PlayerPrefs.SetInt("NumberVictoriesGame1", 4);
        Win(1);
        Play("MenuFromStageClear");
        // Resetting zeroes progress from earlier play, including the trophy and victories earned
        // just before.
        Play("ResetPlayerPrefs");
        foreach (string key in new[] { "Trophy5VictoriesGame1", "NumberVictoriesGame1", "firstRecord", "SequenceDays", "Day", "TotalPoints" })
        {
            Assert.Equal(0, PlayerPrefs.GetInt(key));
        }
    }

    [Fact]
    public void ButtonsOpenTheirScreens()
    {
        // Each pair holds a button's input and the scene it should open.
        string[,] screens = { { "SelectGameOption", "SelectGame" }, { "Records", "Records" }, { "LoadTrophy 2", "Trophy2" },
            { "Study", "Study" }, { "BuyNoAdsScreen", "BuyNoAds" }, { "Menu", "Menu" } };
        for (int i = 0; i < screens.GetLength(0); i++)
        {
            Play(screens[i, 0]);
            Assert.Equal(screens[i, 1], host.scene);
        }
    }
}
