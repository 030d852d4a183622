/*
 * Picks a random enemy line-up for the current map and then hands off to the difficulty
 * adjustment. InitRandomCombats reads the static DataBase.mapID and rolls one of five preset
 * line-ups for that map with UnityEngine.Random. It writes each chosen enemy into
 * EnemyManager.enemies by searching EnemyManager.enemyRoster for its Id when the method runs, so
 * the roster has to hold those entries before the call. Slots a line-up does not name keep their
 * previous contents. ChangeEnemiesDifficulty is called last, after every slot for the roll has
 * been written.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public partial class MapBehaviour : MonoBehaviour
{
	/// <summary>
	/// Takes no parameters and returns nothing: its only input is DataBase.mapID and its only
	/// output is the contents of EnemyManager.enemies, which callers read afterwards. Map ids 1
	/// through 20 each have their own case. Any other id, including 0 or a negative value, matches
	/// no case and writes no slot, and control goes straight to ChangeEnemiesDifficulty with the
	/// slots unchanged. Every slot is filled by Where(p =&gt; p.Id == n).FirstOrDefault(), which
	/// scans the roster in order and takes the first match. If two roster entries share an Id, the
	/// earlier one is always chosen.
	/// </summary>
	private void InitRandomCombats()
	{
		// Several maps carry identical tables (1 and 2, 3 and 4, 6 to 10, 11 with 13 and 15, 12
		// with 14, 19 and 20), and others differ in one branch only. A change meant for a group of
		// maps therefore has to be repeated in every case of that group.
		switch (DataBase.mapID)
		{
			// Map 1's table fills exactly two slots in every branch: Ids (1, 3), (10, 11), (7, 6),
			// (3, 2) and (4, 7) for rolls 0 to 4.
			case 1:
				// Random.Range with int arguments excludes its upper bound, so the roll is 0, 1,
				// 2, 3 or 4, one value per case below. Adding a sixth line-up needs this 5 raised
				// as well, or the new case is never reached. The bare name Random means
				// UnityEngine.Random through the alias at the top; that alias is required because
				// using System also brings System.Random into scope. Example: with mapID 3 and a
				// roll of 4, slots 0, 1 and 2 become the roster entries with Ids 4, 7 and 5.
				switch (Random.Range(0, 5))
				{
					// Slots are written by fixed index, and only the indexes a branch names are
					// changed. Here slots 0 and 1 are set, and any entry a previous call left in
					// slot 2 or 3 stays where it was.
					case 0:
						// If no roster entry has Id 1, FirstOrDefault returns the default of the
						// element type (null for a class), and that value is stored in the slot
						// without any check in this method.
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						// Each slot does its own lookup, and each lookup scans the roster from the
						// start. With a roster of n entries, a two-slot branch makes up to 2n Id
						// comparisons.
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();
						break;
					// Ids 10 and 11 form a pair that recurs in many later tables, sometimes in the
					// reverse order (11 then 10).
					case 1:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 11)
							.FirstOrDefault();
						break;
					case 2:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 7)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
					case 3:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 2)
							.FirstOrDefault();
						break;
					// Branch 4 is the only branch in map 1 that places Id 4, and on this map it
					// still fills just two slots.
					case 4:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 7)
							.FirstOrDefault();
						break;
				}

				break;
			// Map 2 uses exactly the same five line-ups as map 1, slot for slot.
			case 2:
				switch (Random.Range(0, 5))
				{
					case 0:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();
						break;
					case 1:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 11)
							.FirstOrDefault();
						break;
					case 2:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 7)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
					case 3:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 2)
							.FirstOrDefault();
						break;
					case 4:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 7)
							.FirstOrDefault();
						break;
				}

				break;
			// Maps 3 and 4 repeat the map 1 table, except that branch 4 adds a third enemy, Id 5,
			// in slot 2.
			case 3:
				switch (Random.Range(0, 5))
				{
					case 0:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();
						break;
					case 1:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 11)
							.FirstOrDefault();
						break;
					case 2:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 7)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
					case 3:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 2)
							.FirstOrDefault();
						break;
					case 4:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 7)
							.FirstOrDefault();

						// This is the first write to index 2. Indexing past the end of an array or
						// list throws, so EnemyManager.enemies must have at least three slots
						// whenever this branch is rolled.
						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 5)
							.FirstOrDefault();
						break;
				}

				break;
			// Same table as map 3, including the three-enemy branch 4 with Ids 4, 7 and 5.
			case 4:
				switch (Random.Range(0, 5))
				{
					case 0:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();
						break;
					case 1:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 11)
							.FirstOrDefault();
						break;
					case 2:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 7)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
					case 3:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 2)
							.FirstOrDefault();
						break;
					case 4:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 7)
							.FirstOrDefault();
						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 5)
							.FirstOrDefault();
						break;
				}

				break;
			// Map 5 keeps the map 3 table but extends branch 4 to four enemies by adding Id 6 in
			// slot 3.
			case 5:
				switch (Random.Range(0, 5))
				{
					case 0:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();
						break;
					case 1:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 11)
							.FirstOrDefault();
						break;
					case 2:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 7)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
					case 3:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 2)
							.FirstOrDefault();
						break;
					case 4:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 7)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 5)
							.FirstOrDefault();

						// Index 3 is the highest slot this method ever writes, so four enemies is
						// the most any line-up fills. The collection needs at least four slots for
						// this branch.
						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
				}

				break;
			// Maps 6 through 10 share one table: two copies of Id 1, then 11 with 10, then 7 with
			// 6, then a four-enemy mix of 1, 1, 3 and 6, and finally the four-enemy 4, 7, 5 and 6
			// group already used on map 5.
			case 6:
				switch (Random.Range(0, 5))
				{
					case 0:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						// The same Id is looked up twice, so slots 0 and 1 both receive the first
						// roster entry with Id 1. If the element type is a class, both slots then
						// hold the same reference, and any state stored on that object is seen
						// through either slot.
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();

						break;
					case 1:
						// The 10 and 11 pair appears here in reverse, so Id 11 takes slot 0 and Id
						// 10 takes slot 1.
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 11)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();
						break;
					case 2:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 7)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
					case 3:
						// Branch 3 extends branch 0: the two Id 1 enemies again, plus Id 3 in slot
						// 2 and Id 6 in slot 3.
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();

						break;
					case 4:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 7)
							.FirstOrDefault();
						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 5)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
				}

				break;
			// Identical to map 6 in every branch, including the shared Id 1 lookups in branches 0
			// and 3.
			case 7:
				switch (Random.Range(0, 5))
				{
					case 0:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						break;
					case 1:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 11)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();
						break;
					case 2:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 7)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
					case 3:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();

						break;
					case 4:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 7)
							.FirstOrDefault();
						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 5)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();

						break;
				}

				break;
			// Same table as maps 6 and 7.
			case 8:
				switch (Random.Range(0, 5))
				{
					case 0:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						break;
					case 1:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 11)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();
						break;
					case 2:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 7)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
					case 3:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();

						break;
					case 4:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 7)
							.FirstOrDefault();
						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 5)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();

						break;
				}

				break;
			// Same table as maps 6 to 8.
			case 9:
				switch (Random.Range(0, 5))
				{
					case 0:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						break;
					case 1:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 11)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();
						break;
					case 2:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 7)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
					case 3:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();

						break;
					case 4:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 7)
							.FirstOrDefault();
						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 5)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();

						break;
				}

				break;
			// Same table as maps 6 to 9; this is the last map that uses it.
			case 10:
				switch (Random.Range(0, 5))
				{
					case 0:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						break;
					case 1:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 11)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();
						break;
					case 2:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 7)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
					case 3:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();

						break;
					case 4:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 7)
							.FirstOrDefault();
						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 5)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();

						break;
				}

				break;
			// Maps 11 to 15 switch to a new table. Branch 3 is the only branch that fills a single
			// slot, and its enemy alternates by map: Id 8 on maps 11, 13 and 15, and Id 9 on maps
			// 12 and 14.
			case 11:
				switch (Random.Range(0, 5))
				{
					case 0:
						// Same two Ids as map 1's branch 0, but in reverse slot order, so Id 3
						// takes slot 0.
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						break;
					case 1:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 2)
							.FirstOrDefault();
						break;
					// Four slots are filled with Ids 1, 3, 2 and 6. Branch 2 on maps 16, 17, 19
					// and 20 reuses this line-up.
					case 2:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 2)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
					// Only slot 0 is written, so after a roll of 3, slots 1 to 3 keep whatever an
					// earlier call left in them. For example, if the previous encounter filled
					// four slots, the old entries in slots 1 to 3 are still present when
					// ChangeEnemiesDifficulty runs.
					case 3:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 8)
							.FirstOrDefault();
						break;
					// This four-enemy group differs from the one on maps 5 to 10 only in slot 1,
					// which holds Id 10 instead of Id 7.
					case 4:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 5)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
				}

				break;
			// Same as map 11 except for branch 3, which picks Id 9 instead of Id 8 for its single
			// slot.
			case 12:
				switch (Random.Range(0, 5))
				{
					case 0:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						break;
					case 1:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 2)
							.FirstOrDefault();
						break;
					case 2:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 2)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
					// Single-slot branch again: only slot 0 changes, and the rest keep their
					// previous contents.
					case 3:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 9)
							.FirstOrDefault();
						break;
					case 4:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 5)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
				}

				break;
			// Matches map 11 exactly, with Id 8 alone in branch 3.
			case 13:
				switch (Random.Range(0, 5))
				{
					case 0:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						break;
					case 1:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 2)
							.FirstOrDefault();
						break;
					case 2:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 2)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
					case 3:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 8)
							.FirstOrDefault();
						break;
					case 4:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 5)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
				}

				break;
			// Matches map 12 exactly, with Id 9 alone in branch 3.
			case 14:
				switch (Random.Range(0, 5))
				{
					case 0:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						break;
					case 1:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 2)
							.FirstOrDefault();
						break;
					case 2:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 2)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
					case 3:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 9)
							.FirstOrDefault();
						break;
					case 4:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 5)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
				}

				break;
			// Matches maps 11 and 13, with Id 8 alone in branch 3.
			case 15:
				switch (Random.Range(0, 5))
				{
					case 0:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						break;
					case 1:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 2)
							.FirstOrDefault();
						break;
					case 2:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 2)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
					case 3:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 8)
							.FirstOrDefault();
						break;
					case 4:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 5)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
				}

				break;
			// Maps 16 and 17 keep branches 2 and 4 from maps 11 to 15. They move the 10 and 11
			// pair to branch 0, use the 4, 7, 5 and 6 group in branch 1, and pair Id 10 with a
			// single other enemy in branch 3.
			case 16:
				switch (Random.Range(0, 5))
				{
					case 0:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 11)
							.FirstOrDefault();
						break;
					case 1:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 7)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 5)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
					case 2:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 2)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
					// Two slots only, with Id 10 in slot 0 and Id 8 in slot 1. Slots 2 and 3 are
					// not touched by this roll.
					case 3:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 8)
							.FirstOrDefault();

						break;
					case 4:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 5)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
				}

				break;
			// Same as map 16, except that branch 3 pairs Id 10 with Id 9 instead of Id 8.
			case 17:
				switch (Random.Range(0, 5))
				{
					case 0:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 11)
							.FirstOrDefault();
						break;
					case 1:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 7)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 5)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
					case 2:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 2)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
					// Like map 16's branch 3, this writes slots 0 and 1 only and leaves the higher
					// slots as they were.
					case 3:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 9)
							.FirstOrDefault();

						break;
					case 4:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 5)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
				}

				break;
			// Map 18 shares branches 0, 1 and 4 with map 16. It uses three enemies (Ids 10, 11 and
			// 8) in branch 2 and the pair 11 and 8 in branch 3.
			case 18:
				switch (Random.Range(0, 5))
				{
					case 0:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 11)
							.FirstOrDefault();
						break;
					case 1:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 7)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 5)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
					// Three slots are written here, so slot 3 keeps whatever it held before this
					// call.
					case 2:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 11)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 8)
							.FirstOrDefault();

						break;
					// Id 11 takes slot 0 and Id 8 slot 1; the higher slots are left unchanged.
					case 3:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 11)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 8)
							.FirstOrDefault();

						break;
					case 4:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 5)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
				}

				break;
			// Maps 19 and 20 share one table: 10 and 11; the same pair plus Id 9; the 1, 3, 2 and
			// 6 mix; 11 with 9; and 4, 10, 5 and 6.
			case 19:
				switch (Random.Range(0, 5))
				{
					case 0:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 11)
							.FirstOrDefault();
						break;
					// Branches 0 and 1 write the same first two slots, and branch 1 adds Id 9 in
					// slot 2. Slot 3 is not written by either.
					case 1:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 11)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 9)
							.FirstOrDefault();

						break;
					case 2:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 2)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
					case 3:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 11)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 9)
							.FirstOrDefault();

						break;
					case 4:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 5)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
				}

				break;
			// Identical to map 19. Since no case follows, any mapID above 20 leaves every slot
			// untouched.
			case 20:
				switch (Random.Range(0, 5))
				{
					case 0:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 11)
							.FirstOrDefault();
						break;
					case 1:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 11)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 9)
							.FirstOrDefault();

						break;
					case 2:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 1)
							.FirstOrDefault();
						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 3)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 2)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
					case 3:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 11)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 9)
							.FirstOrDefault();

						break;
					case 4:
						EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 4)
							.FirstOrDefault();

						EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 10)
							.FirstOrDefault();

						EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 5)
							.FirstOrDefault();

						EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 6)
							.FirstOrDefault();
						break;
				}

				break;
		}

		// Called for every mapID, matched or not, and only after the switch has finished writing.
		// If it reads EnemyManager.enemies, it sees the slots chosen by this roll together with
		// any older entries the roll did not overwrite.
		ChangeEnemiesDifficulty();
	}
}
