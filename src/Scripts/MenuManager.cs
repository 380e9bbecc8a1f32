/*
 * Holds the game's display strings and looks them up by key; nothing writes to texts after
 * construction, so each key always gives the same text.
 */
using System.Collections.Generic;
using UnityEngine;

//Textos do jogo
public class MenuManager : MonoBehaviour
{
    /// <summary>
    /// Keys use the default case-sensitive comparer, so "Points" would not match "points". A key
    /// repeated in this initializer would throw ArgumentException when the object is created.
    /// </summary>
    Dictionary<string, string> texts = new Dictionary<string, string>
    {
        { "points", "Pontos" },
        { "score", "Pontuação:" },
        { "time", "Tempo" },
        { "multiplication_table_of", "Tabuada do" },
        { "consecutive_days", "Dias seguidos:" },
        { "consecutive_days_play", "dias seguidos!" },
        { "congratulations_sequence_days", "Parabéns! Você jogou" },
        { "hit_5_times", "Você venceu 5 vezes o jogo" },
        { "hit_10_times", "Você venceu 10 vezes o jogo" },
        { "hit_50_times", "Você venceu 50 vezes o jogo" },
        { "hit_100_times", "Você venceu 100 vezes o jogo" },
        { "hit_500_times", "Você venceu 500 vezes o jogo" },
        { "hit_1000_times", "Você venceu 1000 vezes o jogo" },
        { "current_level_beginner", "Título: Iniciante" },
        { "current_level_fundamental", "Título: Fundamental" },
        { "current_level_middle", "Título: Médio" },
        { "current_level_higher", "Título: Superior" },
        { "current_level_master", "Título: Mestre" },
        { "next_level_fundamental", "Próximo título: Fundamental, com 500 pontos" },
        { "next_level_middle", "Próximo título: Médio, com 1000 pontos" },
        { "next_level_higher", "Próximo título: Superior, com 2000 pontos" },
        { "next_level_master", "Próximo título: Mestre, com 5000 pontos" },
        { "congratulations_fundamental", "Parabéns! Agora você é Fundamental!" },
        { "congratulations_middle", "Parabéns! Agora você é Médio!" },
        { "congratulations_higher", "Parabéns! Agora você é Superior!" },
        { "congratulations_master", "Parabéns! Você é Mestre da Tabuada!" }
    };

    public string GetValue(string key)
    {
        // An unknown key throws KeyNotFoundException instead of returning a default:
        // GetValue("time") returns "Tempo", while GetValue("tempo") throws.
        return texts[key];
    }
}
