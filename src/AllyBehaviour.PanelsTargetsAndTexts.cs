/*
 * Drives part of the battle HUD for an ally and the follow-up to an enemy's death. Spell and item
 * buttons are filled from the ally's class and Id and from the shared InitManager.items slots,
 * while CancelSpell, CancelItem and GetTarget handle the targeting mode flagged by spellActivated
 * and itemActivated. Enemies are addressed two ways: by index 0 to 3 in EnemyManager.enemies, and
 * by battle slot index + 4 in the ActionBehaviour and TurnBehaviour arrays, so EnemyDead and
 * SelectAlive convert between the two. ManageTexts turns the shared dmg, heal, boost, debuff and
 * guard values, plus the hit, dodge and critic flags of scriptActionBehaviour, into a coloured
 * animated pop-up whose labels TraduccionStates localises.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour {

    /// <summary>
    /// Sets the three spell buttons of ally numAlly: the border sprite follows the ally's class
    /// string and the icons follow its Id. numAlly must index InitManager.allies, and imgBorders
    /// and imgSpells need at least three entries each.
    /// </summary>
    public void ActuImgSpells(int numAlly) {
     // ajusta la imagen de borde en función de la clase del aliado
        switch (InitManager.allies[numAlly].Class) {
            // All three borders get the same sprite, one per class in the order DEX, RNG, STR, WIS
            // (spriteBorders 0 to 3). A class not listed here leaves the borders as the previous
            // ally set them.
            case "DEX":
                imgBorders[0].sprite = spriteBorders[0];
                imgBorders[1].sprite = spriteBorders[0];
                imgBorders[2].sprite = spriteBorders[0];
                break;
            case "RNG":
                imgBorders[0].sprite = spriteBorders[1];
                imgBorders[1].sprite = spriteBorders[1];
                imgBorders[2].sprite = spriteBorders[1];
                break;
            case "STR":
                imgBorders[0].sprite = spriteBorders[2];
                imgBorders[1].sprite = spriteBorders[2];
                imgBorders[2].sprite = spriteBorders[2];
                break;
            case "WIS":
                imgBorders[0].sprite = spriteBorders[3];
                imgBorders[1].sprite = spriteBorders[3];
                imgBorders[2].sprite = spriteBorders[3];
                break;
        }
     // descarga en función del aliado los 3 hechizos que tiene asignado y ajusta las 3 imagenes en cada botón
        switch (InitManager.allies[numAlly].Id) {
            #region sacerdotes
            // Each Id picks three fixed entries of spriteSpells for buttons 0, 1 and 2; for
            // example Id 1 shows sprites 22, 19 and 10. Ids 1 through 33 each have a case, grouped
            // by region rather than in number order, and any other Id leaves the icons from the
            // last call. Allies share sprites, so one index can appear under many Ids, and every
            // index used, up to 68, must exist in spriteSpells.
            case 1:
                imgSpells[0].sprite = spriteSpells[22];
                imgSpells[1].sprite = spriteSpells[19];
                imgSpells[2].sprite = spriteSpells[10];
                break;
            case 2:
                imgSpells[0].sprite = spriteSpells[17];
                imgSpells[1].sprite = spriteSpells[39];
                imgSpells[2].sprite = spriteSpells[18];
                break;
            case 3:
                imgSpells[0].sprite = spriteSpells[40];
                imgSpells[1].sprite = spriteSpells[37];
                imgSpells[2].sprite = spriteSpells[5];
                break;
            case 4:
                imgSpells[0].sprite = spriteSpells[9];
                imgSpells[1].sprite = spriteSpells[26];
                imgSpells[2].sprite = spriteSpells[24];
                break;
            case 5:
                imgSpells[0].sprite = spriteSpells[32];
                imgSpells[1].sprite = spriteSpells[21];
                imgSpells[2].sprite = spriteSpells[68];
                break;
            case 6:
                imgSpells[0].sprite = spriteSpells[25];
                imgSpells[1].sprite = spriteSpells[33];
                imgSpells[2].sprite = spriteSpells[7];
                break;
            case 7:
                imgSpells[0].sprite = spriteSpells[27];
                imgSpells[1].sprite = spriteSpells[36];
                imgSpells[2].sprite = spriteSpells[29];
                break;
            case 8:
                imgSpells[0].sprite = spriteSpells[23];
                imgSpells[1].sprite = spriteSpells[16];
                imgSpells[2].sprite = spriteSpells[42];
                break; 
            #endregion

            #region pictos
            case 25:
                imgSpells[0].sprite = spriteSpells[13];
                imgSpells[1].sprite = spriteSpells[26];
                imgSpells[2].sprite = spriteSpells[24];
                break;
            case 26:
                imgSpells[0].sprite = spriteSpells[5];
                imgSpells[1].sprite = spriteSpells[16];
                imgSpells[2].sprite = spriteSpells[19];
                break;
            case 27:
                imgSpells[0].sprite = spriteSpells[17];
                imgSpells[1].sprite = spriteSpells[67];
                imgSpells[2].sprite = spriteSpells[5];
                break;
            case 28:
                imgSpells[0].sprite = spriteSpells[25];
                imgSpells[1].sprite = spriteSpells[24];
                imgSpells[2].sprite = spriteSpells[7];
                break;
            
            #endregion

            #region Nesting
            case 17:
                imgSpells[0].sprite = spriteSpells[22];
                imgSpells[1].sprite = spriteSpells[30];
                imgSpells[2].sprite = spriteSpells[10];
                break;
            case 18:
                imgSpells[0].sprite = spriteSpells[20];
                imgSpells[1].sprite = spriteSpells[39];
                imgSpells[2].sprite = spriteSpells[18];
                break;
            case 19:
                imgSpells[0].sprite = spriteSpells[40];
                imgSpells[1].sprite = spriteSpells[37];
                imgSpells[2].sprite = spriteSpells[31];
                break;
            case 20:
                imgSpells[0].sprite = spriteSpells[9];
                imgSpells[1].sprite = spriteSpells[34];
                imgSpells[2].sprite = spriteSpells[24];
                break;
            case 21:
                imgSpells[0].sprite = spriteSpells[32];
                imgSpells[1].sprite = spriteSpells[21];
                imgSpells[2].sprite = spriteSpells[38];
                break;
            case 22:
                imgSpells[0].sprite = spriteSpells[35];
                imgSpells[1].sprite = spriteSpells[33];
                imgSpells[2].sprite = spriteSpells[7];
                break;
            case 23:
                imgSpells[0].sprite = spriteSpells[27];
                imgSpells[1].sprite = spriteSpells[41];
                imgSpells[2].sprite = spriteSpells[29];
                break;
            case 24:
                imgSpells[0].sprite = spriteSpells[23];
                imgSpells[1].sprite = spriteSpells[16];
                imgSpells[2].sprite = spriteSpells[28];
                break; 

            #endregion

            #region Dillgaar
            case 9:
                imgSpells[0].sprite = spriteSpells[3];
                imgSpells[1].sprite = spriteSpells[65];
                imgSpells[2].sprite = spriteSpells[10];
                break;
            case 10:
                imgSpells[0].sprite = spriteSpells[2];
                imgSpells[1].sprite = spriteSpells[63];
                imgSpells[2].sprite = spriteSpells[43];
                break;
            case 11:
                imgSpells[0].sprite = spriteSpells[1];
                imgSpells[1].sprite = spriteSpells[9];
                imgSpells[2].sprite = spriteSpells[19];
                break;
            case 12:
                imgSpells[0].sprite = spriteSpells[4];
                imgSpells[1].sprite = spriteSpells[16];
                imgSpells[2].sprite = spriteSpells[11];
                break;
            case 13:
                imgSpells[0].sprite = spriteSpells[51];
                imgSpells[1].sprite = spriteSpells[52];
                imgSpells[2].sprite = spriteSpells[53];
                break;
            case 14:
                imgSpells[0].sprite = spriteSpells[54];
                imgSpells[1].sprite = spriteSpells[59];
                imgSpells[2].sprite = spriteSpells[48];
                break;
            case 15:
                imgSpells[0].sprite = spriteSpells[49];
                imgSpells[1].sprite = spriteSpells[35];
                imgSpells[2].sprite = spriteSpells[46];
                break;
            case 16:
                imgSpells[0].sprite = spriteSpells[60];
                imgSpells[1].sprite = spriteSpells[62];
                imgSpells[2].sprite = spriteSpells[31];
                break; 
            case 29:
                imgSpells[0].sprite = spriteSpells[47];
                imgSpells[1].sprite = spriteSpells[61];
                imgSpells[2].sprite = spriteSpells[44];
                break;
            case 30:
                imgSpells[0].sprite = spriteSpells[55];
                imgSpells[1].sprite = spriteSpells[58];
                imgSpells[2].sprite = spriteSpells[66];
                break;
            case 31:
                imgSpells[0].sprite = spriteSpells[57];
                imgSpells[1].sprite = spriteSpells[42];
                imgSpells[2].sprite = spriteSpells[19];
                break;
            case 32:
                imgSpells[0].sprite = spriteSpells[22];
                imgSpells[1].sprite = spriteSpells[27];
                imgSpells[2].sprite = spriteSpells[50];
                break;
            case 33:
                imgSpells[0].sprite = spriteSpells[45];
                imgSpells[1].sprite = spriteSpells[56];
                imgSpells[2].sprite = spriteSpells[64];
                break; 
            #endregion
        }
    }
    /// <summary>
    /// Refreshes the three shared item slots from InitManager.items. A null slot is skipped, so its
    /// icon and count stay as they were.
    /// </summary>
    public void ActuImgItems() {
        // Only the first three entries of InitManager.items are read, and imgItems and itemsUses
        // must have at least that many entries.
        for (int i = 0; i < 3; i++) {
            if (InitManager.items[i] != null) {
                // A usable item shows the sprite whose index is its Id and its remaining uses; for
                // example, Uses 3 gives "x3". The Id must be a valid index into spriteItems.
                if (InitManager.items[i].Uses > 0) {
                    imgItems[i].sprite = spriteItems[InitManager.items[i].Id];
                    itemsUses[i].text = "x" + InitManager.items[i].Uses;
                }
                else {
                    // A used-up item is blanked with the transparent sprite and empty text, so the
                    // slot stays in place but looks empty.
                    imgItems[i].sprite = transparente;
                    itemsUses[i].text = string.Empty;
                }
                
            }
        }
    }
    /// <summary>
    /// Leaves spell targeting mode. It clears the flag that GetTarget checks, strips every click
    /// handler from the character buttons and hides their attack indicators. RemoveAllListeners
    /// drops every runtime-added listener, so whatever code enters targeting mode has to add them
    /// again each time. atkIndicators needs at least as many entries as charBtns.
    /// </summary>
    public void CancelSpell() {
        spellActivated = false;
        for (int i = 0; i < charBtns.Length; i++) {
            charBtns[i].onClick.RemoveAllListeners();
            atkIndicators[i].SetActive(false);
        }
        // Hides all three per-spell cancel buttons; which one was showing doesn't matter.
        cancelSpells[0].SetActive(false);
        cancelSpells[1].SetActive(false);
        cancelSpells[2].SetActive(false);
    }
    /// <summary>
    /// Same teardown as CancelSpell, but for item targeting: it clears itemActivated and hides the
    /// three item cancel buttons instead.
    /// </summary>
    public void CancelItem() {
        itemActivated = false;
        for (int i = 0; i < charBtns.Length; i++) {
            charBtns[i].onClick.RemoveAllListeners();
            atkIndicators[i].SetActive(false);
        }
        cancelItems[0].SetActive(false);
        cancelItems[1].SetActive(false);
        cancelItems[2].SetActive(false);
    }
    /// <summary>
    /// Stores the clicked slot as the target only while a spell is armed. Clicks outside spell mode
    /// are ignored, and target keeps its last value.
    /// </summary>
    public void GetTarget(int numSlot) {
        if (spellActivated) {
            target = numSlot;
        }        
    }
    /// <summary>
    /// Runs the clean-up for enemy index target (0 to 3) once its Hp is zero or below; a living
    /// enemy leaves everything unchanged. The entry must still be non-null when this is called,
    /// because its Hp is read before any other check.
    /// </summary>
    public void EnemyDead(int target) {
        if (EnemyManager.enemies[target].Hp <= 0) {
            // compleato el quest
            if (DataBase.questCompleted[1] == 1) {
                // Each of the two checked quest flags that equals 1 advances the active quest
                // once, so when both are 1, ContinueQuest runs twice for one death.
                scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
            }
            if (DataBase.questCompleted[2] == 1) {
                scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
            }
            // A turnsProtect value of 0 or more on the enemy's battle slot (target + 4) means a
            // guard link is in effect. Every protector i whose targetProtector points at that slot
            // has its Guard turn count and Guard icon cleared, and Protect is called for the pair.
            // For enemy index 1, the slot checked is 5.
            if (scriptActionBehaviour.turnsProtect[target + 4] >= 0) {
                for (int i = 0; i < ActionBehaviour.targetProtector.Length; i++) {
                    if (ActionBehaviour.targetProtector[i] == target + 4) {
                        scriptActionBehaviour.DesactivaNumberTurnsStates(i, "Guard");
                        scriptActionBehaviour.DesactiveStatesImage(i, "Guard");
                        scriptActionBehaviour.Protect(target + 4, i);
                    }
                }
                    
            }
            // Order matters here: the death animation starts, Hp is pinned at 0, and then the
            // entry is set to null, which is what SelectAlive and other null checks treat as dead.
            enemyDeathAnimators[target].SetActive(true);
            EnemyManager.enemies[target].Hp = 0;
            EnemyManager.enemies[target] = null;
            // Marks the battle slot as having already acted, so the turn order passes over it.
            TurnBehaviour.passedTurn[target + 4] = true;
            scriptEnemyBehaviour.enemiesGameObjects[target].SetActive(false);
            // The GameObject is hidden before the MoveEnemies coroutine starts; the coroutine
            // keeps running over later frames, after this method has returned.
            StartCoroutine(MoveEnemies(target));
            // Drops any guard this enemy still holds, so no ward is left tied to an empty slot.
            for (int i = 0; i < ActionBehaviour.targetProtector.Length; i++) {
                if (ActionBehaviour.targetProtector[i] == target + 4) {
                    scriptActionBehaviour.turnsProtect[target + 4] = 0;
                    scriptActionBehaviour.Protect(target + 4, i);
                }
            }
            // -1 turns off each timed status on this enemy's slot, so no poison, fire or bleed
            // ticks or pop-ups run for a dead enemy.
            scriptActionBehaviour.turnsDebuffDmg[target + 4] = -1;
            scriptActionBehaviour.turnsPoison[target + 4] = -1;
            scriptActionBehaviour.turnsFire[target + 4] = -1;
            scriptActionBehaviour.turnsCurse[target + 4] = -1;
            scriptActionBehaviour.turnsBleeding[target + 4] = -1;
           
        }
    }

    /// <summary>
    /// Shows a floating label over battle slot target, with switchCase picking its kind: 0 attack,
    /// 1 heal, 2 HP boost, 3 guard, 4, 6 and 8 poison, burn and bleed hits, 5, 7 and 9 their
    /// per-turn ticks, 10 to 15 damage and armor buffs and debuffs, and -1 to hide. Results come
    /// from the dmg, heal, boost, debuff and guard fields and from the hit, dodge and critic flags
    /// of scriptActionBehaviour, so all of these must already hold the current action's outcome.
    /// Any other switchCase does nothing.
    /// </summary>
    public void ManageTexts(int switchCase, int target) {
        switch (switchCase) {
            // ataque
            case 0:
                // Colour slots as used here: textColors[0] for every miss or dodge, [1] for
                // physical damage and bleed, [2] for heal, [3] for boosts and guard, [4] for burn,
                // debuffs and the combined armor and damage labels, and [5] for poison.
                textDamage[target].color = textColors[1];
                if (dmg > 0) {
                    // The number shown is damage reduced by the enemy's armor as a percentage; for
                    // example, dmg 50 against Armor 20 gives 50 - 50 * 20 / 100 = 40. target - 4
                    // turns the battle slot back into an enemy index, so this branch needs a slot
                    // from 4 to 7. A critical hit shows the same number with "!" appended.
                    textDamage[target].text = (dmg - dmg * EnemyManager.enemies[target - 4].Armor / 100).ToString();
                    if (scriptActionBehaviour.critic) {
                        textDamage[target].text = (dmg - dmg * EnemyManager.enemies[target - 4].Armor / 100).ToString() + "!";
                    }
                }
                else {
                    textDamage[target].color = textColors[0];
                    // When no damage landed, Miss is checked after Dodge, so if the hit failed and
                    // a dodge was also flagged, the label ends up as Miss.
                    if (scriptActionBehaviour.dodge) {
                        textDamage[target].text = TraduccionStates("Dodge");
                    }
                    if (!scriptActionBehaviour.hit) {
                        textDamage[target].text = TraduccionStates("Miss");
                    }
                }
                // Activating the object and then assigning the controller starts the pop-up
                // animation. Case -1 clears the controller, so the next pop-up on this slot plays
                // from the start; every case ends with this same pair of steps.
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // curar
            case 1:
                // A heal shows the amount healed, with "!" on a critical; an amount of zero or
                // less is shown as a miss.
                textDamage[target].color = textColors[2];
                if (heal > 0) {
                    textDamage[target].text = heal.ToString();
                    if (scriptActionBehaviour.critic) {
                        textDamage[target].text = heal.ToString() + "!";
                    }
                }
                else {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // boost
            case 2:
                // An HP boost shows only a label, never the amount, because boost is only tested
                // for being above zero.
                textDamage[target].color = textColors[3];
                if (boost > 0) {
                    textDamage[target].text = "+HP";
                    if (scriptActionBehaviour.critic) {
                        textDamage[target].text = "+HP!";
                    }                   
                }
                else {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");                   
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // guard
            case 3:
                // Guard reads the guard flag rather than a number; false is shown as a miss.
                textDamage[target].color = textColors[3];
                if (guard) {
                    textDamage[target].text = TraduccionStates("Guard");
                }
                else {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // poison ataque
            case 4:
                // The poison label is written first and then overridden: Dodge replaces it, and
                // Miss replaces both, so the priority is Miss, then Dodge, then Poison. The colour
                // drops to textColors[0] with each override.
                textDamage[target].color = textColors[5];
                textDamage[target].text = TraduccionStates("Poison");
                if (scriptActionBehaviour.critic) {
                    textDamage[target].text = TraduccionStates("Poison!");
                }
                if (scriptActionBehaviour.dodge) {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Dodge");
                }
                if (!scriptActionBehaviour.hit) {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // proceso de turnsPoison en EnemiessBehbaviour
            case 5:
                // Per-turn poison tick: shows the number stored in dmgPoison at the same slot
                // index, with no hit, dodge or critic checks.
                textDamage[target].color = textColors[5];
                textDamage[target].text = scriptActionBehaviour.dmgPoison[target].ToString();
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // fire ataque
            case 6:
                // Burn hits, like bleed hits in case 8, follow the attack case's pattern but show
                // a label instead of a number when dmg is above zero.
                textDamage[target].color = textColors[4];
                if (dmg > 0) {
                    textDamage[target].text = TraduccionStates("Burn");
                    if (scriptActionBehaviour.critic) {
                        textDamage[target].text = TraduccionStates("Burn!");
                    }
                }
                else {
                    textDamage[target].color = textColors[0];
                    if (scriptActionBehaviour.dodge) {
                        textDamage[target].text = TraduccionStates("Dodge");
                    }
                    if (!scriptActionBehaviour.hit) {
                        textDamage[target].text = TraduccionStates("Miss");
                    }
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // proceso de turnsFire en EnemiessBehbaviour
            case 7:
                textDamage[target].color = textColors[4];
                // dmgFire is read at the same battle slot index as the text, so the tick value
                // must be stored there before this case runs.
                textDamage[target].text = scriptActionBehaviour.dmgFire[target].ToString();
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // bleed ataque
            case 8:
                textDamage[target].color = textColors[1];
                if (dmg > 0) {
                    textDamage[target].text = TraduccionStates("Bleed");
                    if (scriptActionBehaviour.critic) {
                        textDamage[target].text = TraduccionStates("Bleed!");
                    }
                }
                else {
                    textDamage[target].color = textColors[0];
                    if (scriptActionBehaviour.dodge) {
                        textDamage[target].text = TraduccionStates("Dodge");
                    }
                    if (!scriptActionBehaviour.hit) {
                        textDamage[target].text = TraduccionStates("Miss");
                    }
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;
            //proceso de turnsBleed en EnemiesBehaviour
            case 9:
                // Bleed ticks use their own text and animator pair, so a bleed number can play at
                // the same time as another pop-up on the same slot; case -1 hides both pairs.
                textBleed[target].color = textColors[1];
                textBleed[target].text = scriptActionBehaviour.dmgBleeding[target].ToString();
                textBleedAnimators[target].gameObject.SetActive(true);
                textBleedAnimators[target].runtimeAnimatorController = textAnimation;
                break;
            //dmg-debuff
            case 10:
                // Debuffs default to Miss on failure and switch to Dodge when the dodge flag is
                // set; the hit flag isn't consulted here.
                textDamage[target].color = textColors[4];
                if (debuff > 0) {
                    textDamage[target].text = TraduccionStates("-DMG");
                    if (scriptActionBehaviour.critic) {
                        textDamage[target].text = TraduccionStates("-DMG!");
                    }

                }
                else {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                    if (scriptActionBehaviour.dodge) {
                        textDamage[target].text = TraduccionStates("Dodge");
                    }
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;
            //dmg-boost
            case 11:
                // Cases 11 and 14 have no Dodge outcome: a boost of zero or less always shows
                // Miss.
                textDamage[target].color = textColors[3];
                if (boost > 0) {
                    textDamage[target].text = TraduccionStates("+DMG");
                    if (scriptActionBehaviour.critic) {
                        textDamage[target].text = TraduccionStates("+DMG");
                    }

                }
                else {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");

                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;
            // armor-debuff
            case 12:
                textDamage[target].color = textColors[4];
                if (debuff > 0) {
                    textDamage[target].text = TraduccionStates("-ARMOR");
                    if (scriptActionBehaviour.critic) {
                        textDamage[target].text = TraduccionStates("-ARMOR");
                    }

                }
                else {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                    if (scriptActionBehaviour.dodge) {
                        textDamage[target].text = TraduccionStates("Dodge");
                    }
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;
            //dmg y armor debuff
            case 13:
                // Both combined labels, cases 13 and 15, use boost > 0 as their success test, and
                // both can fall back to Dodge.
                textDamage[target].color = textColors[4];
                if (boost > 0) {
                    textDamage[target].text = TraduccionStates("-ARMOR +DMG");
                    if (scriptActionBehaviour.critic) {
                        textDamage[target].text = TraduccionStates("-ARMOR +DMG!");
                    }

                }
                else {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                    if (scriptActionBehaviour.dodge) {
                        textDamage[target].text = TraduccionStates("Dodge");
                    }
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;
            // armor-boost
            case 14:
                textDamage[target].color = textColors[3];
                if (boost > 0) {
                    textDamage[target].text = TraduccionStates("+ARMOR");
                    if (scriptActionBehaviour.critic) {
                        textDamage[target].text = TraduccionStates("+ARMOR");
                    }

                }
                else {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");

                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;
            // dmg-armor boost
            case 15:
                textDamage[target].color = textColors[4];
                if (boost > 0) {
                    textDamage[target].text = TraduccionStates("+ARMOR +DMG");
                    if (scriptActionBehaviour.critic) {
                        textDamage[target].text = TraduccionStates("+ARMOR +DMG!");
                    }

                }
                else {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                    if (scriptActionBehaviour.dodge) {
                        textDamage[target].text = TraduccionStates("Dodge");
                    }

                }

                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;


            // deshabilitar el último texto (Miss!)
            case -1:
                // Hides both pop-up pairs for the slot and detaches their controllers, resetting
                // them for the next ManageTexts call.
                textAnimators[target].gameObject.SetActive(false);
                textAnimators[target].runtimeAnimatorController = null;
                textBleedAnimators[target].gameObject.SetActive(false);
                textBleedAnimators[target].runtimeAnimatorController = null;
                break;

        }

    }

    /// <summary>
    /// Returns the on-screen word for a fixed English key. A Spanish system language gets the
    /// Spanish wording, and every other language gets the English key itself; for example, "Burn"
    /// gives "Quema" in Spanish. Keys not listed return the empty string set at the start, so any
    /// new label that ManageTexts passes needs its own case here.
    /// </summary>
    private string TraduccionStates(string name) {
        string word = string.Empty;
        switch (name) {
            case "Miss":
                // Application.systemLanguage is read on every call, so the word follows the
                // operating system language as Unity reports it.
                switch (Application.systemLanguage) {
                    case SystemLanguage.English:
                        word = "Miss";
                        break;
                    case SystemLanguage.Spanish:
                        word = "Fallo";
                        break;
                    default:
                        word = "Miss";
                        break;
                }
                break;
            case "Dodge":
                switch (Application.systemLanguage) {
                    case SystemLanguage.English:
                        word = "Dodge";
                        break;
                    case SystemLanguage.Spanish:
                        word = "Esquiva";
                        break;
                    default:
                        word = "Dodge";
                        break;
                }
                break;
            case "-ARMOR +DMG":
                switch (Application.systemLanguage) {
                    case SystemLanguage.English:
                        word = "-ARMOR +DMG";
                        break;
                    case SystemLanguage.Spanish:
                        word = "-AR +DÑO";
                        break;
                    default:
                        word = "-ARMOR +DMG";
                        break;
                }
                break;
            case "-ARMOR +DMG!":
                switch (Application.systemLanguage) {
                    case SystemLanguage.English:
                        word = "-ARMOR +DMG!";
                        break;
                    case SystemLanguage.Spanish:
                        word = "-AR +DÑO!";
                        break;
                    default:
                        word = "-ARMOR +DMG!";
                        break;
                }
                break;
            case "+ARMOR +DMG":
                switch (Application.systemLanguage) {
                    case SystemLanguage.English:
                        word = "+ARMOR +DMG";
                        break;
                    case SystemLanguage.Spanish:
                        word = "+AR +DÑO";
                        break;
                    default:
                        word = "+ARMOR +DMG";
                        break;
                }
                break;
            case "+ARMOR +DMG!":
                switch (Application.systemLanguage) {
                    case SystemLanguage.English:
                        word = "+ARMOR +DMG!";
                        break;
                    case SystemLanguage.Spanish:
                        word = "+AR +DÑO!";
                        break;
                    default:
                        word = "+ARMOR +DMG!";
                        break;
                }
                break;
            case "+ARMOR":
                switch (Application.systemLanguage) {
                    case SystemLanguage.English:
                        word = "+ARMOR";
                        break;
                    case SystemLanguage.Spanish:
                        word = "+AR";
                        break;
                    default:
                        word = "+ARMOR";
                        break;
                }
                break;
            case "+ARMOR!":
                switch (Application.systemLanguage) {
                    case SystemLanguage.English:
                        word = "+ARMOR!";
                        break;
                    case SystemLanguage.Spanish:
                        word = "+AR!";
                        break;
                    default:
                        word = "+ARMOR!";
                        break;
                }
                break;
            case "-ARMOR":
                switch (Application.systemLanguage) {
                    case SystemLanguage.English:
                        word = "-ARMOR";
                        break;
                    case SystemLanguage.Spanish:
                        word = "-AR";
                        break;
                    default:
                        word = "-ARMOR";
                        break;
                }
                break;
            case "-ARMOR!":
                switch (Application.systemLanguage) {
                    case SystemLanguage.English:
                        word = "-ARMOR!";
                        break;
                    case SystemLanguage.Spanish:
                        word = "-AR!";
                        break;
                    default:
                        word = "-ARMOR!";
                        break;
                }
                break;
            case "+DMG":
                switch (Application.systemLanguage) {
                    case SystemLanguage.English:
                        word = "+DMG";
                        break;
                    case SystemLanguage.Spanish:
                        word = "+DÑO";
                        break;
                    default:
                        word = "+DMG";
                        break;
                }
                break;
            case "+DMG!":
                switch (Application.systemLanguage) {
                    case SystemLanguage.English:
                        word = "+DMG!";
                        break;
                    case SystemLanguage.Spanish:
                        word = "+DÑO!";
                        break;
                    default:
                        word = "+DMG!";
                        break;
                }
                break;
            case "-DMG":
                switch (Application.systemLanguage) {
                    case SystemLanguage.English:
                        word = "-DMG";
                        break;
                    case SystemLanguage.Spanish:
                        word = "-DÑO";
                        break;
                    default:
                        word = "-DMG";
                        break;
                }
                break;
            case "-DMG!":
                switch (Application.systemLanguage) {
                    case SystemLanguage.English:
                        word = "-DMG!";
                        break;
                    case SystemLanguage.Spanish:
                        word = "-DÑO!";
                        break;
                    default:
                        word = "-DMG!";
                        break;
                }
                break;
            case "Guard":
                switch (Application.systemLanguage) {
                    case SystemLanguage.English:
                        word = "Guard";
                        break;
                    case SystemLanguage.Spanish:
                        word = "Guardia";
                        break;
                    default:
                        word = "Guard";
                        break;
                }
                break;
            case "Poison":
                switch (Application.systemLanguage) {
                    case SystemLanguage.English:
                        word = "Poison";
                        break;
                    case SystemLanguage.Spanish:
                        word = "Veneno";
                        break;
                    default:
                        word = "Poison";
                        break;
                }
                break;
            case "Poison!":
                switch (Application.systemLanguage) {
                    case SystemLanguage.English:
                        word = "Poison!";
                        break;
                    case SystemLanguage.Spanish:
                        word = "Veneno!";
                        break;
                    default:
                        word = "Poison!";
                        break;
                }
                break;
            case "Bleed":
                switch (Application.systemLanguage) {
                    case SystemLanguage.English:
                        word = "Bleed";
                        break;
                    case SystemLanguage.Spanish:
                        word = "Sangrado";
                        break;
                    default:
                        word = "Bleed";
                        break;
                }
                break;
            case "Bleed!":
                switch (Application.systemLanguage) {
                    case SystemLanguage.English:
                        word = "Bleed!";
                        break;
                    case SystemLanguage.Spanish:
                        word = "Sangrado!";
                        break;
                    default:
                        word = "Bleed!";
                        break;
                }
                break;
            case "Burn":
                switch (Application.systemLanguage) {
                    case SystemLanguage.English:
                        word = "Burn";
                        break;
                    case SystemLanguage.Spanish:
                        word = "Quema";
                        break;
                    default:
                        word = "Burn";
                        break;
                }
                break;
            case "Burn!":
                switch (Application.systemLanguage) {
                    case SystemLanguage.English:
                        word = "Burn!";
                        break;
                    case SystemLanguage.Spanish:
                        word = "Quema!";
                        break;
                    default:
                        word = "Burn!";
                        break;
                }
                break;
        }
        return word;
    }

    /// <summary>
    /// Remaps up to four requested battle slots (4 to 7) so they skip over dead enemies, storing
    /// the results in enemyObj1 to enemyObj4. Each null entry of EnemyManager.enemies pushes later
    /// picks up by one. target2 to target4 may be -1, which is never changed by the shifting. Any
    /// result past slot 7 becomes -1. Example: targets 4, 5, 6 and 7 with only enemy 0 dead give 5,
    /// 6, 7 and -1.
    /// </summary>
    private void SelectAlive(int target1, int target2, int target3, int target4) {

        // Starting copies of the requested slots; the blocks below only ever add to them before
        // the final limit check.
        enemyObj1 = target1;
        enemyObj2 = target2;
        enemyObj3 = target3;
        enemyObj4 = target4;

        # region enemyObj1 si un enemigo está muerto incrementa un slot
        // A dead first enemy moves every requested slot up by one; for example, enemyObj1 4
        // becomes 5.
        if (EnemyManager.enemies[0] == null) {
            enemyObj1++;
            if (target2 != -1) {
                enemyObj2++;
            }
            if (target3 != -1) {
                enemyObj3++;
            }
            if (target4 != -1) {
                enemyObj4++;
            }
        }
        if (EnemyManager.enemies[1] == null) {
            // enemyObj1 moves past a dead second enemy only if it was already pushed off the first
            // slot or already sits at 5 or more. Example: enemy 0 alive, enemy 1 dead and target1
            // 4 leave enemyObj1 at 4, while target2 5 becomes 6.
            if (EnemyManager.enemies[0] == null || enemyObj1 >= 5) {
                enemyObj1++;
            }
            if (target2 != -1) {
                enemyObj2++;
            }
            if (target3 != -1) {
                enemyObj3++;
            }
            if (target4 != -1) {
                enemyObj4++;
            }
        }
        if (EnemyManager.enemies[2] == null) {
            // The same rule one slot further on. enemyObj1 moves only if both earlier enemies are
            // dead or it is already at 6 or more, and enemyObj2 moves only if enemy 1 is dead or
            // it is at 6 or more. enemyObj3 and enemyObj4 always move unless they are -1.
            if ((EnemyManager.enemies[0] == null && EnemyManager.enemies[1] == null) || enemyObj1 >= 6) {
                enemyObj1++;
            }
            if (target2 != -1) {
                if (EnemyManager.enemies[1] == null || enemyObj2 >= 6) {
                    enemyObj2++;
                }
            }
            if (target3 != -1) {
                enemyObj3++;
            }
            if (target4 != -1) {
            enemyObj4++;
            }
        }
        // For a dead fourth enemy, a pick moves only if the enemies from its own position up to
        // enemy 2 are all dead, or it has already reached 7. That means enemies 0 to 2 for
        // enemyObj1, enemies 1 and 2 for enemyObj2, and enemy 2 for enemyObj3. enemyObj4 always
        // moves unless it is -1.
        if (EnemyManager.enemies[3] == null) {
            if ((EnemyManager.enemies[0] == null && EnemyManager.enemies[1] == null && EnemyManager.enemies[2] == null) || enemyObj1 >= 7) {
            enemyObj1++;
            }
            if (target2 != -1) {
                if ((EnemyManager.enemies[1] == null && EnemyManager.enemies[2] == null) || enemyObj2 >= 7) {
                    enemyObj2++;
                }
            }
            if (target3 != -1) {
                if (EnemyManager.enemies[2] == null || enemyObj3 >= 7) {
                    enemyObj3++;
                }
            }
            if (target4 != -1) {
                enemyObj4++;
            }
        }
        #endregion

        #region enemyObj1-2-3-4 evitar valores > 7 dejandolo a -1 para evitar conflictos en los scripts de acción
        // value - 4 > 3 means the value is above 7, beyond the last enemy slot; such picks become
        // -1, the same marker used for an unused target.
        if (enemyObj1 - 4 > 3) {
            enemyObj1 = -1;
        }
        if (enemyObj2 - 4 > 3) {
            enemyObj2 = -1;
        }
        if (enemyObj3 - 4 > 3) {
            enemyObj3 = -1;
        }
        if (enemyObj4 - 4 > 3) {
            enemyObj4 = -1;
        }
        #endregion
    }

   
  
}
