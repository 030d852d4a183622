using UnityEngine;
using System.Linq;
using UnityEngine.SceneManagement;
using System;
using Random = UnityEngine.Random;
using UnityEngine.UI;

public class MapSelector : MonoBehaviour
{
    private AudioSource bgmMap;
    public GameObject runaway;
    public GameObject inventory;
    public Image[] goldItemsImages;
    public Image[] expItemsImages;
    public Image[] ascendItemsImages;
    public Sprite[] goldItemsSprites;
    public Sprite[] expItemsSprites;
    public Sprite[] ascendItemsSprites;
    public Text[] goldItemsText;
    public Text[] expItemsText;
    public Text[] ascendItemsText;
    public Text obtainedGold;
    public GameObject[] Maps;

    /// <summary>
    /// Configura el mapa activo según la selección del jugador.
    /// </summary>
    private void Start()
    {
        // The mapID to Maps index table is many-to-one: several map IDs share one scene object.
        // Maps[0] is never activated, and an ID outside 1 to 20 activates nothing.
        switch(DataBase.mapID)
        {
            case 1: Maps[4].SetActive(true); break;
            case 2: Maps[1].SetActive(true); break;
            case 3: Maps[5].SetActive(true); break;
            case 4: Maps[2].SetActive(true); break;
            case 5: Maps[3].SetActive(true); break;
            case 6: Maps[5].SetActive(true); break;
            case 7: Maps[1].SetActive(true); break;
            case 8: Maps[3].SetActive(true); break;
            case 9: Maps[2].SetActive(true); break;
            case 10: Maps[6].SetActive(true); break;
            case 11: Maps[7].SetActive(true); break;
            case 12: Maps[9].SetActive(true); break;
            case 13: Maps[10].SetActive(true); break;
            case 14: Maps[8].SetActive(true); break;
            case 15: Maps[3].SetActive(true); break;
            case 16: Maps[7].SetActive(true); break;
            case 17: Maps[6].SetActive(true); break;
            case 18: Maps[9].SetActive(true); break;
            case 19: Maps[8].SetActive(true); break;
            case 20: Maps[10].SetActive(true); break;
        }

        // The AudioSource is fetched even when muted, so toggling BGM later has a reference to
        // use.
        bgmMap = GetComponent<AudioSource>();
        if(!DataBase.muteBGM)
            bgmMap.Play();
    }

    void Update()
    {
        
    }

    /// <summary>
    /// Activa el cuadro de diálogo para huir.
    /// </summary>
    public void RunAway()
    {
        //Activamos el cuadro de diálogo.
        runaway.SetActive(true);
    }

    /// <summary>
    /// Desactiva el cuadro de diálogo para huir.
    /// </summary>
    public void CloseRunaway()
    {
        //Desactivamos el cuadro de diálogo.
        runaway.SetActive(false);
    }

    /// <summary>
    /// Comienza el proceso de retirada, donde se gestiona todos los valores para poder volver al lobby con éxito (también se activa en caso de derrota).
    /// </summary>
    public void RunAway2()
    {
        // The reset order matters. Leader passives must be removed while InitManager.allies still
        // holds the boosted allies and before maxHP is restored and cleared below.
        DataBase.experience = 0;
        MapBehaviour.bossBattle = false;

        // Uses is cleared on the shared roster Items before the slots are dropped, so the same
        // item bought for the next run does not start with the old uses.
        foreach(Item item in InitManager.items.Where(p => p != null))
            item.Uses = 0;
        InitManager.items[0] = null;
        InitManager.items[1] = null;
        InitManager.items[2] = null;
        // An ally slot that was nulled during the run is refilled from the roster by the Id kept
        // in alliesAlive (-1 means the slot was empty from the start). This comes first, so the
        // passive is taken off the fallen allies as well, and a leader who fell is still found in
        // its slot.
        for(int i = 0; i < 4; i++)
        {
            if(InitManager.allies[i] == null && DataBase.alliesAlive[i] != -1)
                InitManager.allies[i] = InitManager.allyRoster.Where(p => p.Id == DataBase.alliesAlive[i]).FirstOrDefault();
        }
        // Must run before the loop that restores Hp from maxHP, because some leaders reduce maxHP
        // here. Restoring first would give allies the boosted maximum.
        RemoveAllyPassives();

        TurnBehaviour.obtainedGold = 0;

        for(int i = 0; i < 4; i++)
        {
            if(InitManager.allies[i] != null)
            {
                // Hp is restored to the stored maximum, then maxHP is set to -1 as the "no run in
                // progress" marker.
                InitManager.allies[i].Hp = DataBase.maxHP[i];
                DataBase.maxHP[i] = -1;
            }
        }

        // Run loot is cleared to -1 rather than 0. Inventory treats any value of 0 or less as "not
        // owned".
        for(int i = 0; i < DataBase.ascendItems.Length; i++)
        {
            DataBase.ascendItems[i] = -1;
        }

        for(int i = 0; i < DataBase.expItems.Length; i++)
        {
            DataBase.expItems[i] = -1;
        }

        for(int i = 0; i < DataBase.trashItems.Length; i++)
        {
            DataBase.trashItems[i] = -1;
        }

        SceneManager.LoadScene("Lobby");
    }
        
