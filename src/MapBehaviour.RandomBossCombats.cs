/*
 * Builds the enemy lineup for a random boss fight in the shared EnemyManager.enemies slots. The
 * current DataBase.mapID selects a table of lineups, and a Unity random roll selects one lineup
 * from that table. Each enemy in a lineup is looked up in EnemyManager.enemyRoster by a hard-coded
 * Id, so the roster must be loaded before InitRandomBossCombats runs. Lineups hold one to four
 * enemies. ChangeEnemiesDifficulty is called once the switch has finished, so it sees the chosen
 * lineup.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class MapBehaviour : MonoBehaviour
{
    /// <summary>
    /// Inits random boss combat based on mapID.
    /// </summary>
    private void InitRandomBossCombats()
    {
        // The outer switch picks the table for the map the player is on, and only map IDs 1
        // through 20 have a case. Any other value, including 0 or a negative number, matches
        // nothing. In that case no slot of EnemyManager.enemies is written, and the slots keep
        // whatever they held before this call. To add a map, add a case here with its own roll and
        // lineups, and end it with a break, because C# does not allow one case to fall through
        // into the next.
        switch (DataBase.mapID)
        {
            // Maps 1 and 2 share the same five lineups, each of two enemies. A change made to this
            // table has to be repeated in case 2 if the two maps are to stay alike.
            case 1:
                // Unity's integer Random.Range excludes its upper bound, so Range(0, 5) returns 0,
                // 1, 2, 3 or 4, each with a one-in-five chance, and every result has a case below.
                // Raising the upper bound without adding a case would let some rolls match
                // nothing, and those rolls would leave the slots untouched.
                switch (Random.Range(0, 5))
                {
                    // Roll 0 puts the roster entry with Id 1 in slot 0 and the one with Id 3 in
                    // slot 1. Where followed by FirstOrDefault walks the roster from the start and
                    // stops at the first match, so if two roster entries share an Id, the earlier
                    // one wins. If no entry has the Id, the slot receives the element type's
                    // default value instead of an enemy.
                    case 0:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        break;

                    // Roll 1 pairs Id 10 with Id 11. Like every two-enemy lineup, it writes only
                    // slots 0 and 1, so slots 2 and 3 still hold whatever was stored there before
                    // this call.
                    case 1:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 11).FirstOrDefault();
                        break;

                    // Roll 2 places Id 7 before Id 6. Slot order follows the order of the
                    // assignments, so swapping the two statements changes which slot each enemy
                    // takes.
                    case 2:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 7).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                    // Roll 3 uses Id 3 again, which roll 0 also places, but here it is in slot 0
                    // rather than slot 1, with Id 2 added in slot 1.
                    case 3:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 2).FirstOrDefault();
                        break;

                    // Roll 4 on maps 1 and 2 gives Id 4 in slot 0 and Id 7 in slot 1. Id 7
                    // therefore appears in two of the five lineups, rolls 2 and 4, so it has a
                    // two-in-five chance to be in a fight on these maps.
                    case 4:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 4).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 7).FirstOrDefault();
                        break;

                }
                break;

            // Map 2 repeats map 1's table exactly: the same roll range and the same five lineups,
            // Id for Id and slot for slot.
            case 2:
                // A fresh roll is drawn on every call, so two calls on the same map can give
                // different lineups. The result depends on Unity's global Random state, which any
                // other code that calls Random also advances.
                switch (Random.Range(0, 5))
                {
                    // Worked example: with mapID 2 and a roll of 0, slot 0 becomes the Id 1 entry
                    // and slot 1 the Id 3 entry. Nothing else in EnemyManager.enemies is touched
                    // by the switch.
                    case 0:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        break;

                    case 1:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 11).FirstOrDefault();
                        break;

                    case 2:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 7).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                    case 3:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 2).FirstOrDefault();
                        break;

                    // Roll 4 is the only lineup on map 2 that contains Id 4, so Id 4 has a
                    // one-in-five chance of appearing here.
                    case 4:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 4).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 7).FirstOrDefault();
                        break;

                }
                break;

            // Maps 3 and 4 keep rolls 0 to 3 of the map 1 table and change only roll 4, which
            // grows to three enemies.
            case 3:
                switch (Random.Range(0, 5))
                {
                    // Rolls 0 to 3 on map 3 write exactly the pairs of map 1, so on this map a
                    // three-enemy fight comes up one time in five.
                    case 0:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        break;

                    case 1:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 11).FirstOrDefault();
                        break;

                    case 2:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 7).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                    case 3:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 2).FirstOrDefault();
                        break;

                    // Roll 4 here fills three slots with Id 4, Id 7 and Id 5. It is the first
                    // lineup in the method that writes slot 2, so EnemyManager.enemies must have
                    // at least three entries for this path, and at least four for the lineups
                    // further down.
                    case 4:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 4).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 7).FirstOrDefault();
                        // Slot 2 is written only by three- and four-enemy lineups. Two-enemy
                        // lineups leave it as it was.
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 5).FirstOrDefault();
                        break;

                }
                break;

            // Map 4 copies map 3: the same four two-enemy lineups and the same three-enemy lineup
            // on roll 4.
            case 4:
                switch (Random.Range(0, 5))
                {
                    // Because maps 3 and 4 are identical, moving between them never changes the
                    // odds of any lineup. Each of the five lineups still has a one-in-five chance.
                    case 0:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        break;

                    case 1:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 11).FirstOrDefault();
                        break;

                    case 2:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 7).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                    case 3:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 2).FirstOrDefault();
                        break;

                    // Worked example: mapID 4 with a roll of 4 sets slots 0, 1 and 2 to the
                    // entries with Ids 4, 7 and 5, in that order. Slot 3 is not written.
                    case 4:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 4).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 7).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 5).FirstOrDefault();
                        break;

                }
                break;

            // Map 5 is the last map that uses the map 1 pairs for rolls 0 to 3. Its roll 4 lineup
            // adds Id 6 as a fourth enemy.
            case 5:
                switch (Random.Range(0, 5))
                {
                    // Rolls 0 to 3 leave slots 2 and 3 alone, so on this map they are written only
                    // when the roll is 4.
                    case 0:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        break;

                    case 1:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 11).FirstOrDefault();
                        break;

                    case 2:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 7).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                    case 3:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 2).FirstOrDefault();
                        break;

                    // Roll 4 fills all four slots with Ids 4, 7, 5 and 6. Index 3 is the highest
                    // slot index used anywhere in this method, so EnemyManager.enemies needs at
                    // least four entries, index 0 to 3.
                    case 4:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 4).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 7).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 5).FirstOrDefault();
                        // Slot 3 is written only by four-enemy lineups such as this one.
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                }
                break;

            // Maps 6 to 9 share one table. In it, Id 1 can fill two slots at once, and roll 1 puts
            // Id 11 before Id 10, the reverse of the order used on maps 1 to 5.
            case 6:
                switch (Random.Range(0, 5))
                {
                    // Roll 0 places the Id 1 entry in both slot 0 and slot 1. Both slots are
                    // filled by the same query on the same roster, so they receive the same roster
                    // entry, not two different entries.
                    case 0:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        break;

                    // Roll 1 writes Id 11 into slot 0 and Id 10 into slot 1.
                    case 1:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 11).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        break;

                    case 2:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 7).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                    // Roll 3 is a four-enemy lineup. It again repeats Id 1 in slots 0 and 1, then
                    // adds Id 3 in slot 2 and Id 6 in slot 3.
                    case 3:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                    // Roll 4 matches the four-enemy lineup of map 5: Ids 4, 7, 5 and 6.
                    case 4:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 4).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 7).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 5).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                }
                break;

            // Map 7 repeats map 6's table with no differences.
            case 7:
                switch (Random.Range(0, 5))
                {
                    // Worked example: mapID 7 with a roll of 0 sets slots 0 and 1 to the Id 1
                    // entry. This switch does not clear slots 2 and 3, so any values they held
                    // before the call are still there when ChangeEnemiesDifficulty is called.
                    case 0:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        break;

                    case 1:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 11).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        break;

                    case 2:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 7).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                    // On maps 6 to 9, two of the five lineups, rolls 3 and 4, have four enemies,
                    // so a full four-slot fight comes up two times in five.
                    case 3:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                    case 4:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 4).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 7).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 5).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                }
                break;

            // Map 8 uses the same five lineups as maps 6 and 7.
            case 8:
                switch (Random.Range(0, 5))
                {
                    case 0:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        break;

                    case 1:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 11).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        break;

                    case 2:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 7).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                    // Roll 3 writes slots 0 through 3 in order. The four assignments are separate
                    // lookups, so each one scans the roster again from the start.
                    case 3:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                    case 4:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 4).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 7).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 5).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                }
                break;

            // Map 9 is the last of the four maps sharing this table.
            case 9:
                switch (Random.Range(0, 5))
                {
                    case 0:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        break;

                    case 1:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 11).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        break;

                    case 2:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 7).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                    case 3:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                    // Roll 4 on map 9 gives the same four enemies as roll 4 on maps 5 to 8.
                    case 4:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 4).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 7).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 5).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                }
                break;

            // Map 10 draws from only two lineups, and both are three enemies long.
            case 10:
                // Range(0, 2) returns 0 or 1, each with a one-in-two chance, and cases 0 and 1
                // cover both results.
                switch (Random.Range(0, 2))
                {
                    // Both lineups start with Id 10 in slot 0 and Id 11 in slot 1, and they differ
                    // only in slot 2. Roll 0 puts Id 8 there.
                    case 0:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 11).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 8).FirstOrDefault();
                        break;

                    // Roll 1 puts Id 9 in slot 2 instead, so a map 10 fight has either Id 8 or Id
                    // 9, never both.
                    case 1:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 11).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 9).FirstOrDefault();
                        break;

                }
                break;

            // Maps 11, 13 and 15 share this table. Maps 12 and 14 match it except that roll 3
            // looks up Id 9 instead of Id 8.
            case 11:
                switch (Random.Range(0, 5))
                {
                    // Roll 0 lists Id 3 before Id 1, the reverse of roll 2, where Id 1 leads.
                    case 0:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        break;

                    // Roll 1 pairs Id 4 with Id 2.
                    case 1:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 4).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 2).FirstOrDefault();
                        break;

                    // Roll 2 is a four-enemy lineup of Ids 1, 3, 2 and 6.
                    case 2:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 2).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                    // Roll 3 is the only single-enemy lineup in this table and writes slot 0
                    // alone, with Id 8. Slots 1, 2 and 3 are left as they were, so anything still
                    // stored there from before the call remains beside the one enemy.
                    case 3:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 8).FirstOrDefault();
                        break;

                    // Roll 4 resembles the four-enemy lineup of maps 5 to 9, but it has Id 10 in
                    // slot 1 where those maps have Id 7. This same lineup is roll 4 on every map
                    // from 11 to 19.
                    case 4:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 4).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 5).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                }
                break;

            // Map 12 differs from map 11 only in roll 3.
            case 12:
                switch (Random.Range(0, 5))
                {
                    case 0:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        break;

                    case 1:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 4).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 2).FirstOrDefault();
                        break;

                    case 2:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 2).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                    // Roll 3 writes only slot 0, this time with Id 9.
                    case 3:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 9).FirstOrDefault();
                        break;

                    case 4:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 4).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 5).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                }
                break;

            // Map 13 matches map 11 lineup for lineup, including the single Id 8 enemy on roll 3.
            case 13:
                switch (Random.Range(0, 5))
                {
                    case 0:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        break;

                    case 1:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 4).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 2).FirstOrDefault();
                        break;

                    case 2:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 2).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                    // Worked example: mapID 13 with a roll of 3 looks up Id 8 once and stores it
                    // in slot 0. That single assignment is the whole change this switch makes to
                    // EnemyManager.enemies on this path.
                    case 3:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 8).FirstOrDefault();
                        break;

                    case 4:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 4).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 5).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                }
                break;

            // Map 14 matches map 12, including the single Id 9 enemy on roll 3.
            case 14:
                switch (Random.Range(0, 5))
                {
                    case 0:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        break;

                    // Roll 1 on maps 11 to 15 is the only place where Id 4 and Id 2 are paired
                    // without other enemies.
                    case 1:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 4).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 2).FirstOrDefault();
                        break;

                    case 2:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 2).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                    case 3:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 9).FirstOrDefault();
                        break;

                    case 4:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 4).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 5).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                }
                break;

            // Map 15 matches maps 11 and 13.
            case 15:
                switch (Random.Range(0, 5))
                {
                    case 0:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        break;

                    case 1:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 4).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 2).FirstOrDefault();
                        break;

                    case 2:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 2).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                    case 3:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 8).FirstOrDefault();
                        break;

                    case 4:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 4).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 5).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                }
                break;

            // Maps 16 to 19 share rolls 0 and 4 with each other but vary rolls 1 to 3, mixing
            // two-, three- and four-enemy lineups.
            case 16:
                switch (Random.Range(0, 5))
                {
                    case 0:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 11).FirstOrDefault();
                        break;

                    // Roll 1 is the four-enemy lineup of Ids 4, 7, 5 and 6 seen on maps 5 to 9.
                    case 1:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 4).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 7).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 5).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                    // Roll 2 is the same four-enemy lineup as roll 2 of maps 11 to 15.
                    case 2:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 2).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                    // Roll 3 pairs Id 10 with Id 8. Map 17 uses Id 9 in place of Id 8 here.
                    case 3:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 8).FirstOrDefault();
                        break;

                    // Roll 4 is the shared four-enemy lineup of maps 11 to 19, with Id 10 in slot
                    // 1.
                    case 4:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 4).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 5).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                }
                break;

            // Map 17 matches map 16 except for roll 3.
            case 17:
                switch (Random.Range(0, 5))
                {
                    case 0:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 11).FirstOrDefault();
                        break;

                    case 1:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 4).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 7).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 5).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                    case 2:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 2).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                    // Roll 3 pairs Id 10 with Id 9.
                    case 3:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 9).FirstOrDefault();
                        break;

                    case 4:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 4).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 5).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                }
                break;

            // Map 18 keeps rolls 0, 1 and 4 of map 16 and changes rolls 2 and 3.
            case 18:
                switch (Random.Range(0, 5))
                {
                    case 0:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 11).FirstOrDefault();
                        break;

                    case 1:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 4).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 7).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 5).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                    // Roll 2 here is a three-enemy lineup identical to roll 0 of map 10.
                    case 2:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 11).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 8).FirstOrDefault();
                        break;

                    // Roll 3 pairs Id 11 with Id 8.
                    case 3:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 11).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 8).FirstOrDefault();
                        break;

                    case 4:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 4).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 5).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                }
                break;

            // Map 19 keeps rolls 0, 2 and 4 of map 16 and changes rolls 1 and 3.
            case 19:
                switch (Random.Range(0, 5))
                {
                    case 0:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 11).FirstOrDefault();
                        break;

                    // Roll 1 is identical to roll 1 of map 10: Ids 10 and 11 with Id 9 in slot 2.
                    case 1:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 11).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 9).FirstOrDefault();
                        break;

                    case 2:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 2).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                    // Roll 3 pairs Id 11 with Id 9, where map 18 pairs Id 11 with Id 8.
                    case 3:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 11).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 9).FirstOrDefault();
                        break;

                    case 4:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 4).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 5).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                }
                break;

            // Map 20 has three lineups, each at least three enemies long. Id 8 and Id 9 appear
            // together in all three, unlike map 10, where a fight has only one of the two.
            case 20:
                // Range(0, 3) returns 0, 1 or 2, each with a one-in-three chance, matching the
                // three cases below.
                switch (Random.Range(0, 3))
                {
                    // Roll 0 writes Ids 10, 8 and 9 into slots 0 to 2.
                    case 0:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 8).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 9).FirstOrDefault();
                        break;

                    // Roll 1 leads with Id 8 and ends with Id 6 in slot 2.
                    case 1:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 8).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 9).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 6).FirstOrDefault();
                        break;

                    // Roll 2 is the only four-enemy lineup on map 20. It writes Id 9 before Id 8,
                    // the reverse of rolls 0 and 1.
                    case 2:
                        EnemyManager.enemies[0] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault();
                        EnemyManager.enemies[1] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault();
                        EnemyManager.enemies[2] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 9).FirstOrDefault();
                        EnemyManager.enemies[3] =
                            EnemyManager.enemyRoster.Where(p => p.Id == 8).FirstOrDefault();
                        break;


                }
                break;

        }

        // This call sits after the outer switch, so it runs even when mapID matched no case. In
        // that case it sees the slots exactly as they were before this method was called. New
        // lineup code has to stay above this call for the call to see it.
        ChangeEnemiesDifficulty();
    }
}
