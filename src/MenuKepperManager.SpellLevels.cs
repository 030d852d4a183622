/*
 * Sets the stats of the spells one ally has equipped so that they match that ally's level in each
 * of its three spell slots. ActuLvlSpells finds the ally in InitManager.allyRoster through
 * allySlotIdTemp[allyIdTemp]. It then handles slots 1, 2 and 3 in turn. For each slot whose level
 * is above 1, it looks the spell up by id in InitManager.spellRoster and writes fixed numbers
 * chosen by a nested switch: first on spell id, 1 to 76, then on level, 2 to 5. The three per-slot
 * tables hold the same numbers. Only the fields a branch names are written; every other field
 * keeps the value the spell already had.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


    public partial class MenuKepperManager : MonoBehaviour
    {


        /// <summary>
        /// Takes no arguments and returns nothing. It reads the fields allySlotIdTemp and
        /// allyIdTemp and the two static lists on InitManager, and its only result is what it
        /// writes into spell entries. Every branch assigns fixed values rather than adding to the
        /// current ones. So calling it again with unchanged levels writes the same numbers, and the
        /// order in which the three slots run only matters when two slots name the same spell id.
        /// </summary>
        private void ActuLvlSpells()
        {
            //Recuper l'id du LvL en spell en fonction de l'id du l'alliée séléectionnée
            var ally = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();
            // The ally lookup above must have found a match. FirstOrDefault yields null when no
            // roster entry has the selected id, and reading LevelSpell1 needs a real ally. A
            // LevelSpell1 of 1 or less skips this whole block, so the slot 1 spell keeps its
            // current values. Each of the three slots has its own gate, so a level 1 spell in one
            // slot does not stop the others from being updated.
            if (ally.LevelSpell1 > 1)
            {
                // Takes the first spell in spellRoster whose Id equals IdSpell1. Every branch
                // below writes through this reference, so a matching spell must exist in the
                // roster. Any other slot, or later call, that names the same id reaches this same
                // first match.
                var testSpellA1_0 = InitManager.spellRoster.Where(p => p.Id == ally.IdSpell1).FirstOrDefault();
                // Switches on the ally's stored id rather than on the found spell's Id; the two
                // are equal because the lookup matched on it. An id outside 1 to 76 matches no
                // case and the spell is left as it was, even though the lookup already ran.
                switch (ally.IdSpell1)
                {
                    // Id 1 raises Accuracy 100, 105, 110, 115 and Damage 105, 110, 115, 120 across
                    // levels 2 to 5, adding 5 to both at each step. Critical first appears at
                    // level 3 with 1 and rises by one per level to 3 at level 5. The level 2 row
                    // does not touch Critical. Id 40 uses exactly these rows.
                    case 1:
                        // Each inner switch reads the slot level again and picks one row. The
                        // outer gate only excludes levels of 1 or less, so a level of 6 or more
                        // passes the gate but matches no row here, and the spell stays as it was.
                        switch (ally.LevelSpell1)
                        {
                            // Rows assign absolute numbers, not increments. Take a spell last
                            // computed at level 4 and recomputed at level 2: Accuracy drops back
                            // to 100 and Damage to 105, but Critical, which this row does not
                            // write, stays at the 2 the level 4 row set.
                            case 2:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 110;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 115;
                                testSpellA1_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Damage = 120;
                                testSpellA1_0.Critical = 3;
                                break;
                        }
                        break;

                    // Id 2 writes up to four fields. Accuracy goes 95 to 110 and Damage 45 to 60,
                    // both in steps of 5. StateAcc is 62, 64, 66, then 70, a step of 4 at the last
                    // level. Critical is 1 at level 2 and 2 at level 5. Levels 3 and 4 skip
                    // Critical, so after a level 2 run it still reads 1 there. Id 38 has identical
                    // rows.
                    case 2:
                        switch (ally.LevelSpell1)
                        {
                            // At level 2 this id writes Critical 1 along with the other three
                            // fields. The next two rows leave Critical alone, so a spell moved
                            // from level 2 to level 3 keeps Critical 1 while its other fields are
                            // updated.
                            case 2:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 45;
                                testSpellA1_0.StateAcc = 62;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 50;
                                testSpellA1_0.StateAcc = 64;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 55;
                                testSpellA1_0.StateAcc = 66;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 60;
                                testSpellA1_0.StateAcc = 70;
                                testSpellA1_0.Critical = 2;
                                break;
                        }
                        break;


                    // Id 3 writes only Accuracy and Boosting: Accuracy 105, 110, 115, 120 and
                    // Boosting 15, 20, 25, 30, both gaining 5 per level. Damage, Critical and the
                    // state fields stay at whatever the roster entry holds. Ids 52 and 67 repeat
                    // these four rows.
                    case 3:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Boosting = 15;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Boosting = 20;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Boosting = 25;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 120;
                                testSpellA1_0.Boosting = 30;
                                break;
                        }
                        break;

                    // Id 4 moves Accuracy from 95 to 110 and Damage from 55 to 70, 5 per level.
                    // Critical is written only at level 4 (3) and level 5 (5), a step of 2 at the
                    // top. Levels 2 and 3 leave Critical as found.
                    case 4:
                        switch (ally.LevelSpell1)
                        {
                            // Level 2 of id 4 writes only the two base fields. A spell that
                            // earlier ran at level 5 keeps Critical 5 after being set back to this
                            // row.
                            case 2:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 55;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 60;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 65;
                                testSpellA1_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 70;
                                testSpellA1_0.Critical = 5;
                                break;
                        }
                        break;

                    // Id 5 writes the damage-plus-state layout. Accuracy 85 to 100 and Damage 65
                    // to 80 rise by 5. StateAcc is 72, 74, 76, 80. StateDmg is written only at
                    // level 2 (3) and level 5 (4), and Critical only at level 3 (1) and level 4
                    // (3). Id 7 uses the same numbers.
                    case 5:
                        switch (ally.LevelSpell1)
                        {
                            // Level 2 sets StateDmg 3 but no Critical. Levels 3 and 4 then write
                            // Critical but not StateDmg. So a spell moved from level 2 to level 3
                            // ends with StateDmg 3 and Critical 1, each value coming from a
                            // different row.
                            case 2:
                                testSpellA1_0.Accuracy = 85;
                                testSpellA1_0.Damage = 65;
                                testSpellA1_0.StateDmg = 3;
                                testSpellA1_0.StateAcc = 72;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 90;
                                testSpellA1_0.Damage = 70;
                                testSpellA1_0.StateAcc = 74;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 75;
                                testSpellA1_0.StateAcc = 76;
                                testSpellA1_0.Critical = 3;
                                break;

                            // Level 5 writes StateDmg and StateAcc but not Critical. A spell
                            // raised from level 4 to 5 therefore keeps the Critical 3 from the
                            // level 4 row next to the new StateDmg 4.
                            case 5:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 80;
                                testSpellA1_0.StateDmg = 4;
                                testSpellA1_0.StateAcc = 80;
                                break;
                        }
                        break;

                    // Id 6 has low Damage (15 to 30) with Accuracy 90 to 105 and StateAcc 72, 74,
                    // 76, 80. Critical and StateDmg alternate by level: Critical 1 at level 2 and
                    // 2 at level 4, StateDmg 5 at level 3 and 6 at level 5. Id 17 repeats these
                    // rows.
                    case 6:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 90;
                                testSpellA1_0.Damage = 15;
                                testSpellA1_0.StateAcc = 72;
                                testSpellA1_0.Critical = 1;
                                break;

                            // Level 3 writes StateDmg 5 and no Critical. Reached from level 2, the
                            // spell holds Critical 1 and StateDmg 5 at the same time.
                            case 3:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 20;
                                testSpellA1_0.StateAcc = 74;
                                testSpellA1_0.StateDmg = 5;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 25;
                                testSpellA1_0.StateAcc = 76;
                                testSpellA1_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 30;
                                testSpellA1_0.StateAcc = 80;
                                testSpellA1_0.StateDmg = 6;
                                break;
                        }
                        break;


                    // Id 7 carries the same numbers as id 5 but in a separate case, so editing one
                    // table does not change the other. Tracing level 4: Accuracy 95, Damage 75,
                    // StateAcc 76, Critical 3, with StateDmg left as it was.
                    case 7:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 85;
                                testSpellA1_0.Damage = 65;
                                testSpellA1_0.StateDmg = 3;
                                testSpellA1_0.StateAcc = 72;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 90;
                                testSpellA1_0.Damage = 70;
                                testSpellA1_0.StateAcc = 74;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 75;
                                testSpellA1_0.StateAcc = 76;
                                testSpellA1_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 80;
                                testSpellA1_0.StateDmg = 4;
                                testSpellA1_0.StateAcc = 80;
                                break;
                        }
                        break;


                    // Id 8 writes Accuracy 105 to 120 and Healing 6, 7, 8, 9. Healing grows by
                    // exactly 1 per level while Accuracy grows by 5. No damage field is written at
                    // any level. Id 23 has identical rows.
                    case 8:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Healing = 6;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Healing = 7;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Healing = 8;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 120;
                                testSpellA1_0.Healing = 9;
                                break;
                        }
                        break;

                    // Id 9 writes Accuracy 105 to 120 and Debuff 17, 20, 22, 25, so the Debuff
                    // steps are 3, 2, 3. Ids 15, 36 and 49 have the same four rows, so four ids
                    // upgrade identically here.
                    case 9:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Debuff = 17;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Debuff = 20;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Debuff = 22;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 120;
                                testSpellA1_0.Debuff = 25;
                                break;
                        }
                        break;


                    // Id 10 follows id 5's layout with Damage 10 higher: 75, 80, 85, 90. Accuracy
                    // is 85 to 100 and StateAcc 72 to 80. StateDmg is 3 at level 2 and 4 at level
                    // 5, and Critical is 1 at level 3 and 3 at level 4.
                    case 10:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 85;
                                testSpellA1_0.Damage = 75;
                                testSpellA1_0.StateDmg = 3;
                                testSpellA1_0.StateAcc = 72;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 90;
                                testSpellA1_0.Damage = 80;
                                testSpellA1_0.StateAcc = 74;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 85;
                                testSpellA1_0.StateAcc = 76;
                                testSpellA1_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 90;
                                testSpellA1_0.StateDmg = 4;
                                testSpellA1_0.StateAcc = 80;
                                break;
                        }
                        break;


                    // Id 11 writes Accuracy 95 to 110 and Damage 65 to 80. Critical is 3 at level
                    // 2, 4 at level 3, not written at level 4, then 5 at level 5. A spell last
                    // computed at level 3 and moved to level 4 therefore keeps Critical 4.
                    case 11:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 65;
                                testSpellA1_0.Critical = 3;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 70;
                                testSpellA1_0.Critical = 4;
                                break;

                            // Level 4 is the one row of id 11 without Critical, so this level
                            // shows whatever Critical the entry held before.
                            case 4:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 75;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 80;
                                testSpellA1_0.Critical = 5;
                                break;
                        }
                        break;


                    // Id 12 writes Accuracy 100 to 115 and Damage 105 to 120. Critical first
                    // appears at level 3 with 5, then rises by 1 to 6 at level 4 and 7 at level 5.
                    // Level 2 writes only the two base fields.
                    case 12:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 110;
                                testSpellA1_0.Critical = 5;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 115;
                                testSpellA1_0.Critical = 6;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Damage = 120;
                                testSpellA1_0.Critical = 7;
                                break;
                        }
                        break;


                    // Id 13 resembles id 12 with Accuracy 5 lower (95 to 110), the same Damage 105
                    // to 120, and Critical one higher at each level: 6, 7, 8 for levels 3 to 5.
                    case 13:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 110;
                                testSpellA1_0.Critical = 6;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 115;
                                testSpellA1_0.Critical = 7;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 120;
                                testSpellA1_0.Critical = 8;
                                break;
                        }
                        break;


                    // Id 14 writes Accuracy 90 to 105 and Damage 45 to 60. Critical is 3 at level
                    // 3 and 4 at level 5. Levels 2 and 4 leave Critical as found, so level 4
                    // reached from level 3 still shows 3.
                    case 14:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 90;
                                testSpellA1_0.Damage = 45;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 50;
                                testSpellA1_0.Critical = 3;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 55;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 60;
                                testSpellA1_0.Critical = 4;
                                break;
                        }
                        break;


                    // Id 15 shares id 9's Debuff rows. Level 3 gives Accuracy 110 and Debuff 20,
                    // and no other field is written at any level.
                    case 15:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Debuff = 17;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Debuff = 20;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Debuff = 22;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 120;
                                testSpellA1_0.Debuff = 25;
                                break;
                        }
                        break;


                    // Id 16 writes Accuracy 100 to 115 and Damage 105 to 120. Critical is 6 at
                    // level 2, skipped at level 3, then 7 and 8 at levels 4 and 5. Going from
                    // level 2 to 3 keeps Critical 6 while Accuracy becomes 105 and Damage 110.
                    case 16:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 105;
                                testSpellA1_0.Critical = 6;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 110;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 115;
                                testSpellA1_0.Critical = 7;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Damage = 120;
                                testSpellA1_0.Critical = 8;
                                break;
                        }
                        break;


                    // Id 17 uses id 6's numbers. Tracing level 5: Accuracy 105, Damage 30,
                    // StateAcc 80, StateDmg 6. Critical is not set, so it stays 2 if level 4 ran
                    // before.
                    case 17:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 90;
                                testSpellA1_0.Damage = 15;
                                testSpellA1_0.StateAcc = 72;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 20;
                                testSpellA1_0.StateAcc = 74;
                                testSpellA1_0.StateDmg = 5;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 25;
                                testSpellA1_0.StateAcc = 76;
                                testSpellA1_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 30;
                                testSpellA1_0.StateAcc = 80;
                                testSpellA1_0.StateDmg = 6;
                                break;
                        }
                        break;


                    // Id 18 writes Accuracy 105 to 120 with Boosting 17, 20, 22, 25, a narrower
                    // spread than id 3's 15 to 30. Id 25 repeats these rows.
                    case 18:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Boosting = 17;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Boosting = 20;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Boosting = 22;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 120;
                                testSpellA1_0.Boosting = 25;
                                break;
                        }
                        break;


                    // Id 19 writes Accuracy 95 to 110 and Damage 65 to 80, with Critical 1, 2, 3
                    // at levels 3 to 5. The level 2 row writes no Critical.
                    case 19:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 65;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 70;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 75;
                                testSpellA1_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 80;
                                testSpellA1_0.Critical = 3;
                                break;
                        }
                        break;


                    // Id 20 writes Accuracy 100 to 115 and Damage 105 to 120. Critical is 3 at
                    // level 2 and 4 at level 3, absent at level 4, and 5 at level 5.
                    case 20:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 105;
                                testSpellA1_0.Critical = 3;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 110;
                                testSpellA1_0.Critical = 4;
                                break;

                            // Level 4 of id 20 omits Critical. From level 3 the entry keeps 4
                            // here, and from a fresh roster entry it keeps the roster's own value.
                            case 4:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 115;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Damage = 120;
                                testSpellA1_0.Critical = 5;
                                break;
                        }
                        break;

                    // Id 21 is the one id in this switch that writes both Boosting and Debuff.
                    // Accuracy goes 105 to 120, Boosting 22, 25, 30, 35 and Debuff 22, 25, 27, 30.
                    // The two are equal at levels 2 and 3 and drift apart from level 4.
                    case 21:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Boosting = 22;
                                testSpellA1_0.Debuff = 22;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Boosting = 25;
                                testSpellA1_0.Debuff = 25;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Boosting = 30;
                                testSpellA1_0.Debuff = 27;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 120;
                                testSpellA1_0.Boosting = 35;
                                testSpellA1_0.Debuff = 30;
                                break;
                        }
                        break;


                    // Id 22 writes Accuracy 100 to 115 and Damage 105 to 120. Critical is written
                    // only at level 4 (1) and level 5 (2). Levels 2 and 3 leave it untouched.
                    case 22:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 110;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 115;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Damage = 120;
                                testSpellA1_0.Critical = 2;
                                break;
                        }
                        break;


                    // Id 23 matches id 8's healing rows. Tracing level 4: Accuracy 115, Healing 8.
                    case 23:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Healing = 6;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Healing = 7;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Healing = 8;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 120;
                                testSpellA1_0.Healing = 9;
                                break;
                        }
                        break;


                    // Id 24 writes Accuracy 105 to 120. Healing is 3 at level 2, 4 at level 4 and
                    // 5 at level 5. The level 3 row writes Accuracy alone, so at level 3 Healing
                    // is whatever the spell already held.
                    case 24:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Healing = 3;
                                break;

                            // Only Accuracy changes at this level. After a level 2 run Healing
                            // stays 3. Reached straight from a roster entry, Healing keeps the
                            // roster's value.
                            case 3:
                                testSpellA1_0.Accuracy = 110;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Healing = 4;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 120;
                                testSpellA1_0.Healing = 5;
                                break;
                        }
                        break;


                    // Id 25 has id 18's Boosting rows: 17, 20, 22, 25 alongside Accuracy 105 to
                    // 120.
                    case 25:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Boosting = 17;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Boosting = 20;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Boosting = 22;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 120;
                                testSpellA1_0.Boosting = 25;
                                break;
                        }
                        break;


                    // Id 26 writes Accuracy 95 to 110, Damage 25 to 40 and Debuff 12, 15, 17, 20.
                    // Critical is 1 at level 2 and 2 at level 4, and is not written at levels 3
                    // and 5.
                    case 26:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 25;
                                testSpellA1_0.Debuff = 12;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 30;
                                testSpellA1_0.Debuff = 15;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 35;
                                testSpellA1_0.Debuff = 17;
                                testSpellA1_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 40;
                                testSpellA1_0.Debuff = 20;
                                break;
                        }
                        break;


                    // Id 27 mirrors id 2's state rows with Accuracy 5 lower at each level (90 to
                    // 105) and Damage 20 higher (65 to 80). StateAcc is 62, 64, 66, 70, and
                    // Critical is 1 at level 2 and 2 at level 5.
                    case 27:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 90;
                                testSpellA1_0.Damage = 65;
                                testSpellA1_0.StateAcc = 62;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 70;
                                testSpellA1_0.StateAcc = 64;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 75;
                                testSpellA1_0.StateAcc = 66;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 80;
                                testSpellA1_0.StateAcc = 70;
                                testSpellA1_0.Critical = 2;
                                break;
                        }
                        break;


                    // Id 28 writes Accuracy 90 to 105 and Damage 65 to 80. Critical is written
                    // only at level 3 (3) and level 5 (4).
                    case 28:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 90;
                                testSpellA1_0.Damage = 65;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 70;
                                testSpellA1_0.Critical = 3;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 75;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 80;
                                testSpellA1_0.Critical = 4;
                                break;
                        }
                        break;


                    // Id 29 writes Accuracy 90 to 105, Damage 15 to 30 and Debuff 12, 15, 17, 20.
                    // Critical is 1 at level 2, absent at level 3, then 2 and 3. Against id 26,
                    // Accuracy is 5 lower, Damage 10 lower, and level 5 also writes Critical.
                    case 29:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 90;
                                testSpellA1_0.Damage = 15;
                                testSpellA1_0.Debuff = 12;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 20;
                                testSpellA1_0.Debuff = 15;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 25;
                                testSpellA1_0.Debuff = 17;
                                testSpellA1_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 30;
                                testSpellA1_0.Debuff = 20;
                                testSpellA1_0.Critical = 3;
                                break;
                        }
                        break;


                    // Id 30 writes Accuracy 90 to 105 and Damage 75 to 90. Critical is 3 at level
                    // 4 and 4 at level 5. The two lower rows skip it.
                    case 30:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 90;
                                testSpellA1_0.Damage = 75;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 80;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 85;
                                testSpellA1_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 90;
                                testSpellA1_0.Critical = 4;
                                break;
                        }
                        break;


                    // Id 31 writes Accuracy 95 to 110 and Damage 105 to 120. Critical is 5 at
                    // level 2, skipped at level 3, then 6 and 7.
                    case 31:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 105;
                                testSpellA1_0.Critical = 5;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 110;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 115;
                                testSpellA1_0.Critical = 6;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 120;
                                testSpellA1_0.Critical = 7;
                                break;
                        }
                        break;


                    // Id 32 follows id 10's state layout with Accuracy 10 higher (95 to 110).
                    // Damage is 75 to 90, StateAcc 72 to 80, StateDmg 3 then 4, and Critical 1
                    // then 3.
                    case 32:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 75;
                                testSpellA1_0.StateDmg = 3;
                                testSpellA1_0.StateAcc = 72;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 80;
                                testSpellA1_0.StateAcc = 74;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 85;
                                testSpellA1_0.StateAcc = 76;
                                testSpellA1_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 90;
                                testSpellA1_0.StateDmg = 4;
                                testSpellA1_0.StateAcc = 80;
                                break;
                        }
                        break;


                    // Id 33 writes Accuracy 95 to 110 and Damage 105 to 120. Critical is 3, 4, 5
                    // at levels 3 to 5, and level 2 leaves it untouched.
                    case 33:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 110;
                                testSpellA1_0.Critical = 3;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 115;
                                testSpellA1_0.Critical = 4;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 120;
                                testSpellA1_0.Critical = 5;
                                break;
                        }
                        break;


                    // Id 34 mixes Damage and Healing. Accuracy goes 105 to 120 and Damage 40 to
                    // 55. Healing is 3 at level 2, 4 at level 4 and 5 at level 5. Critical is 2 at
                    // level 3 and 3 at level 5. Level 5 is the only row that writes all four.
                    case 34:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 40;
                                testSpellA1_0.Healing = 3;
                                break;

                            // Level 3 writes Critical but not Healing. From level 2, Healing stays
                            // 3 and Critical becomes 2.
                            case 3:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 45;
                                testSpellA1_0.Critical = 2;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Damage = 50;
                                testSpellA1_0.Healing = 4;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 120;
                                testSpellA1_0.Damage = 55;
                                testSpellA1_0.Critical = 3;
                                testSpellA1_0.Healing = 5;
                                break;
                        }
                        break;


                    // Id 35 writes Accuracy 95 to 110, Damage 65 to 80 and StateAcc 72 to 80.
                    // Critical comes at levels 2 and 4 (1, 2) and StateDmg at levels 3 and 5 (3,
                    // 4), alternating the same way as id 6.
                    case 35:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 65;
                                testSpellA1_0.StateAcc = 72;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 70;
                                testSpellA1_0.StateAcc = 74;
                                testSpellA1_0.StateDmg = 3;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 75;
                                testSpellA1_0.StateAcc = 76;
                                testSpellA1_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 80;
                                testSpellA1_0.StateAcc = 80;
                                testSpellA1_0.StateDmg = 4;
                                break;
                        }
                        break;


                    // Id 36 repeats id 9's Debuff rows, 17, 20, 22, 25, with Accuracy 105 to 120.
                    case 36:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Debuff = 17;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Debuff = 20;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Debuff = 22;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 120;
                                testSpellA1_0.Debuff = 25;
                                break;
                        }
                        break;


                    // Id 37 uses id 10's layout with Accuracy 15 higher (100 to 115). Damage is 75
                    // to 90, StateDmg 3 and 4 at levels 2 and 5, StateAcc 72 to 80, and Critical 1
                    // and 3 at levels 3 and 4.
                    case 37:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 75;
                                testSpellA1_0.StateDmg = 3;
                                testSpellA1_0.StateAcc = 72;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 80;
                                testSpellA1_0.StateAcc = 74;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 85;
                                testSpellA1_0.StateAcc = 76;
                                testSpellA1_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Damage = 90;
                                testSpellA1_0.StateDmg = 4;
                                testSpellA1_0.StateAcc = 80;
                                break;
                        }
                        break;


                    // Id 38 equals id 2. Level 5 gives Accuracy 110, Damage 60, StateAcc 70,
                    // Critical 2.
                    case 38:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 45;
                                testSpellA1_0.StateAcc = 62;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 50;
                                testSpellA1_0.StateAcc = 64;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 55;
                                testSpellA1_0.StateAcc = 66;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 60;
                                testSpellA1_0.StateAcc = 70;
                                testSpellA1_0.Critical = 2;
                                break;
                        }
                        break;


                    // Id 39 writes Accuracy 105 to 120 with Boosting 12, 14, 17, 20, the smallest
                    // Boosting values in this switch.
                    case 39:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Boosting = 12;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Boosting = 14;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Boosting = 17;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 120;
                                testSpellA1_0.Boosting = 20;
                                break;
                        }
                        break;


                    // Id 40 equals id 1. Tracing level 3: Accuracy 105, Damage 110, Critical 1.
                    case 40:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 110;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 115;
                                testSpellA1_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Damage = 120;
                                testSpellA1_0.Critical = 3;
                                break;
                        }
                        break;


                    // Id 41 writes Accuracy 95 to 110 and Damage 65 to 80. Critical is 1 at level
                    // 2, skipped at level 3, then 2 and 4.
                    case 41:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 65;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 70;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 75;
                                testSpellA1_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 80;
                                testSpellA1_0.Critical = 4;
                                break;
                        }
                        break;


                    // Id 42 writes Accuracy 95 to 110 and Damage 110 to 125. Critical is 6 at
                    // level 3 and 8 at level 5, and nothing at levels 2 and 4.
                    case 42:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 110;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 115;
                                testSpellA1_0.Critical = 6;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 120;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 125;
                                testSpellA1_0.Critical = 8;
                                break;
                        }
                        break;


                    // Id 43 writes Accuracy 90 to 105 and Damage 55 to 70. Critical is 4, then 5,
                    // skipped at level 4, then 7.
                    case 43:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 90;
                                testSpellA1_0.Damage = 55;
                                testSpellA1_0.Critical = 4;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 60;
                                testSpellA1_0.Critical = 5;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 65;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 70;
                                testSpellA1_0.Critical = 7;
                                break;
                        }
                        break;


                    // Id 44 writes Accuracy 85 to 100 and Damage 60 to 75. Critical is 3, 4, 5 at
                    // levels 3 to 5, and level 2 writes none.
                    case 44:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 85;
                                testSpellA1_0.Damage = 60;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 90;
                                testSpellA1_0.Damage = 65;
                                testSpellA1_0.Critical = 3;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 70;
                                testSpellA1_0.Critical = 4;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 75;
                                testSpellA1_0.Critical = 5;
                                break;
                        }
                        break;


                    // Id 45 writes Accuracy 100 to 115, Damage 105 to 120 and Critical 6, 7, 8 at
                    // levels 3 to 5. It differs from id 13 only in Accuracy, which is 5 higher
                    // here.
                    case 45:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 110;
                                testSpellA1_0.Critical = 6;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 115;
                                testSpellA1_0.Critical = 7;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Damage = 120;
                                testSpellA1_0.Critical = 8;
                                break;
                        }
                        break;


                    // Id 46 keeps id 5's state layout with different StateDmg: 4 at level 2 and 5
                    // at level 5. Accuracy is 85 to 100, Damage 65 to 80, StateAcc 72 to 80, and
                    // Critical 1 and 3 at levels 3 and 4.
                    case 46:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 85;
                                testSpellA1_0.Damage = 65;
                                testSpellA1_0.StateDmg = 4;
                                testSpellA1_0.StateAcc = 72;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 90;
                                testSpellA1_0.Damage = 70;
                                testSpellA1_0.StateAcc = 74;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 75;
                                testSpellA1_0.StateAcc = 76;
                                testSpellA1_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 80;
                                testSpellA1_0.StateDmg = 5;
                                testSpellA1_0.StateAcc = 80;
                                break;
                        }
                        break;


                    // Id 47 follows id 2's pattern with Damage 5 higher (50 to 65). Accuracy is 95
                    // to 110, StateAcc 62, 64, 66, 70, and Critical 1 at level 2 and 2 at level 5.
                    case 47:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 50;
                                testSpellA1_0.StateAcc = 62;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 55;
                                testSpellA1_0.StateAcc = 64;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 60;
                                testSpellA1_0.StateAcc = 66;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 65;
                                testSpellA1_0.StateAcc = 70;
                                testSpellA1_0.Critical = 2;
                                break;
                        }
                        break;


                    // Id 48 writes Accuracy 95 to 110 and Damage 85 to 100. Critical is 3, 4, none
                    // at level 4, then 5.
                    case 48:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 85;
                                testSpellA1_0.Critical = 3;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 90;
                                testSpellA1_0.Critical = 4;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 95;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 100;
                                testSpellA1_0.Critical = 5;
                                break;
                        }
                        break;


                    // Id 49 is the fourth id with the Debuff rows 17, 20, 22, 25 and Accuracy 105
                    // to 120.
                    case 49:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Debuff = 17;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Debuff = 20;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Debuff = 22;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 120;
                                testSpellA1_0.Debuff = 25;
                                break;
                        }
                        break;


                    // Id 50 writes Accuracy 100 to 115 and Damage 105 to 120. Critical is 1 at
                    // level 3, 2 at level 4 and 4 at level 5, so the last step adds 2 where id 1
                    // adds 1.
                    case 50:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 110;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 115;
                                testSpellA1_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Damage = 120;
                                testSpellA1_0.Critical = 4;
                                break;
                        }
                        break;


                    // Id 51 writes Accuracy 90 to 105 and Damage 65 to 80. Critical is 1 at level
                    // 2, none at level 3, then 2 and 3.
                    case 51:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 90;
                                testSpellA1_0.Damage = 65;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 70;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 75;
                                testSpellA1_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 80;
                                testSpellA1_0.Critical = 3;
                                break;
                        }
                        break;


                    // Id 52 uses id 3's rows: Boosting 15, 20, 25, 30 with Accuracy 105 to 120.
                    case 52:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Boosting = 15;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Boosting = 20;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Boosting = 25;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 120;
                                testSpellA1_0.Boosting = 30;
                                break;
                        }
                        break;


                    // Id 53 writes Accuracy 95 to 110 and Damage 115 to 130. Critical is written
                    // only at level 3 (7) and level 5 (9).
                    case 53:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 115;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 120;
                                testSpellA1_0.Critical = 7;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 125;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 130;
                                testSpellA1_0.Critical = 9;
                                break;
                        }
                        break;


                    // Id 54 writes Accuracy 90 to 105 and Damage 55 to 70. Critical is 5, 6, none,
                    // 7: id 43's layout with Critical one higher.
                    case 54:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 90;
                                testSpellA1_0.Damage = 55;
                                testSpellA1_0.Critical = 5;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 60;
                                testSpellA1_0.Critical = 6;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 65;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 70;
                                testSpellA1_0.Critical = 7;
                                break;
                        }
                        break;


                    // Id 55 writes Accuracy 105 to 120 and Boosting 20, 25, 30, 35, the same
                    // Boosting steps as id 21 but shifted down by 2 at each level.
                    case 55:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Boosting = 20;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Boosting = 25;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Boosting = 30;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 120;
                                testSpellA1_0.Boosting = 35;
                                break;
                        }
                        break;


                    // Id 56 writes Accuracy 100 to 115 and Damage 115 to 130. Critical is 7, 8,
                    // none at level 4, then 9.
                    case 56:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 115;
                                testSpellA1_0.Critical = 7;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 120;
                                testSpellA1_0.Critical = 8;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 125;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Damage = 130;
                                testSpellA1_0.Critical = 9;
                                break;
                        }
                        break;


                    // Id 57 uses the state layout with Damage 70 to 85, StateDmg 5 at level 2 and
                    // 6 at level 5, Accuracy 90 to 105, StateAcc 72 to 80, and Critical 1 and 3 at
                    // levels 3 and 4.
                    case 57:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 90;
                                testSpellA1_0.Damage = 70;
                                testSpellA1_0.StateDmg = 5;
                                testSpellA1_0.StateAcc = 72;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 75;
                                testSpellA1_0.StateAcc = 74;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 80;
                                testSpellA1_0.StateAcc = 76;
                                testSpellA1_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 85;
                                testSpellA1_0.StateDmg = 6;
                                testSpellA1_0.StateAcc = 80;
                                break;
                        }
                        break;


                    // Id 58 writes Accuracy 95 to 110, Damage 50 to 65 and Debuff 17 to 25 with
                    // the same steps as id 9. Critical is 1 at level 2 and 2 at level 4.
                    case 58:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 50;
                                testSpellA1_0.Debuff = 17;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 55;
                                testSpellA1_0.Debuff = 20;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 60;
                                testSpellA1_0.Debuff = 22;
                                testSpellA1_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 65;
                                testSpellA1_0.Debuff = 25;
                                break;
                        }
                        break;


                    // Id 59 moves Accuracy and Damage together, from 95 and 95 at level 2 to 110
                    // and 110 at level 5. Critical is 3, 4, none, 5.
                    case 59:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 95;
                                testSpellA1_0.Critical = 3;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 100;
                                testSpellA1_0.Critical = 4;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 105;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 110;
                                testSpellA1_0.Critical = 5;
                                break;
                        }
                        break;


                    // Id 60 writes Accuracy 95 to 110 and Healing 11, 12, 13, 14, the highest
                    // Healing rows here. Its Accuracy is 10 lower at each level than that of the
                    // other healing-only ids 8, 23 and 69.
                    case 60:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Healing = 11;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Healing = 12;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Healing = 13;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Healing = 14;
                                break;
                        }
                        break;


                    // Id 61 writes Accuracy 105 to 120 and Damage 50 to 65. Healing is 4, skipped
                    // at level 3, then 5 and 6. Critical is 2 at level 3 and 3 at level 5. Against
                    // id 34, Damage is 10 higher and Healing 1 higher at each level that sets it.
                    case 61:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 50;
                                testSpellA1_0.Healing = 4;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 55;
                                testSpellA1_0.Critical = 2;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Damage = 60;
                                testSpellA1_0.Healing = 5;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 120;
                                testSpellA1_0.Damage = 65;
                                testSpellA1_0.Healing = 6;
                                testSpellA1_0.Critical = 3;
                                break;
                        }
                        break;


                    // Id 62 writes Accuracy 95 to 110 and Damage 125 to 140. Critical is 9 at
                    // level 3, 10 at level 4 and 12 at level 5, so the last step is 2. Level 2
                    // writes no Critical.
                    case 62:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 125;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 130;
                                testSpellA1_0.Critical = 9;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 135;
                                testSpellA1_0.Critical = 10;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 140;
                                testSpellA1_0.Critical = 12;
                                break;
                        }
                        break;


                    // Id 63 uses the state layout with StateDmg 8 at level 2 and 9 at level 5.
                    // Accuracy is 90 to 105, Damage 65 to 80, StateAcc 72 to 80, and Critical 1
                    // and 3 at levels 3 and 4.
                    case 63:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 90;
                                testSpellA1_0.Damage = 65;
                                testSpellA1_0.StateDmg = 8;
                                testSpellA1_0.StateAcc = 72;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 70;
                                testSpellA1_0.StateAcc = 74;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 75;
                                testSpellA1_0.StateAcc = 76;
                                testSpellA1_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 80;
                                testSpellA1_0.StateDmg = 9;
                                testSpellA1_0.StateAcc = 80;
                                break;
                        }
                        break;


                    // Id 64 writes Accuracy 95 to 110 and Damage 80 to 95. Critical is 1, none at
                    // level 3, then 2 and 3.
                    case 64:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 80;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 85;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 90;
                                testSpellA1_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 95;
                                testSpellA1_0.Critical = 3;
                                break;
                        }
                        break;


                    // Id 65 writes Accuracy 100 to 115 and Damage 105 to 120. Critical is 3 at
                    // level 3 and 5 at level 5. Levels 2 and 4 do not write it.
                    case 65:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 110;
                                testSpellA1_0.Critical = 3;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 115;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Damage = 120;
                                testSpellA1_0.Critical = 5;
                                break;
                        }
                        break;


                    // Id 66 writes Accuracy 95 to 110 and Damage 75 to 90. Critical is 5, 6, none
                    // at level 4, then 7.
                    case 66:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 75;
                                testSpellA1_0.Critical = 5;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 80;
                                testSpellA1_0.Critical = 6;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 85;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 90;
                                testSpellA1_0.Critical = 7;
                                break;
                        }
                        break;


                    // Id 67 shares id 3's rows: Boosting 15 to 30 in steps of 5 and Accuracy 105
                    // to 120.
                    case 67:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Boosting = 15;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Boosting = 20;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Boosting = 25;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 120;
                                testSpellA1_0.Boosting = 30;
                                break;
                        }
                        break;


                    // Id 68 writes Accuracy 100 to 115 and Damage 75 to 90. Critical is 1, 2, none
                    // at level 4, then 3.
                    case 68:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 75;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 80;
                                testSpellA1_0.Critical = 2;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 85;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Damage = 90;
                                testSpellA1_0.Critical = 3;
                                break;
                        }
                        break;


                    // Id 69 writes Accuracy 105 to 120 and Healing 5, 6, 7, 8, one lower than id 8
                    // at every level.
                    case 69:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Healing = 5;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Healing = 6;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Healing = 7;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 120;
                                testSpellA1_0.Healing = 8;
                                break;
                        }
                        break;


                    // Id 70 has the lowest StateAcc rows in the switch: 32, 35, 37, 40, against
                    // the 62 to 80 of the other state ids. Accuracy is 90 to 105, Damage 15 to 30,
                    // and Critical 1 at level 2 and 2 at level 5.
                    case 70:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 90;
                                testSpellA1_0.Damage = 15;
                                testSpellA1_0.StateAcc = 32;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 20;
                                testSpellA1_0.StateAcc = 35;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 25;
                                testSpellA1_0.StateAcc = 37;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 30;
                                testSpellA1_0.StateAcc = 40;
                                testSpellA1_0.Critical = 2;
                                break;
                        }
                        break;


                    // Id 71 writes Accuracy 100 to 115 and Damage 105 to 120. Critical is 8, 9,
                    // none at level 4, then 12 at level 5.
                    case 71:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 105;
                                testSpellA1_0.Critical = 8;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 110;
                                testSpellA1_0.Critical = 9;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 115;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Damage = 120;
                                testSpellA1_0.Critical = 12;
                                break;
                        }
                        break;


                    // Id 72 writes Accuracy 95 to 110 and Damage 85 to 100, and Critical at every
                    // level (4, 5, 6, 7). No value carries over between its rows.
                    case 72:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 85;
                                testSpellA1_0.Critical = 4;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 90;
                                testSpellA1_0.Critical = 5;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 95;
                                testSpellA1_0.Critical = 6;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 100;
                                testSpellA1_0.Critical = 7;
                                break;
                        }
                        break;


                    // Id 73 has the largest Damage rows here: 205, 210, 215, 220. Accuracy is 95
                    // to 110. Critical is 1 and 2 at levels 2 and 3, none at level 4, and 4 at
                    // level 5.
                    case 73:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 205;
                                testSpellA1_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 210;
                                testSpellA1_0.Critical = 2;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 215;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 220;
                                testSpellA1_0.Critical = 4;
                                break;
                        }
                        break;


                    // Id 74 writes Accuracy 90 to 105 and Damage 85 to 100. Critical is 4, 5, 7 at
                    // levels 3 to 5, and level 2 leaves it alone.
                    case 74:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 90;
                                testSpellA1_0.Damage = 85;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 90;
                                testSpellA1_0.Critical = 4;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 95;
                                testSpellA1_0.Critical = 5;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 100;
                                testSpellA1_0.Critical = 7;
                                break;
                        }
                        break;


                    // Id 75 writes Damage and Boosting together. Accuracy is 100 to 115, Damage
                    // 110 to 125 and Boosting 20, 25, 30, 35. Critical is 6 at level 2, skipped at
                    // level 3, then 7 and 8.
                    case 75:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 110;
                                testSpellA1_0.Boosting = 20;
                                testSpellA1_0.Critical = 6;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 115;
                                testSpellA1_0.Boosting = 25;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 120;
                                testSpellA1_0.Boosting = 30;
                                testSpellA1_0.Critical = 7;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 115;
                                testSpellA1_0.Damage = 125;
                                testSpellA1_0.Boosting = 35;
                                testSpellA1_0.Critical = 8;
                                break;
                        }
                        break;


                    // Id 76, the last case, writes Accuracy 95 to 110, Damage 90 to 105 and
                    // Critical 5 to 8 at every level. An id above 76 reaches the end of the switch
                    // with no change.
                    case 76:
                        switch (ally.LevelSpell1)
                        {
                            case 2:
                                testSpellA1_0.Accuracy = 95;
                                testSpellA1_0.Damage = 90;
                                testSpellA1_0.Critical = 5;
                                break;

                            case 3:
                                testSpellA1_0.Accuracy = 100;
                                testSpellA1_0.Damage = 95;
                                testSpellA1_0.Critical = 6;
                                break;

                            case 4:
                                testSpellA1_0.Accuracy = 105;
                                testSpellA1_0.Damage = 100;
                                testSpellA1_0.Critical = 7;
                                break;

                            case 5:
                                testSpellA1_0.Accuracy = 110;
                                testSpellA1_0.Damage = 105;
                                testSpellA1_0.Critical = 8;
                                break;
                        }
                        break;


                }

            }

            // Slot 2 runs regardless of what slot 1 did. If IdSpell2 equals IdSpell1, the lookup
            // below reaches the same roster entry and its writes land after slot 1's. Slot 2's row
            // then decides every field it names, while a field only slot 1's row set keeps slot
            // 1's value.
            if (ally.LevelSpell2 > 1)
            {
                // Same lookup as slot 1, keyed on IdSpell2. A match in spellRoster must exist,
                // because the rows below assign through this reference.
                var testSpellA2_0 = InitManager.spellRoster.Where(p => p.Id == ally.IdSpell2).FirstOrDefault();
                // Every case in this switch holds the same numbers as the slot 1 case with the
                // same id. So the same id and level give the same stats whichever slot they sit
                // in, and a change meant for all slots has to be made in each of the three tables.
                switch (ally.IdSpell2)
                {
                    // Id 1 in slot 2 has the same rows as in slot 1. With LevelSpell2 = 3 the
                    // entry becomes Accuracy 105, Damage 110, Critical 1.
                    case 1:
                        // As in slot 1, a LevelSpell2 above 5 passes the gate but matches no row
                        // here, so the spell is left unchanged.
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 110;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 115;
                                testSpellA2_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Damage = 120;
                                testSpellA2_0.Critical = 3;
                                break;
                        }
                        break;

                    // Id 2: with LevelSpell2 = 3 the entry gets Accuracy 100, Damage 50 and
                    // StateAcc 64. Critical is not written, so it stays 1 if the entry was last
                    // computed at level 2.
                    case 2:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 45;
                                testSpellA2_0.StateAcc = 62;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 50;
                                testSpellA2_0.StateAcc = 64;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 55;
                                testSpellA2_0.StateAcc = 66;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 60;
                                testSpellA2_0.StateAcc = 70;
                                testSpellA2_0.Critical = 2;
                                break;
                        }
                        break;


                    // Id 3: at level 3 the entry holds Accuracy 110 and Boosting 20. Only these
                    // two fields are ever written for this id.
                    case 3:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Boosting = 15;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Boosting = 20;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Boosting = 25;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 120;
                                testSpellA2_0.Boosting = 30;
                                break;
                        }
                        break;


                    // Id 4: level 3 writes Accuracy 100 and Damage 60 with no Critical. Critical
                    // is first written at level 4, with 3.
                    case 4:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 55;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 60;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 65;
                                testSpellA2_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 70;
                                testSpellA2_0.Critical = 5;
                                break;
                        }
                        break;


                    // Id 5: level 3 gives Accuracy 90, Damage 70, StateAcc 74 and Critical 1.
                    // StateDmg is not written here and keeps its earlier value, 3 after a level 2
                    // run.
                    case 5:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 85;
                                testSpellA2_0.Damage = 65;
                                testSpellA2_0.StateDmg = 3;
                                testSpellA2_0.StateAcc = 72;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 90;
                                testSpellA2_0.Damage = 70;
                                testSpellA2_0.StateAcc = 74;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 75;
                                testSpellA2_0.StateAcc = 76;
                                testSpellA2_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 80;
                                testSpellA2_0.StateDmg = 4;
                                testSpellA2_0.StateAcc = 80;
                                break;
                        }
                        break;


                    // Id 6: level 3 gives Accuracy 95, Damage 20, StateAcc 74 and StateDmg 5.
                    // Critical stays as before, 1 after a level 2 run.
                    case 6:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 90;
                                testSpellA2_0.Damage = 15;
                                testSpellA2_0.StateAcc = 72;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 20;
                                testSpellA2_0.StateAcc = 74;
                                testSpellA2_0.StateDmg = 5;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 25;
                                testSpellA2_0.StateAcc = 76;
                                testSpellA2_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 30;
                                testSpellA2_0.StateAcc = 80;
                                testSpellA2_0.StateDmg = 6;
                                break;
                        }
                        break;


                    // Id 7: level 2 gives Accuracy 85, Damage 65, StateDmg 3 and StateAcc 72,
                    // leaving Critical untouched until level 3 writes 1.
                    case 7:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 85;
                                testSpellA2_0.Damage = 65;
                                testSpellA2_0.StateDmg = 3;
                                testSpellA2_0.StateAcc = 72;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 90;
                                testSpellA2_0.Damage = 70;
                                testSpellA2_0.StateAcc = 74;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 75;
                                testSpellA2_0.StateAcc = 76;
                                testSpellA2_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 80;
                                testSpellA2_0.StateDmg = 4;
                                testSpellA2_0.StateAcc = 80;
                                break;
                        }
                        break;


                    // Id 8: level 3 gives Accuracy 110 and Healing 7. Healing rises by 1 and
                    // Accuracy by 5 per level.
                    case 8:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Healing = 6;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Healing = 7;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Healing = 8;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 120;
                                testSpellA2_0.Healing = 9;
                                break;
                        }
                        break;

                    // Id 9: level 4 gives Accuracy 115 and Debuff 22, two below the 25 written at
                    // level 5.
                    case 9:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Debuff = 17;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Debuff = 20;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Debuff = 22;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 120;
                                testSpellA2_0.Debuff = 25;
                                break;
                        }
                        break;


                    // Id 10: level 3 gives Accuracy 90, Damage 80, StateAcc 74 and Critical 1.
                    // StateDmg stays at the 3 from level 2 if that row ran before.
                    case 10:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 85;
                                testSpellA2_0.Damage = 75;
                                testSpellA2_0.StateDmg = 3;
                                testSpellA2_0.StateAcc = 72;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 90;
                                testSpellA2_0.Damage = 80;
                                testSpellA2_0.StateAcc = 74;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 85;
                                testSpellA2_0.StateAcc = 76;
                                testSpellA2_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 90;
                                testSpellA2_0.StateDmg = 4;
                                testSpellA2_0.StateAcc = 80;
                                break;
                        }
                        break;


                    // Id 11: level 4 gives Accuracy 105 and Damage 75 and writes no Critical. An
                    // entry last computed at level 3 keeps Critical 4.
                    case 11:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 65;
                                testSpellA2_0.Critical = 3;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 70;
                                testSpellA2_0.Critical = 4;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 75;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 80;
                                testSpellA2_0.Critical = 5;
                                break;
                        }
                        break;


                    // Id 12: level 2 gives Accuracy 100 and Damage 105 only. Critical is first
                    // written at level 3, with 5.
                    case 12:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 110;
                                testSpellA2_0.Critical = 5;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 115;
                                testSpellA2_0.Critical = 6;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Damage = 120;
                                testSpellA2_0.Critical = 7;
                                break;
                        }
                        break;


                    // Id 13: level 4 gives Accuracy 105, Damage 115 and Critical 7, one above id
                    // 12's level 4 Critical.
                    case 13:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 110;
                                testSpellA2_0.Critical = 6;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 115;
                                testSpellA2_0.Critical = 7;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 120;
                                testSpellA2_0.Critical = 8;
                                break;
                        }
                        break;


                    // Id 14: level 4 gives Accuracy 100 and Damage 55 and writes no Critical. From
                    // level 3 the entry keeps Critical 3.
                    case 14:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 90;
                                testSpellA2_0.Damage = 45;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 50;
                                testSpellA2_0.Critical = 3;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 55;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 60;
                                testSpellA2_0.Critical = 4;
                                break;
                        }
                        break;


                    // Id 15: level 5 gives Accuracy 120 and Debuff 25, the top of the 17 to 25
                    // Debuff range.
                    case 15:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Debuff = 17;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Debuff = 20;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Debuff = 22;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 120;
                                testSpellA2_0.Debuff = 25;
                                break;
                        }
                        break;


                    // Id 16: level 3 writes only Accuracy 105 and Damage 110. From level 2,
                    // Critical stays 6 until level 4 writes 7.
                    case 16:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 105;
                                testSpellA2_0.Critical = 6;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 110;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 115;
                                testSpellA2_0.Critical = 7;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Damage = 120;
                                testSpellA2_0.Critical = 8;
                                break;
                        }
                        break;


                    // Id 17: level 4 gives Accuracy 100, Damage 25, StateAcc 76 and Critical 2.
                    // StateDmg stays at 5 if level 3 ran before.
                    case 17:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 90;
                                testSpellA2_0.Damage = 15;
                                testSpellA2_0.StateAcc = 72;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 20;
                                testSpellA2_0.StateAcc = 74;
                                testSpellA2_0.StateDmg = 5;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 25;
                                testSpellA2_0.StateAcc = 76;
                                testSpellA2_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 30;
                                testSpellA2_0.StateAcc = 80;
                                testSpellA2_0.StateDmg = 6;
                                break;
                        }
                        break;


                    // Id 18: level 3 gives Accuracy 110 and Boosting 20, the one level where id
                    // 18's and id 3's Boosting agree.
                    case 18:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Boosting = 17;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Boosting = 20;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Boosting = 22;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 120;
                                testSpellA2_0.Boosting = 25;
                                break;
                        }
                        break;


                    // Id 19: level 2 gives Accuracy 95 and Damage 65 with no Critical. Critical
                    // starts at level 3 with 1.
                    case 19:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 65;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 70;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 75;
                                testSpellA2_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 80;
                                testSpellA2_0.Critical = 3;
                                break;
                        }
                        break;


                    // Id 20: level 4 gives Accuracy 110 and Damage 115 without Critical. From
                    // level 3, Critical stays 4.
                    case 20:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 105;
                                testSpellA2_0.Critical = 3;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 110;
                                testSpellA2_0.Critical = 4;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 115;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Damage = 120;
                                testSpellA2_0.Critical = 5;
                                break;
                        }
                        break;

                    // Id 21: level 4 gives Accuracy 115, Boosting 30 and Debuff 27. This is the
                    // first level where the two values differ, by 3.
                    case 21:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Boosting = 22;
                                testSpellA2_0.Debuff = 22;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Boosting = 25;
                                testSpellA2_0.Debuff = 25;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Boosting = 30;
                                testSpellA2_0.Debuff = 27;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 120;
                                testSpellA2_0.Boosting = 35;
                                testSpellA2_0.Debuff = 30;
                                break;
                        }
                        break;


                    // Id 22: level 3 writes Accuracy 105 and Damage 110. Critical is written only
                    // from level 4 on, starting at 1.
                    case 22:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 110;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 115;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Damage = 120;
                                testSpellA2_0.Critical = 2;
                                break;
                        }
                        break;


                    // Id 23: level 5 gives Accuracy 120 and Healing 9, the same as id 8's level 5.
                    case 23:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Healing = 6;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Healing = 7;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Healing = 8;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 120;
                                testSpellA2_0.Healing = 9;
                                break;
                        }
                        break;


                    // Id 24: level 3 writes only Accuracy 110. Healing keeps the 3 written at
                    // level 2, or the roster value if no earlier row ran.
                    case 24:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Healing = 3;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 110;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Healing = 4;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 120;
                                testSpellA2_0.Healing = 5;
                                break;
                        }
                        break;


                    // Id 25: level 4 gives Accuracy 115 and Boosting 22, identical to id 18's
                    // level 4.
                    case 25:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Boosting = 17;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Boosting = 20;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Boosting = 22;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 120;
                                testSpellA2_0.Boosting = 25;
                                break;
                        }
                        break;


                    // Id 26: level 5 gives Accuracy 110, Damage 40 and Debuff 20 with no Critical.
                    // From level 4, Critical stays 2.
                    case 26:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 25;
                                testSpellA2_0.Debuff = 12;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 30;
                                testSpellA2_0.Debuff = 15;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 35;
                                testSpellA2_0.Debuff = 17;
                                testSpellA2_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 40;
                                testSpellA2_0.Debuff = 20;
                                break;
                        }
                        break;


                    // Id 27: level 4 gives Accuracy 100, Damage 75 and StateAcc 66. Critical is
                    // not written, so from level 2 it stays 1.
                    case 27:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 90;
                                testSpellA2_0.Damage = 65;
                                testSpellA2_0.StateAcc = 62;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 70;
                                testSpellA2_0.StateAcc = 64;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 75;
                                testSpellA2_0.StateAcc = 66;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 80;
                                testSpellA2_0.StateAcc = 70;
                                testSpellA2_0.Critical = 2;
                                break;
                        }
                        break;


                    // Id 28: level 2 gives Accuracy 90 and Damage 65. Critical is written only at
                    // levels 3 and 5.
                    case 28:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 90;
                                testSpellA2_0.Damage = 65;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 70;
                                testSpellA2_0.Critical = 3;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 75;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 80;
                                testSpellA2_0.Critical = 4;
                                break;
                        }
                        break;


                    // Id 29: level 5 gives Accuracy 105, Damage 30, Debuff 20 and Critical 3. This
                    // writes all four of its fields, so nothing carries over at this level.
                    case 29:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 90;
                                testSpellA2_0.Damage = 15;
                                testSpellA2_0.Debuff = 12;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 20;
                                testSpellA2_0.Debuff = 15;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 25;
                                testSpellA2_0.Debuff = 17;
                                testSpellA2_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 30;
                                testSpellA2_0.Debuff = 20;
                                testSpellA2_0.Critical = 3;
                                break;
                        }
                        break;


                    // Id 30: level 3 gives Accuracy 95 and Damage 80. Critical first appears at
                    // level 4, with 3.
                    case 30:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 90;
                                testSpellA2_0.Damage = 75;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 80;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 85;
                                testSpellA2_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 90;
                                testSpellA2_0.Critical = 4;
                                break;
                        }
                        break;


                    // Id 31: level 3 gives Accuracy 100 and Damage 110 with no Critical. An entry
                    // that ran at level 2 keeps Critical 5.
                    case 31:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 105;
                                testSpellA2_0.Critical = 5;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 110;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 115;
                                testSpellA2_0.Critical = 6;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 120;
                                testSpellA2_0.Critical = 7;
                                break;
                        }
                        break;


                    // Id 32: level 5 gives Accuracy 110, Damage 90, StateDmg 4 and StateAcc 80.
                    // Critical stays at the 3 from level 4 if that row ran before.
                    case 32:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 75;
                                testSpellA2_0.StateDmg = 3;
                                testSpellA2_0.StateAcc = 72;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 80;
                                testSpellA2_0.StateAcc = 74;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 85;
                                testSpellA2_0.StateAcc = 76;
                                testSpellA2_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 90;
                                testSpellA2_0.StateDmg = 4;
                                testSpellA2_0.StateAcc = 80;
                                break;
                        }
                        break;


                    // Id 33: level 2 gives Accuracy 95 and Damage 105 only. Critical starts at
                    // level 3 with 3.
                    case 33:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 110;
                                testSpellA2_0.Critical = 3;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 115;
                                testSpellA2_0.Critical = 4;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 120;
                                testSpellA2_0.Critical = 5;
                                break;
                        }
                        break;


                    // Id 34: level 3 gives Accuracy 110, Damage 45 and Critical 2. Healing is not
                    // written, so it stays 3 after a level 2 run.
                    case 34:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 40;
                                testSpellA2_0.Healing = 3;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 45;
                                testSpellA2_0.Critical = 2;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Damage = 50;
                                testSpellA2_0.Healing = 4;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 120;
                                testSpellA2_0.Damage = 55;
                                testSpellA2_0.Critical = 3;
                                testSpellA2_0.Healing = 5;
                                break;
                        }
                        break;


                    // Id 35: level 3 gives Accuracy 100, Damage 70, StateAcc 74 and StateDmg 3.
                    // Critical stays 1 if level 2 ran before.
                    case 35:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 65;
                                testSpellA2_0.StateAcc = 72;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 70;
                                testSpellA2_0.StateAcc = 74;
                                testSpellA2_0.StateDmg = 3;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 75;
                                testSpellA2_0.StateAcc = 76;
                                testSpellA2_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 80;
                                testSpellA2_0.StateAcc = 80;
                                testSpellA2_0.StateDmg = 4;
                                break;
                        }
                        break;


                    // Id 36: level 2 gives Accuracy 105 and Debuff 17, the bottom of this Debuff
                    // range.
                    case 36:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Debuff = 17;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Debuff = 20;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Debuff = 22;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 120;
                                testSpellA2_0.Debuff = 25;
                                break;
                        }
                        break;


                    // Id 37: level 4 gives Accuracy 110, Damage 85, StateAcc 76 and Critical 3.
                    // StateDmg stays at the 3 from level 2.
                    case 37:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 75;
                                testSpellA2_0.StateDmg = 3;
                                testSpellA2_0.StateAcc = 72;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 80;
                                testSpellA2_0.StateAcc = 74;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 85;
                                testSpellA2_0.StateAcc = 76;
                                testSpellA2_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Damage = 90;
                                testSpellA2_0.StateDmg = 4;
                                testSpellA2_0.StateAcc = 80;
                                break;
                        }
                        break;


                    // Id 38: level 3 gives Accuracy 100, Damage 50 and StateAcc 64, with Critical
                    // unchanged from any earlier row.
                    case 38:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 45;
                                testSpellA2_0.StateAcc = 62;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 50;
                                testSpellA2_0.StateAcc = 64;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 55;
                                testSpellA2_0.StateAcc = 66;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 60;
                                testSpellA2_0.StateAcc = 70;
                                testSpellA2_0.Critical = 2;
                                break;
                        }
                        break;


                    // Id 39: level 5 gives Accuracy 120 and Boosting 20, the same Boosting that id
                    // 3 reaches at level 3.
                    case 39:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Boosting = 12;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Boosting = 14;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Boosting = 17;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 120;
                                testSpellA2_0.Boosting = 20;
                                break;
                        }
                        break;


                    // Id 40: level 5 gives Accuracy 115, Damage 120 and Critical 3, the same as id
                    // 1's level 5 row.
                    case 40:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 110;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 115;
                                testSpellA2_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Damage = 120;
                                testSpellA2_0.Critical = 3;
                                break;
                        }
                        break;


                    // Id 41: level 3 gives Accuracy 100 and Damage 70 with no Critical. An entry
                    // coming from level 2 keeps Critical 1.
                    case 41:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 65;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 70;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 75;
                                testSpellA2_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 80;
                                testSpellA2_0.Critical = 4;
                                break;
                        }
                        break;


                    // Id 42: level 4 gives Accuracy 105 and Damage 120 with no Critical. From
                    // level 3, Critical stays 6.
                    case 42:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 110;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 115;
                                testSpellA2_0.Critical = 6;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 120;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 125;
                                testSpellA2_0.Critical = 8;
                                break;
                        }
                        break;


                    // Id 43: level 4 gives Accuracy 100 and Damage 65 without Critical. From level
                    // 3, Critical stays 5.
                    case 43:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 90;
                                testSpellA2_0.Damage = 55;
                                testSpellA2_0.Critical = 4;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 60;
                                testSpellA2_0.Critical = 5;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 65;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 70;
                                testSpellA2_0.Critical = 7;
                                break;
                        }
                        break;


                    // Id 44: level 2 gives Accuracy 85 and Damage 60. Critical is first written at
                    // level 3, with 3.
                    case 44:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 85;
                                testSpellA2_0.Damage = 60;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 90;
                                testSpellA2_0.Damage = 65;
                                testSpellA2_0.Critical = 3;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 70;
                                testSpellA2_0.Critical = 4;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 75;
                                testSpellA2_0.Critical = 5;
                                break;
                        }
                        break;


                    // Id 45: level 5 gives Accuracy 115, Damage 120 and Critical 8.
                    case 45:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 110;
                                testSpellA2_0.Critical = 6;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 115;
                                testSpellA2_0.Critical = 7;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Damage = 120;
                                testSpellA2_0.Critical = 8;
                                break;
                        }
                        break;


                    // Id 46: level 2 gives Accuracy 85, Damage 65, StateDmg 4 and StateAcc 72.
                    // Critical waits for level 3.
                    case 46:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 85;
                                testSpellA2_0.Damage = 65;
                                testSpellA2_0.StateDmg = 4;
                                testSpellA2_0.StateAcc = 72;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 90;
                                testSpellA2_0.Damage = 70;
                                testSpellA2_0.StateAcc = 74;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 75;
                                testSpellA2_0.StateAcc = 76;
                                testSpellA2_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 80;
                                testSpellA2_0.StateDmg = 5;
                                testSpellA2_0.StateAcc = 80;
                                break;
                        }
                        break;


                    // Id 47: level 4 gives Accuracy 105, Damage 60 and StateAcc 66. Critical stays
                    // at the 1 from level 2.
                    case 47:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 50;
                                testSpellA2_0.StateAcc = 62;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 55;
                                testSpellA2_0.StateAcc = 64;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 60;
                                testSpellA2_0.StateAcc = 66;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 65;
                                testSpellA2_0.StateAcc = 70;
                                testSpellA2_0.Critical = 2;
                                break;
                        }
                        break;


                    // Id 48: level 4 gives Accuracy 105 and Damage 95 with no Critical. From level
                    // 3 it stays 4.
                    case 48:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 85;
                                testSpellA2_0.Critical = 3;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 90;
                                testSpellA2_0.Critical = 4;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 95;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 100;
                                testSpellA2_0.Critical = 5;
                                break;
                        }
                        break;


                    // Id 49: level 3 gives Accuracy 110 and Debuff 20, matching ids 9, 15 and 36
                    // at this level.
                    case 49:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Debuff = 17;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Debuff = 20;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Debuff = 22;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 120;
                                testSpellA2_0.Debuff = 25;
                                break;
                        }
                        break;


                    // Id 50: level 5 gives Accuracy 115, Damage 120 and Critical 4, two above the
                    // 2 written at level 4.
                    case 50:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 110;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 115;
                                testSpellA2_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Damage = 120;
                                testSpellA2_0.Critical = 4;
                                break;
                        }
                        break;


                    // Id 51: level 3 gives Accuracy 95 and Damage 70 without Critical. From level
                    // 2 it stays 1.
                    case 51:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 90;
                                testSpellA2_0.Damage = 65;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 70;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 75;
                                testSpellA2_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 80;
                                testSpellA2_0.Critical = 3;
                                break;
                        }
                        break;


                    // Id 52: level 4 gives Accuracy 115 and Boosting 25.
                    case 52:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Boosting = 15;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Boosting = 20;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Boosting = 25;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 120;
                                testSpellA2_0.Boosting = 30;
                                break;
                        }
                        break;


                    // Id 53: level 4 gives Accuracy 105 and Damage 125 with no Critical. From
                    // level 3, Critical stays 7.
                    case 53:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 115;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 120;
                                testSpellA2_0.Critical = 7;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 125;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 130;
                                testSpellA2_0.Critical = 9;
                                break;
                        }
                        break;


                    // Id 54: level 4 gives Accuracy 100 and Damage 65 without Critical. From level
                    // 3, Critical stays 6.
                    case 54:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 90;
                                testSpellA2_0.Damage = 55;
                                testSpellA2_0.Critical = 5;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 60;
                                testSpellA2_0.Critical = 6;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 65;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 70;
                                testSpellA2_0.Critical = 7;
                                break;
                        }
                        break;


                    // Id 55: level 2 gives Accuracy 105 and Boosting 20. Boosting then rises by 5
                    // per level to 35.
                    case 55:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Boosting = 20;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Boosting = 25;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Boosting = 30;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 120;
                                testSpellA2_0.Boosting = 35;
                                break;
                        }
                        break;


                    // Id 56: level 4 gives Accuracy 110 and Damage 125 with no Critical. From
                    // level 3, Critical stays 8.
                    case 56:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 115;
                                testSpellA2_0.Critical = 7;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 120;
                                testSpellA2_0.Critical = 8;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 125;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Damage = 130;
                                testSpellA2_0.Critical = 9;
                                break;
                        }
                        break;


                    // Id 57: level 5 gives Accuracy 105, Damage 85, StateDmg 6 and StateAcc 80.
                    // Critical stays at the 3 from level 4.
                    case 57:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 90;
                                testSpellA2_0.Damage = 70;
                                testSpellA2_0.StateDmg = 5;
                                testSpellA2_0.StateAcc = 72;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 75;
                                testSpellA2_0.StateAcc = 74;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 80;
                                testSpellA2_0.StateAcc = 76;
                                testSpellA2_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 85;
                                testSpellA2_0.StateDmg = 6;
                                testSpellA2_0.StateAcc = 80;
                                break;
                        }
                        break;


                    // Id 58: level 5 gives Accuracy 110, Damage 65 and Debuff 25 without Critical.
                    // From level 4, Critical stays 2.
                    case 58:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 50;
                                testSpellA2_0.Debuff = 17;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 55;
                                testSpellA2_0.Debuff = 20;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 60;
                                testSpellA2_0.Debuff = 22;
                                testSpellA2_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 65;
                                testSpellA2_0.Debuff = 25;
                                break;
                        }
                        break;


                    // Id 59: level 4 gives Accuracy 105 and Damage 105 without Critical. From
                    // level 3, Critical stays 4.
                    case 59:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 95;
                                testSpellA2_0.Critical = 3;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 100;
                                testSpellA2_0.Critical = 4;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 105;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 110;
                                testSpellA2_0.Critical = 5;
                                break;
                        }
                        break;


                    // Id 60: level 3 gives Accuracy 100 and Healing 12.
                    case 60:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Healing = 11;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Healing = 12;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Healing = 13;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Healing = 14;
                                break;
                        }
                        break;


                    // Id 61: level 3 gives Accuracy 110, Damage 55 and Critical 2. Healing stays 4
                    // from level 2.
                    case 61:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 50;
                                testSpellA2_0.Healing = 4;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 55;
                                testSpellA2_0.Critical = 2;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Damage = 60;
                                testSpellA2_0.Healing = 5;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 120;
                                testSpellA2_0.Damage = 65;
                                testSpellA2_0.Healing = 6;
                                testSpellA2_0.Critical = 3;
                                break;
                        }
                        break;


                    // Id 62: level 2 gives Accuracy 95 and Damage 125. Critical starts at level 3
                    // with 9.
                    case 62:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 125;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 130;
                                testSpellA2_0.Critical = 9;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 135;
                                testSpellA2_0.Critical = 10;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 140;
                                testSpellA2_0.Critical = 12;
                                break;
                        }
                        break;


                    // Id 63: level 2 gives Accuracy 90, Damage 65, StateDmg 8 and StateAcc 72, the
                    // highest StateDmg at level 2 in this table.
                    case 63:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 90;
                                testSpellA2_0.Damage = 65;
                                testSpellA2_0.StateDmg = 8;
                                testSpellA2_0.StateAcc = 72;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 70;
                                testSpellA2_0.StateAcc = 74;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 75;
                                testSpellA2_0.StateAcc = 76;
                                testSpellA2_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 80;
                                testSpellA2_0.StateDmg = 9;
                                testSpellA2_0.StateAcc = 80;
                                break;
                        }
                        break;


                    // Id 64: level 3 gives Accuracy 100 and Damage 85 with no Critical. From level
                    // 2 it stays 1.
                    case 64:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 80;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 85;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 90;
                                testSpellA2_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 95;
                                testSpellA2_0.Critical = 3;
                                break;
                        }
                        break;


                    // Id 65: level 4 gives Accuracy 110 and Damage 115 without Critical. From
                    // level 3, Critical stays 3.
                    case 65:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 110;
                                testSpellA2_0.Critical = 3;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 115;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Damage = 120;
                                testSpellA2_0.Critical = 5;
                                break;
                        }
                        break;


                    // Id 66: level 4 gives Accuracy 105 and Damage 85 without Critical. From level
                    // 3, Critical stays 6.
                    case 66:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 75;
                                testSpellA2_0.Critical = 5;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 80;
                                testSpellA2_0.Critical = 6;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 85;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 90;
                                testSpellA2_0.Critical = 7;
                                break;
                        }
                        break;


                    // Id 67: level 5 gives Accuracy 120 and Boosting 30.
                    case 67:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Boosting = 15;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Boosting = 20;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Boosting = 25;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 120;
                                testSpellA2_0.Boosting = 30;
                                break;
                        }
                        break;


                    // Id 68: level 4 gives Accuracy 110 and Damage 85 without Critical. From level
                    // 3, Critical stays 2.
                    case 68:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 75;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 80;
                                testSpellA2_0.Critical = 2;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 85;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Damage = 90;
                                testSpellA2_0.Critical = 3;
                                break;
                        }
                        break;


                    // Id 69: level 2 gives Accuracy 105 and Healing 5.
                    case 69:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Healing = 5;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Healing = 6;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Healing = 7;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 120;
                                testSpellA2_0.Healing = 8;
                                break;
                        }
                        break;


                    // Id 70: level 3 gives Accuracy 95, Damage 20 and StateAcc 35. Critical stays
                    // 1 from level 2.
                    case 70:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 90;
                                testSpellA2_0.Damage = 15;
                                testSpellA2_0.StateAcc = 32;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 20;
                                testSpellA2_0.StateAcc = 35;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 25;
                                testSpellA2_0.StateAcc = 37;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 30;
                                testSpellA2_0.StateAcc = 40;
                                testSpellA2_0.Critical = 2;
                                break;
                        }
                        break;


                    // Id 71: level 4 gives Accuracy 110 and Damage 115 without Critical. From
                    // level 3, Critical stays 9 until level 5 writes 12.
                    case 71:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 105;
                                testSpellA2_0.Critical = 8;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 110;
                                testSpellA2_0.Critical = 9;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 115;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Damage = 120;
                                testSpellA2_0.Critical = 12;
                                break;
                        }
                        break;


                    // Id 72: level 2 gives Accuracy 95, Damage 85 and Critical 4. Every row of
                    // this id writes all three fields.
                    case 72:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 85;
                                testSpellA2_0.Critical = 4;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 90;
                                testSpellA2_0.Critical = 5;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 95;
                                testSpellA2_0.Critical = 6;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 100;
                                testSpellA2_0.Critical = 7;
                                break;
                        }
                        break;


                    // Id 73: level 4 gives Accuracy 105 and Damage 215 with no Critical. From
                    // level 3, Critical stays 2.
                    case 73:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 205;
                                testSpellA2_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 210;
                                testSpellA2_0.Critical = 2;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 215;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 220;
                                testSpellA2_0.Critical = 4;
                                break;
                        }
                        break;


                    // Id 74: level 2 gives Accuracy 90 and Damage 85. Critical is written only
                    // from level 3, with 4.
                    case 74:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 90;
                                testSpellA2_0.Damage = 85;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 90;
                                testSpellA2_0.Critical = 4;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 95;
                                testSpellA2_0.Critical = 5;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 100;
                                testSpellA2_0.Critical = 7;
                                break;
                        }
                        break;


                    // Id 75: level 3 gives Accuracy 105, Damage 115 and Boosting 25 without
                    // Critical. From level 2, Critical stays 6.
                    case 75:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 110;
                                testSpellA2_0.Boosting = 20;
                                testSpellA2_0.Critical = 6;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 115;
                                testSpellA2_0.Boosting = 25;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 120;
                                testSpellA2_0.Boosting = 30;
                                testSpellA2_0.Critical = 7;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 115;
                                testSpellA2_0.Damage = 125;
                                testSpellA2_0.Boosting = 35;
                                testSpellA2_0.Critical = 8;
                                break;
                        }
                        break;


                    // Id 76: level 3 gives Accuracy 100, Damage 95 and Critical 6. All three
                    // fields are written at every level.
                    case 76:
                        switch (ally.LevelSpell2)
                        {
                            case 2:
                                testSpellA2_0.Accuracy = 95;
                                testSpellA2_0.Damage = 90;
                                testSpellA2_0.Critical = 5;
                                break;

                            case 3:
                                testSpellA2_0.Accuracy = 100;
                                testSpellA2_0.Damage = 95;
                                testSpellA2_0.Critical = 6;
                                break;

                            case 4:
                                testSpellA2_0.Accuracy = 105;
                                testSpellA2_0.Damage = 100;
                                testSpellA2_0.Critical = 7;
                                break;

                            case 5:
                                testSpellA2_0.Accuracy = 110;
                                testSpellA2_0.Damage = 105;
                                testSpellA2_0.Critical = 8;
                                break;
                        }
                        break;


                }

            }

            // Slot 3 runs last. If IdSpell3 matches either earlier slot's id, its row is the final
            // write for every field it names on that shared entry. A field only an earlier slot
            // wrote keeps that slot's value.
            if (ally.LevelSpell3 > 1)
            {
                // Looks up IdSpell3 the same way. The entry must exist in spellRoster, because the
                // branches below assign through the result.
                var testSpellA3_0 = InitManager.spellRoster.Where(p => p.Id == ally.IdSpell3).FirstOrDefault();
                // Holds the same numbers per id and level as the two switches above. The notes
                // below trace moves between levels, since fields a row omits keep what a previous
                // run left.
                switch (ally.IdSpell3)
                {
                    // Id 1: moving from level 5 down to level 2 sets Accuracy 100 and Damage 105,
                    // while Critical keeps the 3 from level 5 because the level 2 row does not
                    // write it.
                    case 1:
                        // A LevelSpell3 above 5 passes the gate but matches nothing in this
                        // switch, so the spell is left as it was.
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 110;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 115;
                                testSpellA3_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Damage = 120;
                                testSpellA3_0.Critical = 3;
                                break;
                        }
                        break;

                    // Id 2: moving from level 5 to level 3 sets Accuracy 100, Damage 50 and
                    // StateAcc 64, and Critical keeps the 2 from level 5.
                    case 2:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 45;
                                testSpellA3_0.StateAcc = 62;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 50;
                                testSpellA3_0.StateAcc = 64;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 55;
                                testSpellA3_0.StateAcc = 66;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 60;
                                testSpellA3_0.StateAcc = 70;
                                testSpellA3_0.Critical = 2;
                                break;
                        }
                        break;


                    // Id 3: level 5 gives Accuracy 120 and Boosting 30. No other field changes at
                    // any level.
                    case 3:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Boosting = 15;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Boosting = 20;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Boosting = 25;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 120;
                                testSpellA3_0.Boosting = 30;
                                break;
                        }
                        break;


                    // Id 4: moving from level 4 to level 3 sets Accuracy 100 and Damage 60, and
                    // Critical keeps the 3 from level 4.
                    case 4:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 55;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 60;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 65;
                                testSpellA3_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 70;
                                testSpellA3_0.Critical = 5;
                                break;
                        }
                        break;


                    // Id 5: going from level 2 straight to level 5 sets Accuracy 100, Damage 80,
                    // StateDmg 4 and StateAcc 80. Neither row writes Critical, so it keeps
                    // whatever value the entry had before both.
                    case 5:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 85;
                                testSpellA3_0.Damage = 65;
                                testSpellA3_0.StateDmg = 3;
                                testSpellA3_0.StateAcc = 72;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 90;
                                testSpellA3_0.Damage = 70;
                                testSpellA3_0.StateAcc = 74;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 75;
                                testSpellA3_0.StateAcc = 76;
                                testSpellA3_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 80;
                                testSpellA3_0.StateDmg = 4;
                                testSpellA3_0.StateAcc = 80;
                                break;
                        }
                        break;


                    // Id 6: moving from level 4 to 5 sets Accuracy 105, Damage 30, StateAcc 80 and
                    // StateDmg 6, and Critical keeps the 2 from level 4.
                    case 6:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 90;
                                testSpellA3_0.Damage = 15;
                                testSpellA3_0.StateAcc = 72;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 20;
                                testSpellA3_0.StateAcc = 74;
                                testSpellA3_0.StateDmg = 5;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 25;
                                testSpellA3_0.StateAcc = 76;
                                testSpellA3_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 30;
                                testSpellA3_0.StateAcc = 80;
                                testSpellA3_0.StateDmg = 6;
                                break;
                        }
                        break;


                    // Id 7: moving from level 3 to 4 sets Accuracy 95, Damage 75, StateAcc 76 and
                    // Critical 3, and StateDmg keeps its earlier value.
                    case 7:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 85;
                                testSpellA3_0.Damage = 65;
                                testSpellA3_0.StateDmg = 3;
                                testSpellA3_0.StateAcc = 72;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 90;
                                testSpellA3_0.Damage = 70;
                                testSpellA3_0.StateAcc = 74;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 75;
                                testSpellA3_0.StateAcc = 76;
                                testSpellA3_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 80;
                                testSpellA3_0.StateDmg = 4;
                                testSpellA3_0.StateAcc = 80;
                                break;
                        }
                        break;


                    // Id 8: level 2 gives Accuracy 105 and Healing 6, the bottom of this healing
                    // range.
                    case 8:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Healing = 6;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Healing = 7;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Healing = 8;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 120;
                                testSpellA3_0.Healing = 9;
                                break;
                        }
                        break;

                    // Id 9: level 5 gives Accuracy 120 and Debuff 25.
                    case 9:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Debuff = 17;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Debuff = 20;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Debuff = 22;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 120;
                                testSpellA3_0.Debuff = 25;
                                break;
                        }
                        break;


                    // Id 10: moving from level 5 to 4 sets Accuracy 95, Damage 85, StateAcc 76 and
                    // Critical 3, and StateDmg keeps the 4 from level 5.
                    case 10:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 85;
                                testSpellA3_0.Damage = 75;
                                testSpellA3_0.StateDmg = 3;
                                testSpellA3_0.StateAcc = 72;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 90;
                                testSpellA3_0.Damage = 80;
                                testSpellA3_0.StateAcc = 74;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 85;
                                testSpellA3_0.StateAcc = 76;
                                testSpellA3_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 90;
                                testSpellA3_0.StateDmg = 4;
                                testSpellA3_0.StateAcc = 80;
                                break;
                        }
                        break;


                    // Id 11: moving from level 3 to 4 sets Accuracy 105 and Damage 75, and
                    // Critical keeps the 4 from level 3.
                    case 11:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 65;
                                testSpellA3_0.Critical = 3;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 70;
                                testSpellA3_0.Critical = 4;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 75;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 80;
                                testSpellA3_0.Critical = 5;
                                break;
                        }
                        break;


                    // Id 12: level 5 gives Accuracy 115, Damage 120 and Critical 7.
                    case 12:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 110;
                                testSpellA3_0.Critical = 5;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 115;
                                testSpellA3_0.Critical = 6;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Damage = 120;
                                testSpellA3_0.Critical = 7;
                                break;
                        }
                        break;


                    // Id 13: level 2 gives Accuracy 95 and Damage 105 and leaves Critical as it
                    // was. Critical is first written at level 3, with 6.
                    case 13:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 110;
                                testSpellA3_0.Critical = 6;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 115;
                                testSpellA3_0.Critical = 7;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 120;
                                testSpellA3_0.Critical = 8;
                                break;
                        }
                        break;


                    // Id 14: moving from level 3 to 4 sets Accuracy 100 and Damage 55, and
                    // Critical keeps the 3 from level 3.
                    case 14:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 90;
                                testSpellA3_0.Damage = 45;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 50;
                                testSpellA3_0.Critical = 3;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 55;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 60;
                                testSpellA3_0.Critical = 4;
                                break;
                        }
                        break;


                    // Id 15: level 4 gives Accuracy 115 and Debuff 22.
                    case 15:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Debuff = 17;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Debuff = 20;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Debuff = 22;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 120;
                                testSpellA3_0.Debuff = 25;
                                break;
                        }
                        break;


                    // Id 16: moving from level 2 to 3 sets Accuracy 105 and Damage 110, and
                    // Critical keeps the 6 from level 2.
                    case 16:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 105;
                                testSpellA3_0.Critical = 6;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 110;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 115;
                                testSpellA3_0.Critical = 7;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Damage = 120;
                                testSpellA3_0.Critical = 8;
                                break;
                        }
                        break;


                    // Id 17: moving from level 2 to 3 sets Accuracy 95, Damage 20, StateAcc 74 and
                    // StateDmg 5, and Critical keeps the 1 from level 2.
                    case 17:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 90;
                                testSpellA3_0.Damage = 15;
                                testSpellA3_0.StateAcc = 72;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 20;
                                testSpellA3_0.StateAcc = 74;
                                testSpellA3_0.StateDmg = 5;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 25;
                                testSpellA3_0.StateAcc = 76;
                                testSpellA3_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 30;
                                testSpellA3_0.StateAcc = 80;
                                testSpellA3_0.StateDmg = 6;
                                break;
                        }
                        break;


                    // Id 18: level 5 gives Accuracy 120 and Boosting 25.
                    case 18:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Boosting = 17;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Boosting = 20;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Boosting = 22;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 120;
                                testSpellA3_0.Boosting = 25;
                                break;
                        }
                        break;


                    // Id 19: level 5 gives Accuracy 110, Damage 80 and Critical 3.
                    case 19:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 65;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 70;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 75;
                                testSpellA3_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 80;
                                testSpellA3_0.Critical = 3;
                                break;
                        }
                        break;


                    // Id 20: moving from level 3 to 4 sets Accuracy 110 and Damage 115, and
                    // Critical keeps the 4 from level 3.
                    case 20:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 105;
                                testSpellA3_0.Critical = 3;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 110;
                                testSpellA3_0.Critical = 4;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 115;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Damage = 120;
                                testSpellA3_0.Critical = 5;
                                break;
                        }
                        break;

                    // Id 21: level 5 gives Accuracy 120, Boosting 35 and Debuff 30, the highest
                    // Boosting and Debuff this id reaches.
                    case 21:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Boosting = 22;
                                testSpellA3_0.Debuff = 22;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Boosting = 25;
                                testSpellA3_0.Debuff = 25;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Boosting = 30;
                                testSpellA3_0.Debuff = 27;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 120;
                                testSpellA3_0.Boosting = 35;
                                testSpellA3_0.Debuff = 30;
                                break;
                        }
                        break;


                    // Id 22: level 3 writes Accuracy 105 and Damage 110 only. Critical is first
                    // written at level 4, with 1.
                    case 22:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 110;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 115;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Damage = 120;
                                testSpellA3_0.Critical = 2;
                                break;
                        }
                        break;


                    // Id 23: level 3 gives Accuracy 110 and Healing 7.
                    case 23:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Healing = 6;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Healing = 7;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Healing = 8;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 120;
                                testSpellA3_0.Healing = 9;
                                break;
                        }
                        break;


                    // Id 24: moving from level 2 to 3 sets only Accuracy 110, and Healing keeps
                    // the 3 from level 2.
                    case 24:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Healing = 3;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 110;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Healing = 4;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 120;
                                testSpellA3_0.Healing = 5;
                                break;
                        }
                        break;


                    // Id 25: level 2 gives Accuracy 105 and Boosting 17.
                    case 25:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Boosting = 17;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Boosting = 20;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Boosting = 22;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 120;
                                testSpellA3_0.Boosting = 25;
                                break;
                        }
                        break;


                    // Id 26: moving from level 4 to 5 sets Accuracy 110, Damage 40 and Debuff 20,
                    // and Critical keeps the 2 from level 4.
                    case 26:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 25;
                                testSpellA3_0.Debuff = 12;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 30;
                                testSpellA3_0.Debuff = 15;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 35;
                                testSpellA3_0.Debuff = 17;
                                testSpellA3_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 40;
                                testSpellA3_0.Debuff = 20;
                                break;
                        }
                        break;


                    // Id 27: moving from level 2 to 3 sets Accuracy 95, Damage 70 and StateAcc 64,
                    // and Critical keeps the 1 from level 2.
                    case 27:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 90;
                                testSpellA3_0.Damage = 65;
                                testSpellA3_0.StateAcc = 62;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 70;
                                testSpellA3_0.StateAcc = 64;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 75;
                                testSpellA3_0.StateAcc = 66;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 80;
                                testSpellA3_0.StateAcc = 70;
                                testSpellA3_0.Critical = 2;
                                break;
                        }
                        break;


                    // Id 28: level 5 gives Accuracy 105, Damage 80 and Critical 4.
                    case 28:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 90;
                                testSpellA3_0.Damage = 65;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 70;
                                testSpellA3_0.Critical = 3;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 75;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 80;
                                testSpellA3_0.Critical = 4;
                                break;
                        }
                        break;


                    // Id 29: moving from level 2 to 3 sets Accuracy 95, Damage 20 and Debuff 15,
                    // and Critical keeps the 1 from level 2.
                    case 29:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 90;
                                testSpellA3_0.Damage = 15;
                                testSpellA3_0.Debuff = 12;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 20;
                                testSpellA3_0.Debuff = 15;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 25;
                                testSpellA3_0.Debuff = 17;
                                testSpellA3_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 30;
                                testSpellA3_0.Debuff = 20;
                                testSpellA3_0.Critical = 3;
                                break;
                        }
                        break;


                    // Id 30: level 4 gives Accuracy 100, Damage 85 and Critical 3. This is the
                    // first level where this id writes Critical.
                    case 30:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 90;
                                testSpellA3_0.Damage = 75;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 80;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 85;
                                testSpellA3_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 90;
                                testSpellA3_0.Critical = 4;
                                break;
                        }
                        break;


                    // Id 31: moving from level 2 to 3 sets Accuracy 100 and Damage 110, and
                    // Critical keeps the 5 from level 2.
                    case 31:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 105;
                                testSpellA3_0.Critical = 5;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 110;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 115;
                                testSpellA3_0.Critical = 6;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 120;
                                testSpellA3_0.Critical = 7;
                                break;
                        }
                        break;


                    // Id 32: level 3 gives Accuracy 100, Damage 80, StateAcc 74 and Critical 1,
                    // and StateDmg keeps its earlier value.
                    case 32:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 75;
                                testSpellA3_0.StateDmg = 3;
                                testSpellA3_0.StateAcc = 72;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 80;
                                testSpellA3_0.StateAcc = 74;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 85;
                                testSpellA3_0.StateAcc = 76;
                                testSpellA3_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 90;
                                testSpellA3_0.StateDmg = 4;
                                testSpellA3_0.StateAcc = 80;
                                break;
                        }
                        break;


                    // Id 33: level 4 gives Accuracy 105, Damage 115 and Critical 4.
                    case 33:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 110;
                                testSpellA3_0.Critical = 3;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 115;
                                testSpellA3_0.Critical = 4;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 120;
                                testSpellA3_0.Critical = 5;
                                break;
                        }
                        break;


                    // Id 34: level 5 writes all four of its fields (Accuracy 120, Damage 55,
                    // Critical 3, Healing 5), so the result there does not depend on any earlier
                    // row.
                    case 34:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 40;
                                testSpellA3_0.Healing = 3;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 45;
                                testSpellA3_0.Critical = 2;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Damage = 50;
                                testSpellA3_0.Healing = 4;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 120;
                                testSpellA3_0.Damage = 55;
                                testSpellA3_0.Critical = 3;
                                testSpellA3_0.Healing = 5;
                                break;
                        }
                        break;


                    // Id 35: level 4 gives Accuracy 105, Damage 75, StateAcc 76 and Critical 2,
                    // and StateDmg keeps its earlier value, 3 after level 3.
                    case 35:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 65;
                                testSpellA3_0.StateAcc = 72;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 70;
                                testSpellA3_0.StateAcc = 74;
                                testSpellA3_0.StateDmg = 3;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 75;
                                testSpellA3_0.StateAcc = 76;
                                testSpellA3_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 80;
                                testSpellA3_0.StateAcc = 80;
                                testSpellA3_0.StateDmg = 4;
                                break;
                        }
                        break;


                    // Id 36: level 3 gives Accuracy 110 and Debuff 20.
                    case 36:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Debuff = 17;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Debuff = 20;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Debuff = 22;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 120;
                                testSpellA3_0.Debuff = 25;
                                break;
                        }
                        break;


                    // Id 37: level 2 gives Accuracy 100, Damage 75, StateDmg 3 and StateAcc 72.
                    // Critical is first written at level 3.
                    case 37:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 75;
                                testSpellA3_0.StateDmg = 3;
                                testSpellA3_0.StateAcc = 72;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 80;
                                testSpellA3_0.StateAcc = 74;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 85;
                                testSpellA3_0.StateAcc = 76;
                                testSpellA3_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Damage = 90;
                                testSpellA3_0.StateDmg = 4;
                                testSpellA3_0.StateAcc = 80;
                                break;
                        }
                        break;


                    // Id 38: level 4 gives Accuracy 105, Damage 55 and StateAcc 66, and Critical
                    // keeps its earlier value.
                    case 38:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 45;
                                testSpellA3_0.StateAcc = 62;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 50;
                                testSpellA3_0.StateAcc = 64;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 55;
                                testSpellA3_0.StateAcc = 66;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 60;
                                testSpellA3_0.StateAcc = 70;
                                testSpellA3_0.Critical = 2;
                                break;
                        }
                        break;


                    // Id 39: level 2 gives Accuracy 105 and Boosting 12.
                    case 39:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Boosting = 12;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Boosting = 14;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Boosting = 17;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 120;
                                testSpellA3_0.Boosting = 20;
                                break;
                        }
                        break;


                    // Id 40: level 4 gives Accuracy 110, Damage 115 and Critical 2.
                    case 40:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 110;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 115;
                                testSpellA3_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Damage = 120;
                                testSpellA3_0.Critical = 3;
                                break;
                        }
                        break;


                    // Id 41: moving from level 2 to 3 sets Accuracy 100 and Damage 70, and
                    // Critical keeps the 1 from level 2.
                    case 41:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 65;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 70;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 75;
                                testSpellA3_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 80;
                                testSpellA3_0.Critical = 4;
                                break;
                        }
                        break;


                    // Id 42: moving from level 3 to 4 sets Accuracy 105 and Damage 120, and
                    // Critical keeps the 6 from level 3.
                    case 42:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 110;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 115;
                                testSpellA3_0.Critical = 6;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 120;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 125;
                                testSpellA3_0.Critical = 8;
                                break;
                        }
                        break;


                    // Id 43: moving from level 3 to 4 sets Accuracy 100 and Damage 65, and
                    // Critical keeps the 5 from level 3.
                    case 43:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 90;
                                testSpellA3_0.Damage = 55;
                                testSpellA3_0.Critical = 4;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 60;
                                testSpellA3_0.Critical = 5;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 65;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 70;
                                testSpellA3_0.Critical = 7;
                                break;
                        }
                        break;


                    // Id 44: level 3 gives Accuracy 90, Damage 65 and Critical 3.
                    case 44:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 85;
                                testSpellA3_0.Damage = 60;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 90;
                                testSpellA3_0.Damage = 65;
                                testSpellA3_0.Critical = 3;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 70;
                                testSpellA3_0.Critical = 4;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 75;
                                testSpellA3_0.Critical = 5;
                                break;
                        }
                        break;


                    // Id 45: level 3 gives Accuracy 105, Damage 110 and Critical 6.
                    case 45:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 110;
                                testSpellA3_0.Critical = 6;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 115;
                                testSpellA3_0.Critical = 7;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Damage = 120;
                                testSpellA3_0.Critical = 8;
                                break;
                        }
                        break;


                    // Id 46: level 5 gives Accuracy 100, Damage 80, StateDmg 5 and StateAcc 80,
                    // and Critical keeps the 3 from level 4.
                    case 46:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 85;
                                testSpellA3_0.Damage = 65;
                                testSpellA3_0.StateDmg = 4;
                                testSpellA3_0.StateAcc = 72;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 90;
                                testSpellA3_0.Damage = 70;
                                testSpellA3_0.StateAcc = 74;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 75;
                                testSpellA3_0.StateAcc = 76;
                                testSpellA3_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 80;
                                testSpellA3_0.StateDmg = 5;
                                testSpellA3_0.StateAcc = 80;
                                break;
                        }
                        break;


                    // Id 47: level 3 gives Accuracy 100, Damage 55 and StateAcc 64, and Critical
                    // keeps the 1 from level 2.
                    case 47:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 50;
                                testSpellA3_0.StateAcc = 62;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 55;
                                testSpellA3_0.StateAcc = 64;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 60;
                                testSpellA3_0.StateAcc = 66;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 65;
                                testSpellA3_0.StateAcc = 70;
                                testSpellA3_0.Critical = 2;
                                break;
                        }
                        break;


                    // Id 48: moving from level 3 to 4 sets Accuracy 105 and Damage 95, and
                    // Critical keeps the 4 from level 3.
                    case 48:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 85;
                                testSpellA3_0.Critical = 3;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 90;
                                testSpellA3_0.Critical = 4;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 95;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 100;
                                testSpellA3_0.Critical = 5;
                                break;
                        }
                        break;


                    // Id 49: level 2 gives Accuracy 105 and Debuff 17.
                    case 49:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Debuff = 17;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Debuff = 20;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Debuff = 22;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 120;
                                testSpellA3_0.Debuff = 25;
                                break;
                        }
                        break;


                    // Id 50: level 4 gives Accuracy 110, Damage 115 and Critical 2.
                    case 50:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 110;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 115;
                                testSpellA3_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Damage = 120;
                                testSpellA3_0.Critical = 4;
                                break;
                        }
                        break;


                    // Id 51: level 5 gives Accuracy 105, Damage 80 and Critical 3.
                    case 51:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 90;
                                testSpellA3_0.Damage = 65;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 70;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 75;
                                testSpellA3_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 80;
                                testSpellA3_0.Critical = 3;
                                break;
                        }
                        break;


                    // Id 52: level 3 gives Accuracy 110 and Boosting 20.
                    case 52:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Boosting = 15;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Boosting = 20;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Boosting = 25;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 120;
                                testSpellA3_0.Boosting = 30;
                                break;
                        }
                        break;


                    // Id 53: moving from level 3 to 4 sets Accuracy 105 and Damage 125, and
                    // Critical keeps the 7 from level 3.
                    case 53:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 115;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 120;
                                testSpellA3_0.Critical = 7;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 125;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 130;
                                testSpellA3_0.Critical = 9;
                                break;
                        }
                        break;


                    // Id 54: moving from level 3 to 4 sets Accuracy 100 and Damage 65, and
                    // Critical keeps the 6 from level 3.
                    case 54:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 90;
                                testSpellA3_0.Damage = 55;
                                testSpellA3_0.Critical = 5;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 60;
                                testSpellA3_0.Critical = 6;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 65;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 70;
                                testSpellA3_0.Critical = 7;
                                break;
                        }
                        break;


                    // Id 55: level 5 gives Accuracy 120 and Boosting 35.
                    case 55:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Boosting = 20;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Boosting = 25;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Boosting = 30;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 120;
                                testSpellA3_0.Boosting = 35;
                                break;
                        }
                        break;


                    // Id 56: moving from level 3 to 4 sets Accuracy 110 and Damage 125, and
                    // Critical keeps the 8 from level 3.
                    case 56:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 115;
                                testSpellA3_0.Critical = 7;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 120;
                                testSpellA3_0.Critical = 8;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 125;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Damage = 130;
                                testSpellA3_0.Critical = 9;
                                break;
                        }
                        break;


                    // Id 57: level 3 gives Accuracy 95, Damage 75, StateAcc 74 and Critical 1, and
                    // StateDmg keeps the 5 from level 2.
                    case 57:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 90;
                                testSpellA3_0.Damage = 70;
                                testSpellA3_0.StateDmg = 5;
                                testSpellA3_0.StateAcc = 72;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 75;
                                testSpellA3_0.StateAcc = 74;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 80;
                                testSpellA3_0.StateAcc = 76;
                                testSpellA3_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 85;
                                testSpellA3_0.StateDmg = 6;
                                testSpellA3_0.StateAcc = 80;
                                break;
                        }
                        break;


                    // Id 58: level 3 gives Accuracy 100, Damage 55 and Debuff 20, and Critical
                    // keeps the 1 from level 2.
                    case 58:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 50;
                                testSpellA3_0.Debuff = 17;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 55;
                                testSpellA3_0.Debuff = 20;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 60;
                                testSpellA3_0.Debuff = 22;
                                testSpellA3_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 65;
                                testSpellA3_0.Debuff = 25;
                                break;
                        }
                        break;


                    // Id 59: moving from level 3 to 4 sets Accuracy 105 and Damage 105, and
                    // Critical keeps the 4 from level 3.
                    case 59:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 95;
                                testSpellA3_0.Critical = 3;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 100;
                                testSpellA3_0.Critical = 4;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 105;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 110;
                                testSpellA3_0.Critical = 5;
                                break;
                        }
                        break;


                    // Id 60: level 5 gives Accuracy 110 and Healing 14.
                    case 60:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Healing = 11;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Healing = 12;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Healing = 13;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Healing = 14;
                                break;
                        }
                        break;


                    // Id 61: moving from level 2 to 3 sets Accuracy 110, Damage 55 and Critical 2,
                    // and Healing keeps the 4 from level 2.
                    case 61:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 50;
                                testSpellA3_0.Healing = 4;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 55;
                                testSpellA3_0.Critical = 2;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Damage = 60;
                                testSpellA3_0.Healing = 5;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 120;
                                testSpellA3_0.Damage = 65;
                                testSpellA3_0.Healing = 6;
                                testSpellA3_0.Critical = 3;
                                break;
                        }
                        break;


                    // Id 62: level 5 gives Accuracy 110, Damage 140 and Critical 12.
                    case 62:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 125;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 130;
                                testSpellA3_0.Critical = 9;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 135;
                                testSpellA3_0.Critical = 10;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 140;
                                testSpellA3_0.Critical = 12;
                                break;
                        }
                        break;


                    // Id 63: level 5 gives Accuracy 105, Damage 80, StateDmg 9 and StateAcc 80,
                    // and Critical keeps the 3 from level 4.
                    case 63:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 90;
                                testSpellA3_0.Damage = 65;
                                testSpellA3_0.StateDmg = 8;
                                testSpellA3_0.StateAcc = 72;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 70;
                                testSpellA3_0.StateAcc = 74;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 75;
                                testSpellA3_0.StateAcc = 76;
                                testSpellA3_0.Critical = 3;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 80;
                                testSpellA3_0.StateDmg = 9;
                                testSpellA3_0.StateAcc = 80;
                                break;
                        }
                        break;


                    // Id 64: moving from level 2 to 3 sets Accuracy 100 and Damage 85, and
                    // Critical keeps the 1 from level 2.
                    case 64:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 80;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 85;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 90;
                                testSpellA3_0.Critical = 2;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 95;
                                testSpellA3_0.Critical = 3;
                                break;
                        }
                        break;


                    // Id 65: level 2 gives Accuracy 100 and Damage 105. Critical is first written
                    // at level 3, with 3.
                    case 65:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 105;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 110;
                                testSpellA3_0.Critical = 3;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 115;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Damage = 120;
                                testSpellA3_0.Critical = 5;
                                break;
                        }
                        break;


                    // Id 66: moving from level 3 to 4 sets Accuracy 105 and Damage 85, and
                    // Critical keeps the 6 from level 3.
                    case 66:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 75;
                                testSpellA3_0.Critical = 5;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 80;
                                testSpellA3_0.Critical = 6;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 85;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 90;
                                testSpellA3_0.Critical = 7;
                                break;
                        }
                        break;


                    // Id 67: level 4 gives Accuracy 115 and Boosting 25.
                    case 67:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Boosting = 15;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Boosting = 20;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Boosting = 25;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 120;
                                testSpellA3_0.Boosting = 30;
                                break;
                        }
                        break;


                    // Id 68: moving from level 3 to 4 sets Accuracy 110 and Damage 85, and
                    // Critical keeps the 2 from level 3.
                    case 68:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 75;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 80;
                                testSpellA3_0.Critical = 2;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 85;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Damage = 90;
                                testSpellA3_0.Critical = 3;
                                break;
                        }
                        break;


                    // Id 69: level 4 gives Accuracy 115 and Healing 7.
                    case 69:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Healing = 5;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Healing = 6;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Healing = 7;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 120;
                                testSpellA3_0.Healing = 8;
                                break;
                        }
                        break;


                    // Id 70: level 5 gives Accuracy 105, Damage 30, StateAcc 40 and Critical 2.
                    case 70:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 90;
                                testSpellA3_0.Damage = 15;
                                testSpellA3_0.StateAcc = 32;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 20;
                                testSpellA3_0.StateAcc = 35;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 25;
                                testSpellA3_0.StateAcc = 37;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 30;
                                testSpellA3_0.StateAcc = 40;
                                testSpellA3_0.Critical = 2;
                                break;
                        }
                        break;


                    // Id 71: moving from level 3 to 4 sets Accuracy 110 and Damage 115, and
                    // Critical keeps the 9 from level 3.
                    case 71:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 105;
                                testSpellA3_0.Critical = 8;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 110;
                                testSpellA3_0.Critical = 9;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 115;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Damage = 120;
                                testSpellA3_0.Critical = 12;
                                break;
                        }
                        break;


                    // Id 72: level 3 gives Accuracy 100, Damage 90 and Critical 5.
                    case 72:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 85;
                                testSpellA3_0.Critical = 4;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 90;
                                testSpellA3_0.Critical = 5;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 95;
                                testSpellA3_0.Critical = 6;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 100;
                                testSpellA3_0.Critical = 7;
                                break;
                        }
                        break;


                    // Id 73: level 5 gives Accuracy 110, Damage 220 and Critical 4.
                    case 73:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 205;
                                testSpellA3_0.Critical = 1;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 210;
                                testSpellA3_0.Critical = 2;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 215;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 220;
                                testSpellA3_0.Critical = 4;
                                break;
                        }
                        break;


                    // Id 74: level 2 gives Accuracy 90 and Damage 85. Critical is first written at
                    // level 3, with 4.
                    case 74:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 90;
                                testSpellA3_0.Damage = 85;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 90;
                                testSpellA3_0.Critical = 4;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 95;
                                testSpellA3_0.Critical = 5;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 100;
                                testSpellA3_0.Critical = 7;
                                break;
                        }
                        break;


                    // Id 75: moving from level 2 to 3 sets Accuracy 105, Damage 115 and Boosting
                    // 25, and Critical keeps the 6 from level 2.
                    case 75:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 110;
                                testSpellA3_0.Boosting = 20;
                                testSpellA3_0.Critical = 6;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 115;
                                testSpellA3_0.Boosting = 25;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 120;
                                testSpellA3_0.Boosting = 30;
                                testSpellA3_0.Critical = 7;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 115;
                                testSpellA3_0.Damage = 125;
                                testSpellA3_0.Boosting = 35;
                                testSpellA3_0.Critical = 8;
                                break;
                        }
                        break;


                    // Id 76: level 4 gives Accuracy 105, Damage 100 and Critical 7. Every row of
                    // this id writes all three fields, so no value carries over.
                    case 76:
                        switch (ally.LevelSpell3)
                        {
                            case 2:
                                testSpellA3_0.Accuracy = 95;
                                testSpellA3_0.Damage = 90;
                                testSpellA3_0.Critical = 5;
                                break;

                            case 3:
                                testSpellA3_0.Accuracy = 100;
                                testSpellA3_0.Damage = 95;
                                testSpellA3_0.Critical = 6;
                                break;

                            case 4:
                                testSpellA3_0.Accuracy = 105;
                                testSpellA3_0.Damage = 100;
                                testSpellA3_0.Critical = 7;
                                break;

                            case 5:
                                testSpellA3_0.Accuracy = 110;
                                testSpellA3_0.Damage = 105;
                                testSpellA3_0.Critical = 8;
                                break;
                        }
                        break;


                }
            }

        }
    }
