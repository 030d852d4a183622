/*
 * Runs the level-select screen. On Start it paints each level's star sprite from
 * DataBase.levelCompleted, hides the lock overlay of each level whose predecessor has a non-zero
 * result, and settles two quest entries that progress can finish. The three difficulty buttons
 * share one flow: confirm the previous level is done, confirm at least one slot in
 * InitManager.allies is filled, then store the level and a difficulty string and open the purchase
 * panel. With an empty party, the info panel and black backdrop appear instead. Ready later hands
 * the stored pair to ButtonsManager.ChangeScene, so a difficulty button must have succeeded first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SelecMapManager : MonoBehaviour
{
    /// <summary>
    /// Level number kept by the last successful difficulty button and read by Ready. It stays 0
    /// until one succeeds.
    /// </summary>
    private int mapselected;
    /// <summary>
    /// String passed to ChangeScene: "Fácil", "Normal" or "Difícil" from the normal, hard and
    /// nightmare buttons respectively. It is null until one of them succeeds.
    /// </summary>
    private string difficulty;
    public GameObject m_BuyItems;
    public GameObject buttonsManagerObj;
    private ButtonsManager buttonsManager;
    /// <summary>
    /// Set when any ally slot is filled; cleared before each check, so an emptied party shows the
    /// info panel again.
    /// </summary>
    private bool flag;
    public GameObject info;
    public GameObject bgBlack;
    public UnityEngine.UI.Image[] levelStars;
    public Sprite[] spriteLevelStars;
    public GameObject questBehaviourScript;
    QuestBehaviour questBehaviour;
    /// <summary>
    /// Recomputed on each difficulty-button press. It is true for level 1, or when the previous
    /// level's entry in DataBase.levelCompleted is above 0.
    /// </summary>
    bool levelUnlocked;
    public GameObject[] lvlLocked;

    void Start()
    {
        buttonsManager = buttonsManagerObj.gameObject.GetComponent<ButtonsManager>();
        questBehaviour = questBehaviourScript.gameObject.GetComponent<QuestBehaviour>();

        // Draws stars and lock overlays before the quest checks below read the same progress data.
        LevelsCompleted();

        // Stars per level: results 1 to 3 count one star, 4 to 6 count two, 7 counts three, and
        // any other value counts none. Index 0 is skipped. For example, ten levels at 7 give 30,
        // which moves the quest entry from 1 to 2 and switches the quest board animator to its
        // second controller.
        if (DataBase.questCompleted[6] == 1) // Collect 30 stars
        {
            int starsCollected = 0;
            for (int i = 1; i < DataBase.levelCompleted.Length; i++)
            {
                switch (DataBase.levelCompleted[i])
                {
                    case 1:
                        starsCollected++;
                        break;
                    case 2:
                        starsCollected++;
                        break;
                    case 3:
                        starsCollected++;
                        break;
                    case 4:
                        starsCollected += 2;
                        break;
                    case 5:
                        starsCollected += 2;
                        break;
                    case 6:
                        starsCollected += 2;
                        break;
                    case 7:
                        starsCollected += 3;
                        break;
                }
            }
            if (starsCollected >= 30)
            {
                DataBase.questCompleted[6] = 2;
                questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
            }
        }
        // Same 1-to-2 transition and board animation as above, taken when level 10 has any
        // non-zero result.
        if (DataBase.questCompleted[17] == 1 && DataBase.levelCompleted[10] > 0) // Complete level 10
        {
            DataBase.questCompleted[17] = 2;
            questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
        }
    }

    void Update()
    {

    }

    /// <summary>
    /// levelNum must be at least 1, because the unlock check reads index levelNum - 1. Pressing a
    /// locked level changes nothing but levelUnlocked.
    /// </summary>
    public void ButtonNormalMode(int levelNum)
    {
        if (levelNum != 1)
        {
            if (DataBase.levelCompleted[levelNum - 1] > 0)
            {
                levelUnlocked = true;
            }
            else
            {
                levelUnlocked = false;
            }
        }
        else
        {
            levelUnlocked = true;
        }

        if (levelUnlocked) // Check anterior Level
        {
            flag = false;
            for (int i = 0; i < InitManager.allies.Length; i++)
            {
                if (InitManager.allies[i] != null)
                {
                    flag = true;
                }
            }
            if (flag)
            {
                mapselected = levelNum;
                difficulty = "Fácil";
                m_BuyItems.SetActive(true);
            }
            else
            {
                info.SetActive(true);
                ActiveBlackBg();
            }
        }
    }

    public void ButtonHardMode(int levelNum)
    {
        if (levelNum != 1)
        {
            if (DataBase.levelCompleted[levelNum - 1] > 0)
            {
                levelUnlocked = true;
            }
            else
            {
                levelUnlocked = false;
            }
        }
        else
        {
            levelUnlocked = true;
        }

        if (levelUnlocked) // Check anterior Level
        {
            flag = false;
            for (int i = 0; i < InitManager.allies.Length; i++)
            {
                if (InitManager.allies[i] != null)
                {
                    flag = true;
                }
            }
            if (flag)
            {
                mapselected = levelNum;
                difficulty = "Normal";
                m_BuyItems.SetActive(true);
            }
            else
            {
                info.SetActive(true);
                ActiveBlackBg();
            }
        }
    }

    public void ButtonNightmareMode(int levelNum)
    {
        if (levelNum != 1)
        {
            if (DataBase.levelCompleted[levelNum - 1] > 0)
            {
                levelUnlocked = true;
            }
            else
            {
                levelUnlocked = false;
            }
        }
        else
        {
            levelUnlocked = true;
        }

        if (levelUnlocked) // Check anterior Level
        {
            flag = false;
            for (int i = 0; i < InitManager.allies.Length; i++)
            {
                if (InitManager.allies[i] != null)
                {
                    flag = true;
                }
            }
            if (flag)
            {
                mapselected = levelNum;
                difficulty = "Difícil";
                m_BuyItems.SetActive(true);
            }
            else
            {
                info.SetActive(true);
                ActiveBlackBg();
            }
        }
    }
    /// <summary>
    /// Undoes both things a difficulty button shows when the party is empty.
    /// </summary>
    public void CloseInfo()
    {
        info.SetActive(false);
        DesactiveBlackBg();
    }
    public void Ready()
    {
        buttonsManager.ChangeScene(mapselected, difficulty);
    }
    public void ActiveBlackBg()
    {
        bgBlack.SetActive(true);
    }
    public void DesactiveBlackBg()
    {
        bgBlack.SetActive(false);
    }
    /// <summary>
    /// levelStars needs an entry for every index of levelCompleted, and spriteLevelStars needs one
    /// per possible result value, because the stored result is used directly as the sprite index.
    /// </summary>
    public void LevelsCompleted()
    {
        for (int i = 1; i < DataBase.levelCompleted.Length; i++)
        {
            levelStars[i].sprite = spriteLevelStars[DataBase.levelCompleted[i]];
        }


        // Stops one short of the end so i + 1 stays within levelCompleted's range. A finished
        // level i unlocks level i + 1; for example, levelCompleted[3] = 4 hides lvlLocked[4].
        // Overlays are only hidden here, never shown again.
        for (int i = 1; i < DataBase.levelCompleted.Length - 1; i++)
        {
            if (DataBase.levelCompleted[i] != 0)
            {
                lvlLocked[i + 1].SetActive(false);
            }
        }
    } 
}
