/*
 * Shows the player's currency balances and a popup describing a chosen currency, and toggles a
 * black background object. Start also moves quest entry 11 from state 1 to state 2 once gold
 * reaches 10000, and switches the quest board animator when it does.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class MenuInventario : MonoBehaviour
{

    public Text[] currencyText;
    public Text textGold;
    public Text textGemsInvokation;
  
    public Text textTitulo;
    public Text textDescripcion;
    public GameObject m_infoCurrency;
    public Image imgCurrencySlot;
    public Sprite[] spriteCurrency;

    public GameObject bgBlack;
    public GameObject questBehaviourScript;

    private QuestBehaviour questBehaviour;

    // Start is called before the first frame update
    void Start()
    {
        questBehaviour = questBehaviourScript.gameObject.GetComponent<QuestBehaviour>();

        // Both label sets are filled here; other scripts then call ActuTextCurrencyLobby after
        // changing gold.
        ActuTextCurrency();
        ActuTextCurrencyLobby();

        if (DataBase.questCompleted[11] == 1)
        {
            // The check runs only in Start, so reaching the threshold mid-scene takes effect the
            // next time this object starts.
            if (DataBase.currency[0] >= 10000)
            {
                DataBase.questCompleted[11] = 2;
                questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// currencyText[i] shows DataBase.currency[i], so currency needs at least as many entries as
    /// currencyText.
    /// </summary>
    public void ActuTextCurrency()
    {
        for (int i = 0; i < currencyText.Length; i++)
        {
            currencyText[i].text = DataBase.currency[i].ToString();
        }
    }

    public void ActuTextCurrencyLobby()
    {
        textGold.text = DataBase.currency[0].ToString();
        textGemsInvokation.text = DataBase.currency[1].ToString();
    }

    /// <summary>
    /// currencyId is used both as the roster Id and as the index into spriteCurrency. An Id with no
    /// roster entry gives null, and the text lookup then throws after the popup is already active.
    /// </summary>
    public void OpenInfoCurrency(int currencyId)
    {
        m_infoCurrency.SetActive(true);
        Currency currency = InitManager.currencyRoster.Where(p => p.Id == currencyId).FirstOrDefault();
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Spanish:
                textTitulo.text = currency.Nombre;
                textDescripcion.text = currency.Descripcion;
                break;
            case SystemLanguage.English:
                textTitulo.text = currency.Name;
                textDescripcion.text = currency.Description;
                break;
            default:
                textTitulo.text = currency.Name;
                textDescripcion.text = currency.Description;
                break;
        }

        imgCurrencySlot.sprite = spriteCurrency[currencyId];
    }

    public void CloseInfoCurrency()
    {
        m_infoCurrency.SetActive(false);
    }

    public void ActiveBlackBg()
    {
        bgBlack.SetActive(true);
    }

    public void DesactiveBlackBg()
    {
        bgBlack.SetActive(false);
    }




}
