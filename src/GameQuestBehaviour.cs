/*
 * Decides, for the quest whose number is in DataBase.questActiveNum, whether the current battle
 * qualifies, and later whether that quest is marked done. Start runs CheckQuest once, in the scene
 * named "Game", and it sets checkBool from the enemies, allies or items present at that moment.
 * ContinueQuest adds progress to DataBase.questInt or raises checkBoolEvents. CompleteQuest writes
 * 2 to DataBase.questCompleted only when those flags and counts pass. For quests 1, 2, 3, 9 and
 * 10, CompleteQuest can only succeed after CheckQuest has found a match, because only CheckQuest
 * sets checkBool.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

//Quests
public class GameQuestBehaviour : MonoBehaviour {

    /// <summary>
    /// Set true by CheckQuest when the active quest's requirement is met. CompleteQuest reads it
    /// for quests 1, 2, 3, 9 and 10.
    /// </summary>
    private bool checkBool;
    /// <summary>
    /// Counts how many of the first three item slots hold Id 4 or 5. Only quest 3 uses it.
    /// </summary>
    private int checkCounter;

    /// <summary>
    /// Static, so every instance shares it. ContinueQuest raises it for quests 13 to 16,
    /// CompleteQuest reads it for the same quests, and Start does not reset it.
    /// </summary>
    public static bool checkBoolEvents;

    // Start is called before the first frame update
    void Start () {

        // Outside the "Game" scene both fields keep their defaults (false and 0), and no
        // requirement is read.
        if (SceneManager.GetActiveScene ().name == "Game") {
            checkBool = false;
            checkCounter = 0;

            // The requirement is read only this once, so it reflects the roster as it stands when
            // this component starts.
            CheckQuest (DataBase.questActiveNum);
        }
    }

    // Update is called once per frame
    void Update () {

    }

    //ONLY FOR ACTIVE QUEST READ THE REQUIREMENTS
    private void CheckQuest (int num) {
        // Each case sets checkBool true if any qualifying entry is present and never sets it back
        // to false, so one match is enough. Quests 13 to 16 and unlisted numbers leave it
        // unchanged.
        switch (num) {
            case 1:
                for (int i = 0; i < EnemyManager.enemies.Length; i++) {
                    if (EnemyManager.enemies[i] != null) {
                        if (EnemyManager.enemies[i].Id == 1 || EnemyManager.enemies[i].Id == 2 || EnemyManager.enemies[i].Id == 3) {
                            checkBool = true;
                        }
                    }
                }
                break;
            case 2:
                for (int i = 0; i < EnemyManager.enemies.Length; i++) {
                    if (EnemyManager.enemies[i] != null && (EnemyManager.enemies[i].Id >= 4 && EnemyManager.enemies[i].Id <= 11)) {
                        checkBool = true;
                    }
                }
                break;
            case 3:
                // Slots 0 to 2 are checked one by one, so items must have at least three entries.
                // Ids 4, 7, 5 give a count of 2 and the quest qualifies. Ids 4, 5, 5 give 3 and it
                // does not, because the test is for exactly two.
                if (InitManager.items[0] != null) {
                    if (InitManager.items[0].Id == 4 || InitManager.items[0].Id == 5) {
                        checkCounter++;
                    }
                }
                if (InitManager.items[1] != null) {
                    if (InitManager.items[1].Id == 4 || InitManager.items[1].Id == 5) {
                        checkCounter++;
                    }
                }
                if (InitManager.items[2] != null) {
                    if (InitManager.items[2].Id == 4 || InitManager.items[2].Id == 5) {
                        checkCounter++;
                    }
                }
                if (checkCounter == 2) {
                    checkBool = true;
                }
                break;
            case 9:
                for (int i = 0; i < InitManager.allies.Length; i++) {
                    if (InitManager.allies[i] != null) {
                        if (InitManager.allies[i].Id == 2 || InitManager.allies[i].Id == 3 || InitManager.allies[i].Id == 18 || InitManager.allies[i].Id == 19 || InitManager.allies[i].Id == 16 || InitManager.allies[i].Id == 29) {
                            checkBool = true;
                        }
                    }
                }
                break;
            case 10:
                for (int i = 0; i < InitManager.allies.Length; i++) {
                    if (InitManager.allies[i] != null) {
                        if (InitManager.allies[i].Id == 4 || InitManager.allies[i].Id == 6 || InitManager.allies[i].Id == 17 || InitManager.allies[i].Id == 20 || InitManager.allies[i].Id == 22 || InitManager.allies[i].Id == 11 || InitManager.allies[i].Id == 15) {
                            checkBool = true;
                        }
                    }
                }
                break;
            case 13:
            case 14:
            case 15:
            case 16:
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Adds at most one to DataBase.questInt[num] per call. The counted flag stops further
    /// additions when several qualifying enemies or allies are present, so enemies with Ids 1, 2
    /// and 3 together still add 1. Quest 3 records nothing here.
    /// </summary>
    public void ContinueQuest (int num) {
        bool counted = false;

        switch (num) {
            case 1:
                for (int i = 0; i < EnemyManager.enemies.Length; i++) {
                    if (EnemyManager.enemies[i] != null) {
                        if (EnemyManager.enemies[i].Id == 1 || EnemyManager.enemies[i].Id == 2 || EnemyManager.enemies[i].Id == 3) {
                            if (!counted) {
                                DataBase.questInt[num] += 1;
                                counted = true;
                            }
                        }
                    }
                }
                break;
            case 2:
                for (int i = 0; i < EnemyManager.enemies.Length; i++) {
                    if (EnemyManager.enemies[i] != null && (EnemyManager.enemies[i].Id >= 4 && EnemyManager.enemies[i].Id <= 11)) {
                        if (!counted) {
                            DataBase.questInt[num] += 1;
                            counted = true;
                        }
                    }
                }
                break;
            case 3:
                break;
            case 9:
                for (int i = 0; i < InitManager.allies.Length; i++) {
                    if (InitManager.allies[i] != null) {
                        if (InitManager.allies[i].Id == 2 || InitManager.allies[i].Id == 3 || InitManager.allies[i].Id == 18 || InitManager.allies[i].Id == 19 || InitManager.allies[i].Id == 16 || InitManager.allies[i].Id == 29) {
                            if (!counted) {
                                DataBase.questInt[num] += 1;
                                counted = true;
                            }
                        }
                    }
                }
                break;
            case 10:
                for (int i = 0; i < InitManager.allies.Length; i++) {
                    if (InitManager.allies[i] != null) {
                        if (InitManager.allies[i].Id == 4 || InitManager.allies[i].Id == 6 || InitManager.allies[i].Id == 17 || InitManager.allies[i].Id == 20 || InitManager.allies[i].Id == 22 || InitManager.allies[i].Id == 11 || InitManager.allies[i].Id == 15) {
                            if (!counted) {
                                DataBase.questInt[num] += 1;
                                counted = true;
                            }
                        }
                    }
                }
                break;
            case 13:
                checkBoolEvents = true;
                break;
            case 14:
                checkBoolEvents = true;
                break;
            case 15:
                checkBoolEvents = true;
                break;
            case 16:
                checkBoolEvents = true;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Writes 2 to DataBase.questCompleted[num] once the conditions hold; otherwise the entry keeps
    /// its value. The questInt thresholds are 20 for quest 1, 40 for quest 2 and 10 for quests 9
    /// and 10. Since ContinueQuest adds at most one per call, quest 2 needs 40 qualifying calls.
    /// </summary>
    public void CompleteQuest (int num) {
        switch (num) {
            case 1:
                if (checkBool && DataBase.questInt[num] >= 20) {
                    DataBase.questCompleted[num] = 2;
                }
                break;
            case 2:
                if (checkBool && DataBase.questInt[num] >= 40) {
                    DataBase.questCompleted[num] = 2;
                }
                break;
            case 3:
                // Quest 3 has no progress count, so the item check made at Start decides it alone.
                if (checkBool) {
                    DataBase.questCompleted[num] = 2;
                }
                break;
            case 9:
                if (checkBool && DataBase.questInt[num] >= 10) {
                    DataBase.questCompleted[num] = 2;
                }
                break;
            case 10:
                if (checkBool && DataBase.questInt[num] >= 10) {
                    DataBase.questCompleted[num] = 2;
                }
                break;
            case 13:
                // checkBoolEvents is shared, so a ContinueQuest call for any of quests 13 to 16
                // lets this succeed for any of the others as well.
                if (checkBoolEvents) {
                    DataBase.questCompleted[num] = 2;
                }
                break;
            case 14:
                if (checkBoolEvents) {
                    DataBase.questCompleted[num] = 2;
                }
                break;
            case 15:
                if (checkBoolEvents) {
                    DataBase.questCompleted[num] = 2;
                }
                break;
            case 16:
                if (checkBoolEvents) {
                    DataBase.questCompleted[num] = 2;
                }
                break;
            default:
                break;
        }
    }
}
