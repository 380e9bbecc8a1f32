using UnityEngine;
using UnityEngine.Purchasing;

//Estado do jogo que passa de uma cena para outra
public class GlobalControl : MonoBehaviour
{
    public static GlobalControl Instance;

    public int gameType;
    public int levelSelected;
    public int tableSelected;
    public int totalScore;
    public int trophyAdquire;
    public string descTrophyAdquire;
    public int showAd;
    public bool usouMaisUmaChance;
    public bool verificouAntesSair;

    void Awake()
    {
        Instance = this;
    }

    //Limpa o que pertence a uma partida ao voltar ao menu
    public void resetValues()
    {
        totalScore = 0;
        usouMaisUmaChance = false;
        showAd = 0;
    }

    //Verdadeiro somente quando a loja diz que a compra sem anúncios tem recibo
    public static bool DisableAds()
    {
        return CodelessIAPStoreListener.Instance.GetProduct("remove_ads").hasReceipt;
    }
}