    /// <summary>
    /// Activa el inventario de los items obtenidos en la batalla.
    /// </summary>
    public void Inventory()
    {
        // Each category fills its UI slots from the front, so a gap in owned items doesn't leave a
        // gap on screen. Slot i's sprite still comes from the item index, not the display
        // position.
        int posGold = 0, posExp = 0, posAscend = 0;

        inventory.SetActive(true);
        obtainedGold.text = TurnBehaviour.obtainedGold.ToString();

        //Total items tipo trash = 15.
        for(int i = 0; i < DataBase.trashItems.Length; i++)
        {
            // Only positive counts are shown; 0 and the -1 reset marker are skipped.
            if(DataBase.trashItems[i] > 0)
            {
                goldItemsImages[posGold].sprite = goldItemsSprites[i];
                goldItemsText[posGold].text = DataBase.trashItems[i].ToString();
                posGold += 1;
            }
        }

        //Total items tipo EXP = 18.
        for(int i = 0; i < DataBase.expItems.Length; i++)
        {
            if(DataBase.expItems[i] > 0)
            {
                expItemsImages[posExp].sprite = expItemsSprites[i];
                expItemsText[posExp].text = DataBase.expItems[i].ToString();
                posExp += 1;
            }
        }

        //Total items tipo Ascend = 21.
        for(int i = 0; i < DataBase.ascendItems.Length; i++)
        {
            if(DataBase.ascendItems[i] > 0)
            {
                ascendItemsImages[posAscend].sprite = ascendItemsSprites[i];
                ascendItemsText[posAscend].text = DataBase.ascendItems[i].ToString();
                posAscend += 1;
            }
        }
    }

    /// <summary>
    /// Desactiva el inventario de los items obtenidos en la batalla.
    /// </summary>
    public void CloseInventory()
    {
        inventory.SetActive(false);
    }

    /// <summary>
    /// Elimina la mejora del pasivo del aliado líder.
    /// </summary>
    private void RemoveAllyPassives()
    {
        // An allyLeader of -1 (no leader) or an empty leader slot means no passive to remove.
        if(DataBase.allyLeader != -1 && InitManager.allies[DataBase.allyLeader] != null)
        {
            // The leader's Id selects which stats their passive raised. Each case subtracts the
            // same Passive amount so the stat returns to its pre-run value. The case must mirror
            // the code that applied the bonus, including offsets like -3 or +1.
            switch(InitManager.allies[DataBase.allyLeader].Id)
            {
                //Tavic.
                case 1: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        // Every non-null ally loses the bonus, leader included, since the leader
                        // is also in allies.
                        InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                } break;
                //Aelric.
                case 2: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                } break;
                //Aranea.
                case 3: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                        InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                } break;
                //Thalia.
                case 4: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                } break;
                //Regis.
                case 5: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                } break;
                //Vanir.
                case 6: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                } break;
                //Ernst.
                case 7: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        // For this leader, the maximum HP buffer is lowered too, so the later Hp
                        // restore uses the unboosted maximum.
                        DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                        InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                } break;
                //Elma.
                case 8: DataBase.healingIncrease = 0; break;
                //Tavic ascendido.
                case 17: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                } break;
                //Aelric ascendido.
                case 18: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                } break;
                //Aranea ascendido.
                case 19: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                        InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                } break;
                //Thalia ascendida.
                case 20: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                } break;
                //Regis ascendido.
                case 21: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                } break;
                //Vanir ascendido.
                case 22: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                } break;
                //Ernst ascendido.
                case 23: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                        InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                } break;
                //Elma ascendida.
                case 24: DataBase.healingIncrease = 0; break;
                //Ernst ascendido discordia.
                case 25: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                        // Here current Hp is reduced along with maxHP. Hp is then overwritten from
                        // maxHP anyway in RunAway2.
                        InitManager.allies[i].Hp -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                } break;
                //Elma ascendida discordia.
                case 26: DataBase.healingIncrease = 0; break;
                //Purgador.
                case 27: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                } break;
                //Niklaas.
                case 28: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                        InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                } break;
                //Aelric II.
                case 9: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                        InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                } break;
                //Aranea II.
                case 10: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                } break;
                //Regis II.
                case 11: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                } break;
                //Thalia II.
                case 12: DataBase.healingIncrease = 0; break;
                //Tavic II.
                case 13: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                        InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                } break;
                //Ernst II.
                case 14: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                } break;
                //Vanir II.
                case 15: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                        InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                } break;
                //Elma II.
                case 16: DataBase.healingIncrease = 0; for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                } break;
                //Hazer.
                case 29: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                        // Dodge removes Passive + 1, as it was raised. With Passive 5, Initiative
                        // drops by 5 and Dodge by 6.
                        InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive + 1;
                    }
                } break;
                //Santík.
                case 30: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                } break;
                //Centena.
                case 31: DataBase.healingIncrease = 0; for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        // maxHP is reduced by Passive + 1, as it was raised. With Passive 10, the
                        // max drops by 11.
                        DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive + 1;
                    }
                } break;
                //Faust.
                case 32: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                        // Critical removes Passive - 3, as it was raised. With Passive 2, Accuracy
                        // drops by 2 and Critical rises back by 1.
                        InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive - 3;
                    }
                } break;
                //Eltroz.
                case 33: for(int i = 0; i < 4; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                        // Three different amounts come from one Passive. With Passive 4: maxHP -4,
                        // Armor -2, Critical -5.
                        InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive - 2;
                        InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive + 1;
                    }
                } break;
            }
        }
    }
}
