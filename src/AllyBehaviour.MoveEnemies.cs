/*
 * Closes the gap in the enemy line after the enemy in one slot is removed, by moving each later
 * enemy one place toward the front. The coroutine waits briefly and then branches on the removed
 * slot index. For each enemy slot still filled in EnemyManager.enemies, it moves that slot's
 * GameObject in scriptEnemyBehaviour.enemiesGameObjects to a spot in positionEnemies. It also
 * moves the matching death animator to the same index in positionAnimDeathEnemies, so the two
 * position arrays must stay in step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class AllyBehaviour : MonoBehaviour
{
    /// <summary>
    /// The result depends on where each enemy now stands, not only on its slot index, so an enemy
    /// that has already moved forward moves again from its current spot.
    /// </summary>
    IEnumerator MoveEnemies(int target)
    {
        // Because this is an iterator, a plain call does nothing; it has to be run with
        // StartCoroutine, and every move happens only after this 0.3 second delay.
        yield return new WaitForSeconds(0.3f);


        // Removing slot 0 shifts slots 1 to 3; for example, enemies standing at spots 1, 2 and 3
        // end at spots 0, 1 and 2.
        if (target == 0)
        {
            if (EnemyManager.enemies[3] != null)
            {
                // If enemy 3 stands at none of spots 1, 2 or 3 (for example spot 0), none of the
                // branches match and it stays put.
                if (scriptEnemyBehaviour.enemiesGameObjects[3].transform.position == positionEnemies[1])
                {
                    scriptEnemyBehaviour.enemiesGameObjects[3].transform.position = positionEnemies[0];
                    // The death animator is moved together with its enemy so a later death
                    // animation plays at the enemy's new spot.
                    enemyDeathAnimators[3].transform.position = positionAnimDeathEnemies[0];

                }


                else if (scriptEnemyBehaviour.enemiesGameObjects[3].transform.position == positionEnemies[2])
                {
                    scriptEnemyBehaviour.enemiesGameObjects[3].transform.position = positionEnemies[1];
                    enemyDeathAnimators[3].transform.position = positionAnimDeathEnemies[1];
                }

                else if (scriptEnemyBehaviour.enemiesGameObjects[3].transform.position == positionEnemies[3])
                {
                    scriptEnemyBehaviour.enemiesGameObjects[3].transform.position = positionEnemies[2];
                    enemyDeathAnimators[3].transform.position = positionAnimDeathEnemies[2];
                }
            }
                // Unlike enemy 3, any spot other than 1 for enemy 2, spot 0 included, sends it to
                // spot 1.
                if (EnemyManager.enemies[2] != null)
                {
                    if (scriptEnemyBehaviour.enemiesGameObjects[2].transform.position == positionEnemies[1])
                    {
                        scriptEnemyBehaviour.enemiesGameObjects[2].transform.position = positionEnemies[0];
                        enemyDeathAnimators[2].transform.position = positionAnimDeathEnemies[0];
                    }
                    else
                    {
                        scriptEnemyBehaviour.enemiesGameObjects[2].transform.position = positionEnemies[1];
                        enemyDeathAnimators[2].transform.position = positionAnimDeathEnemies[1];

                    }
                }
            // Enemy 1 always ends at spot 0 here, wherever it stood before.
            if (EnemyManager.enemies[1] != null)
            {
                scriptEnemyBehaviour.enemiesGameObjects[1].transform.position = positionEnemies[0];
                enemyDeathAnimators[1].transform.position = positionAnimDeathEnemies[0];
            }


        }
        // Removing slot 1 shifts only slots 2 and 3; the enemies in slots 0 and 1 are not touched.
        if (target == 1)
        {
            if(EnemyManager.enemies[3] != null)
            {
                if (scriptEnemyBehaviour.enemiesGameObjects[3].transform.position == positionEnemies[1])
                {
                    scriptEnemyBehaviour.enemiesGameObjects[3].transform.position = positionEnemies[0];
                    enemyDeathAnimators[3].transform.position = positionAnimDeathEnemies[0];

                }


                else if (scriptEnemyBehaviour.enemiesGameObjects[3].transform.position == positionEnemies[2])
                {
                    scriptEnemyBehaviour.enemiesGameObjects[3].transform.position = positionEnemies[1];
                    enemyDeathAnimators[3].transform.position = positionAnimDeathEnemies[1];
                }

                else if (scriptEnemyBehaviour.enemiesGameObjects[3].transform.position == positionEnemies[3])
                {
                    scriptEnemyBehaviour.enemiesGameObjects[3].transform.position = positionEnemies[2];
                    enemyDeathAnimators[3].transform.position = positionAnimDeathEnemies[2];
                }
            }
          
            if (EnemyManager.enemies[2] != null)
            {
                if (scriptEnemyBehaviour.enemiesGameObjects[2].transform.position == positionEnemies[1])
                {
                    scriptEnemyBehaviour.enemiesGameObjects[2].transform.position = positionEnemies[0];
                    enemyDeathAnimators[2].transform.position = positionAnimDeathEnemies[0];

                }
                else {
                    scriptEnemyBehaviour.enemiesGameObjects[2].transform.position = positionEnemies[1];
                    enemyDeathAnimators[2].transform.position = positionAnimDeathEnemies[1];
                }
            }

        }
        // Removing slot 2 shifts only enemy 3. For target 3 or any other value, none of the
        // branches match, so the coroutine only waits and moves nothing.
        if (target == 2)
        {
            if (EnemyManager.enemies[3] != null)
            {
                if (scriptEnemyBehaviour.enemiesGameObjects[3].transform.position == positionEnemies[1])
                {
                    scriptEnemyBehaviour.enemiesGameObjects[3].transform.position = positionEnemies[0];
                    enemyDeathAnimators[3].transform.position = positionAnimDeathEnemies[0];

                }


                else if (scriptEnemyBehaviour.enemiesGameObjects[3].transform.position == positionEnemies[2])
                {
                    scriptEnemyBehaviour.enemiesGameObjects[3].transform.position = positionEnemies[1];
                    enemyDeathAnimators[3].transform.position = positionAnimDeathEnemies[1];
                }

                else if (scriptEnemyBehaviour.enemiesGameObjects[3].transform.position == positionEnemies[3])
                {
                    scriptEnemyBehaviour.enemiesGameObjects[3].transform.position = positionEnemies[2];
                    enemyDeathAnimators[3].transform.position = positionAnimDeathEnemies[2];
                }
            }
        }
    }
}
