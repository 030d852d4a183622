/*
 * Runs the lobby's buttons: it loads scenes, shows one menu at a time from the indexed menus
 * array, closes sub-panels and plays button sounds unless DataBase.muteSFX is set. Start resolves
 * the other managers only in the "Lobby" scene, so OpenMenu, CloseMenu, CloseEveryMenu and
 * ButtonHome depend on running there. The flag field silences close sounds while OpenMenu or
 * ButtonHome close many menus in a row. ChangeScene passes the chosen map and difficulty to the
 * Map scene through DataBase's static fields.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ButtonsManager : MonoBehaviour
{
    public GameObject[] menus;
    public GameObject[] bgBacks;
    public GameObject menuSort;
    public GameObject menuSortAlly;
    public GameObject adsUnlocked;
    /// <summary>
    /// Static, so it outlives LoadScene; ChangeScene sets it to true only when it leaves from the
    /// lobby.
    /// </summary>
    public static bool sceneLobby;
    public GameObject menuInventarioScript;
    private MenuInventario menuInventario;
    public GameObject menuKepperManagerScript;
    private MenuKepperManager menuKepperManager;
    public GameObject menuAlliesManagerScript;
    private MenuAlliesManager menuAlliesManager;
    public GameObject selecMapManagerScript;
    private SelecMapManager selecMapManager;
    public GameObject menuOpcionesManagerScript;
    private MenuOpcionesManager menuOpcionesManager;
    public GameObject menuBuyItemsManagerScript;
    private MenuBuyItemsManager menuBuyItemsManager;
    public GameObject questBehaviourScript;
    private QuestBehaviour questBehaviour;
    public GameObject APIScript;
    private APIManager api;
    public GameObject bgBack;
    /// <summary>
    /// One AudioSource serves every button sound, so each call swaps the clip and restarts
    /// playback, and a new sound cuts off the one playing.
    /// </summary>
    private AudioSource audioButtons;
    public AudioClip[] audioClipButtons;
    /// <summary>
    /// While true, CloseMenu and CloseEveryMenu skip their close sounds, so a batch close stays
    /// silent; it is set and cleared within OpenMenu and ButtonHome.
    /// </summary>
    private bool flag;

    /// <summary>
    /// Configura las variables y elementos para seleccionar y activar correctamente los menús.
    /// </summary>
    private void Start()
    {
        // Fetched in every scene, so SfxClick works outside the lobby too.
        audioButtons = GetComponent<AudioSource>();

        // Outside "Lobby" these references stay null, and any method that uses them throws a
        // NullReferenceException.
        if(SceneManager.GetActiveScene().name == "Lobby")
        {
            menuInventario = menuInventarioScript.gameObject.GetComponent<MenuInventario>();
            menuAlliesManager = menuAlliesManagerScript.gameObject.GetComponent<MenuAlliesManager>();
            menuKepperManager = menuKepperManagerScript.gameObject.GetComponent<MenuKepperManager>();
            selecMapManager = selecMapManagerScript.gameObject.GetComponent<SelecMapManager>();
            menuOpcionesManager = menuOpcionesManagerScript.gameObject.GetComponent<MenuOpcionesManager>();
            menuBuyItemsManager = menuBuyItemsManagerScript.gameObject.GetComponent<MenuBuyItemsManager>();
            questBehaviour = questBehaviourScript.gameObject.GetComponent<QuestBehaviour>();
            api = APIScript.gameObject.GetComponent<APIManager>();
        }
    }

    void Update()
    {
        
    }

    /// <summary>
    /// Pasa de la escena "Lobby" a la escena "Map".
    /// </summary>
    /// <param name="map">Número de mapa.</param>
    /// <param name="difficulty">Nombre de la dificultad.</param>
    public void ChangeScene(int map, string difficulty)
    {
        if(SceneManager.GetActiveScene().name == "Lobby")
        {
            // DataBase fields are static and survive the scene load; MapSelector.Start in the Map
            // scene reads mapID to choose which map object to enable. From any other scene the
            // previous values are kept.
            DataBase.difficulty = difficulty;
            DataBase.mapID = map;
            sceneLobby = true;
        }

        SceneManager.LoadScene("Map");
    }

    /// <summary>
    /// Abre el menú del mapa.
    /// </summary>
    public void GotoMap()
    {
        SceneManager.LoadScene("Map");
    }

    /// <summary>
    /// Abre el menú del lobby.
    /// </summary>
    public void GotoLobby()
    {
        SceneManager.LoadScene("Lobby");
    }

    /// <summary>
    /// Vuelve al lobby.
    /// </summary>
    public void BacktoLobby()
    {
        SceneManager.LoadScene("Lobby");
    }

    /// <summary>
    /// Activa un menú en específico de la escena.
    /// </summary>
    /// <param name="num">Número de menú.</param>
    public void OpenMenu(int num)
    {
        // With no connection the whole call does nothing and the current menu stays open.
        if(api.IsThereInternetConnection())
        {
            // Menu 0 plays clip 2; menu 3 also refreshes the currency text and plays clip 0.
            if(num == 0)
                if(!DataBase.muteSFX) {
                    audioButtons.clip = audioClipButtons[2];
                    audioButtons.Play();
                }

            if(num == 3)
            {
                menuInventario.ActuTextCurrency();

                if(!DataBase.muteSFX) {
                    audioButtons.clip = audioClipButtons[0];
                    audioButtons.Play();
                }
            }

            // Menus 5 and 7 first close menus 0-4 and 6, every sub-panel and every background,
            // with flag set so none of those closes plays a sound; CloseMenu(0) and CloseMenu(1)
            // still post to the API.
            if(num == 5 || num == 7)
            {
                flag = true;
                CloseMenu(0);
                CloseMenu(1);
                CloseMenu(2);
                CloseMenu(3);
                CloseMenu(4);
                CloseMenu(6);
                selecMapManager.CloseInfo();
                menuAlliesManager.ButtonCloseSort();
                menuAlliesManager.ButtonCloseInfo();
                menuKepperManager.ButtonCloseSort();
                menuKepperManager.ButtonCloseInfo();
                menuKepperManager.ButtonCloseMenuSelectItemTraining(0);
                menuKepperManager.ButtonCloseMenuSelectItemTraining(1);
                menuKepperManager.ButtonCloseMenuSelectItemTraining(2);
                menuKepperManager.CloseInfoSpell();
                menuInventario.CloseInfoCurrency();
                for(int i = 0; i < bgBacks.Length; i++)
                {
                    bgBacks[i].SetActive(false);
                }
                flag = false;
            }

            // Reads the store controller directly, so it must be initialised before menu 5 opens.
            if(num == 5 && IAPController.m_StoreController.products.WithID(IAPController.PRODUCT_NO_ADS).hasReceipt)
                adsUnlocked.SetActive(true);

            // Every menu is hidden and then only menus[num] is shown; for example OpenMenu(2)
            // leaves menus[2] as the only active one. num must be a valid index.
            for(int i = 0; i < menus.Length; i++)
            {
                menus[i].SetActive(false);
            }
            menus[num].SetActive(true);
        }
    }

    /// <summary>
    /// Cierra un menú en específico.
    /// </summary>
    /// <param name="num">Número de menú.</param>
    public void CloseMenu(int num)
    {
        // Menus 0 and 1 also hide their sort panel and post through api.ForcePostOnLobby; menus 0
        // and 3 play a close sound unless flag is set or SFX is muted; menu 6 resets its purchase
        // items.
        if(num == 0)
        {
            menuSortAlly.SetActive(false);
            if(!flag)
                if(!DataBase.muteSFX) {
                    audioButtons.clip = audioClipButtons[3];
                    audioButtons.Play();
                }
            api.ForcePostOnLobby();
        }
        if(num == 1)
        {
            menuSort.SetActive(false);
            api.ForcePostOnLobby();
        }
        if(num == 3)
        {
            if(!flag)
                if(!DataBase.muteSFX) {
                    audioButtons.clip = audioClipButtons[1];
                    audioButtons.Play();
                }

        }
        if(num == 6)
        {
            menuBuyItemsManager.ResetItems();

        }
        menus[num].SetActive(false);
    }
    /// <summary>
    /// Same steps as CloseMenu but with no ForcePostOnLobby call, so ButtonHome can close nine
    /// menus and post only once at the end.
    /// </summary>
    public void CloseEveryMenu(int num)
    {
        if(num == 0)
        {
            menuSortAlly.SetActive(false);
            if(!flag)
                if(!DataBase.muteSFX) {
                    audioButtons.clip = audioClipButtons[3];
                    audioButtons.Play();
                }
        }
        if(num == 1)
        {
            menuSort.SetActive(false);
        }
        if(num == 3)
        {
            if(!flag)
                if(!DataBase.muteSFX) {
                    audioButtons.clip = audioClipButtons[1];
                    audioButtons.Play();
                }

        }
        if(num == 6)
        {
            menuBuyItemsManager.ResetItems();

        }
        menus[num].SetActive(false);
    }

    /// <summary>
    /// Activa el fondo distinguido del lobby.
    /// </summary>
    public void ActiveBack()
    {
        bgBack.SetActive(true);
    }

    /// <summary>
    /// Desactiva el fondo distinguido del lobby.
    /// </summary>
    public void DisableBack()
    {
        bgBack.SetActive(false);
    }

    /// <summary>
    /// Cierra todas las ventanas y retorn al menú principal del Lobby
    /// </summary>
    public void ButtonHome()
    {
        // flag stays true for the whole batch, so none of the CloseEveryMenu calls below plays a
        // sound.
        flag = true;
        questBehaviour.CloseQuestSelector();
        // Indexes 0 to 8 are closed, so menus must hold at least nine entries.
        CloseEveryMenu(0);
        CloseEveryMenu(1);
        CloseEveryMenu(2);
        CloseEveryMenu(3);
        CloseEveryMenu(4);
        CloseEveryMenu(5);
        CloseEveryMenu(6);
        CloseEveryMenu(7);
        CloseEveryMenu(8);
        selecMapManager.CloseInfo();
        menuAlliesManager.ButtonCloseSort();
        menuAlliesManager.ButtonCloseInfo();
        menuKepperManager.ButtonCloseSort();
        menuKepperManager.ButtonCloseInfo();
        menuKepperManager.ButtonCloseMenuSelectItemTraining(0);
        menuKepperManager.ButtonCloseMenuSelectItemTraining(1);
        menuKepperManager.ButtonCloseMenuSelectItemTraining(2);
        menuKepperManager.CloseInfoSpell();
        menuKepperManager.CloseInfoLevelRewards();
        menuInventario.CloseInfoCurrency();
        for(int i = 0; i < bgBacks.Length; i++)
        {
            bgBacks[i].SetActive(false);
        }
        menuOpcionesManager.CloseCredits();
        // The single post for the whole batch, made after every panel is closed.
        api.ForcePostOnLobby();
        flag = false;
    }

    /// <summary>
    /// Reproduce el sonido de los botones
    /// </summary>
    public void SfxClick()
    {
        // Clip 4 is the generic click, played by any button wired to this method.
        if(!DataBase.muteSFX) {
            audioButtons.clip = audioClipButtons[4];
            audioButtons.Play();
        }
    }
}
