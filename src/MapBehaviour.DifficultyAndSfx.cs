using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;
using UnityEngine.UI;

public partial class MapBehaviour : MonoBehaviour
{
    /// <summary>
    /// Función que aumentará las stats de todos los enemigos dependiendo de la dificultad [Normal - Aumenta Vida +100% & Daño +50% / Difícil - Aumenta Vida +200% & Daño +100%].
    /// </summary>
    private void ChangeEnemiesDifficulty()
    {
        // Multipliers apply only for "Normal" and "Difícil". Any other string, including null,
        // leaves enemies at their base stats. Each call compounds, so this must run once per
        // spawned set of enemies.
        switch(DataBase.difficulty)
        {
            case "Normal":
                // Assumes EnemyManager.enemies has at least four slots. Empty slots are null and
                // skipped.
                for(int i = 0; i < 4; i++)
                {
                    if(EnemyManager.enemies[i] != null)
                    {
                        // Hp * 2 / 2 doubles Hp: 40 becomes 80. Integer division truncates the
                        // damage gains, e.g. MinDamage 3 gains 6 / 4 = 1 and becomes 4.
                        EnemyManager.enemies[i].Hp += EnemyManager.enemies[i].Hp * 2 / 2;
                        EnemyManager.enemies[i].MinDamage += EnemyManager.enemies[i].MinDamage * 2 / 4;
                        EnemyManager.enemies[i].MaxDamage += EnemyManager.enemies[i].MaxDamage * 2 / 4;
                    }
                }
                break;
            case "Difícil":
                for(int i = 0; i < 4; i++)
                {
                    if(EnemyManager.enemies[i] != null)
                    {
                        // Hp triples here: 40 becomes 120. Damage doubles because MinDamage * 2 /
                        // 2 equals MinDamage.
                        EnemyManager.enemies[i].Hp += EnemyManager.enemies[i].Hp * 2;
                        EnemyManager.enemies[i].MinDamage += EnemyManager.enemies[i].MinDamage * 2 / 2;
                        EnemyManager.enemies[i].MaxDamage += EnemyManager.enemies[i].MaxDamage * 2 / 2;
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Función que controla la reproducción de los audios de las habilidades.
    /// </summary>
    /// <param name="mapSlot">Número de aliado en la batalla.</param>
    /// <param name="audio">Número de audio en el sonido.</param>
    private void ControlSfx(int mapSlot, int audio)
    {
        if(!DataBase.muteSFX)
        {
            // One AudioSource per ally slot, so one ally's clip can interrupt only that slot's own
            // sound.
            spellAS[mapSlot].clip = spellSFX[audio];
            spellAS[mapSlot].Play();
        }
    }
}
