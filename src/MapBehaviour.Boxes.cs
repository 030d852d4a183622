/*
 * Drives a clickable level map of UI buttons (boxes) and their images (boxesImages). ButtonMap
 * handles each click. It picks a hard-coded route graph by the GameObject's name and locks every
 * box except the clicked one. It then unlocks the boxes that follow on the route, moves the player
 * sprite and hides the sprite of the box the player came from. It uses btnMapAnterior, the
 * previously clicked index, to decide which image to clear, and stores the new index only after
 * the graph is updated. Traduccion is a separate helper that fills a Text with English or Spanish
 * by system language.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MapBehaviour : MonoBehaviour {

	//Esta función se activa cuando se clicka un botón, lo que provoca que todos menos los nuevos accesibles se inhabiliten
	public void ButtonMap(int num) {
		// Set before the switch, so btnMap records the click even when the object name matches no
		// level.
		btnMap = num;		//El static botón se ajusta
		// Each case encodes one level's map. The main route runs through consecutive indices, and
		// side branches occupy higher indices that fork off and rejoin at fixed boxes.
		switch (gameObject.name)
		{
			case "LevelS01":
				// The boss sprite and bossSlot are reassigned on every click rather than once.
				// Here the boss is the last box, while later levels use fixed indices.
				boxesImages[boxes.Length - 1].sprite = boss;	//Se ajusta el sprite del boss
                bossSlot = boxes.Length - 1;
				// Locking everything first means only boxes explicitly re-enabled below stay
				// clickable, so earlier boxes cannot be revisited.
				DesactiveBoxes(num);						//Todos los recuadros se inhabilitan menos el que has clickado
				// num is always below boxes.Length after DesactiveBoxes has indexed boxes[num], so
				// this block runs for every valid click.
				if (num != boxes.Length)						//Si el nº del botón clickado no es el jefe final
				{
					if (num != boxes.Length -1)					//Si tampoco es el penúltimo recuadro
						boxes[num + 1].interactable = true;		// Se habilita el recuadro siguiente al clickado en la fila
					boxesImages[num].sprite = player;			// El sprite del clickado es a donde será enviado el jugador
					// The box at num-1 is only the previous position on a straight step. It is
					// skipped when entering branch start 10 or rejoin target 14, when arriving
					// from branch end 13, or when btnMapAnterior is -1. Those cases clear the
					// right image in the blocks below.
					if (num != 10 && btnMapAnterior != 13 && num != 14 && btnMapAnterior != -1)
					{
						boxesImages[num - 1].sprite = transparente;		//El sprite del recuadro anterior será transparente
					}
				}
				// Fork at 2: the second DesactiveBoxes call undoes the generic enable of 3. Then 3
				// and 10 are both opened, so the player chooses main route or branch.
				if (num == 2)
				{
					DesactiveBoxes(num);
					boxes[3].interactable = true;
					boxes[10].interactable = true;
				}
				else if (num == 9)
				{
					// Clicking 9 would otherwise open 10, the branch start. Resetting and opening
					// 14 makes 9 continue along the main route instead.
					DesactiveBoxes(num);
					boxes[14].interactable = true;
					if (btnMapAnterior == 13)
					{
						// Arriving at 9 from the branch end, so the branch's last box is the one
						// to clear.
						boxesImages[13].sprite = transparente;
					}
				}
				else if (num == 10)
				{
					// Entering the branch at 10 comes from 2, not 9, so box 2 is cleared instead.
					boxesImages[2].sprite = transparente;
				}
				else if (num == 13)
				{
					// Branch end: 13 leads back to 9 rather than to 14.
					DesactiveBoxes(num);
					boxes[9].interactable = true;
				}
				else if (num == 14)
				{
					// Reaching 14 comes from 9, not 13.
					boxesImages[9].sprite = transparente;
				}

				// Runs after interactable flags and sprites are final for this click.
				ActiveEvent(num);
				break;


			case "LevelS02":
				boxesImages[boxes.Length - 1].sprite = boss;
                bossSlot = boxes.Length - 1;

				DesactiveBoxes(num);
				if (num != boxes.Length)
				{
					if (num != boxes.Length - 1)
						boxes[num + 1].interactable = true;
					boxesImages[num].sprite = player;
					// Level S02 has two branches from 2 (starting at 14 and 18) that end at 17 and
					// 23. Both lead to 13, and 13 continues to 24, so each of these joins is
					// excluded from the num-1 clear.
					if (btnMapAnterior != 17 && btnMapAnterior != 23 && num != 24 && btnMapAnterior != -1 
						&& num != 14 && num != 18)
					{
						boxesImages[num - 1].sprite = transparente;
					}
				}
				// Three-way fork: 3 on the main route plus the two branch starts 14 and 18.
				if (num == 2)
				{
					DesactiveBoxes(num);
					boxes[3].interactable = true;
					boxes[14].interactable = true;
					boxes[18].interactable = true;
				}
				else if (num == 13)
				{
					DesactiveBoxes(num);
					boxes[24].interactable = true;
					// Only the branch the player actually came through has its last image cleared.
					if (btnMapAnterior == 17)
					{
						boxesImages[17].sprite = transparente;
					}
					if (btnMapAnterior == 23)
					{
						boxesImages[23].sprite = transparente;
					}
				}
				else if (num == 14)
				{
					boxesImages[2].sprite = transparente;
				}
				else if (num == 18)
				{
					boxesImages[2].sprite = transparente;
				}
				else if (num == 17)
				{
					DesactiveBoxes(num);
					// Both branch ends (17 here and 23 below) rejoin at 13.
					boxes[13].interactable = true;
				}
				else if (num == 23)
				{
					DesactiveBoxes(num);
					boxes[13].interactable = true;
				}
				else if (num == 24)
				{
					boxesImages[13].sprite = transparente;
				}

				ActiveEvent(num);
				break;

			case "LevelS03":
				// The boss sits at fixed index 18. Indices 19 to 26 hold side branches, so the
				// boss is not the last box here.
				boxesImages[18].sprite = boss;
                bossSlot = 18;

				DesactiveBoxes(num);
				if (num != boxes.Length)
				{
					if (num != boxes.Length - 1)
						boxes[num + 1].interactable = true;
					boxesImages[num].sprite = player;
					// Excludes the branch starts 19 and 25 and arrivals from the branch ends 24
					// and 26.
					if (num != 19 && btnMapAnterior != 24 && btnMapAnterior != 26 && num != 25 && btnMapAnterior != -1)
					{
						boxesImages[num - 1].sprite = transparente;
					}
				}
				if (num == 2)
				{
					DesactiveBoxes(num);
					boxes[3].interactable = true;
					boxes[19].interactable = true;
				}
				else if (num == 5)
				{
					DesactiveBoxes(num);
					boxes[6].interactable = true;
					boxes[25].interactable = true;
					if (btnMapAnterior == 24)
					{
						boxesImages[24].sprite = transparente;
					}
				}
				else if (num == 19)
				{
					boxesImages[2].sprite = transparente;
				}
				else if (num == 24)
				{
					DesactiveBoxes(num);
					// The branch from 2 through 19 ends at 24 and rejoins the main route at 5.
					boxes[5].interactable = true;
				}
				else if (num == 25)
				{
					boxesImages[5].sprite = transparente;
				}
				else if (num == 26)
				{
					DesactiveBoxes(num);
					// A second branch entered at 25 from 5 ends at 26 and rejoins at 12.
					boxes[12].interactable = true;
				}
				else if (num == 12 && btnMapAnterior == 26)
				{
					// 12 is also reached normally from 11. The image of 26 is cleared only when
					// the player actually arrived from 26.
					boxesImages[26].sprite = transparente;
				}
				ActiveEvent(num);
				break;

			case "LevelS04":
				// The boss is at 14. The branch 15 to 17 forks off 9 and rejoins at 11.
				boxesImages[14].sprite = boss;
                bossSlot = 14;

				DesactiveBoxes(num);
				if (num != boxes.Length)
				{
					if (num != boxes.Length - 1)
						boxes[num + 1].interactable = true;
					boxesImages[num].sprite = player;
					// Arriving at 11 from 17 or starting the branch at 15 would make num-1 the
					// wrong box to clear.
					if (num != 15 && btnMapAnterior != 17 && btnMapAnterior != -1)
					{
						boxesImages[num - 1].sprite = transparente;
					}
				}
				if (num == 9)
				{
					DesactiveBoxes(num);
					boxes[10].interactable = true;
					boxes[15].interactable = true;
				}
				else if (num == 11)
				{
					DesactiveBoxes(num);
					boxes[12].interactable = true;
					if (btnMapAnterior == 17)
					{
						boxesImages[17].sprite = transparente;
					}
				}
				else if (num == 15)
				{
					boxesImages[9].sprite = transparente;
				}
				else if (num == 17)
				{
					DesactiveBoxes(num);
					boxes[11].interactable = true;
				}
				ActiveEvent(num);
				break;

			case "LevelS05":
				boxesImages[15].sprite = boss;
                bossSlot = 15;

				DesactiveBoxes(num);
				if (num != boxes.Length)
				{
					if (num != boxes.Length - 1)
						boxes[num + 1].interactable = true;
					boxesImages[num].sprite = player;
					// Level S05 mirrors S03: branch 16 to 21 runs from 2 back to 5, and branch 22
					// to 23 runs from 5 to 12, with the boss at 15.
					if (num != 16 && btnMapAnterior != 21 && num != 22 && btnMapAnterior != 23 && btnMapAnterior != -1)
					{
						boxesImages[num - 1].sprite = transparente;
					}
				}
				if (num == 2)
				{
					DesactiveBoxes(num);
					boxes[3].interactable = true;
					boxes[16].interactable = true;
				}
				else if (num == 5)
				{
					DesactiveBoxes(num);
					boxes[6].interactable = true;
					boxes[22].interactable = true;
					if (btnMapAnterior == 21)
					{
						boxesImages[21].sprite = transparente;
					}
				}
				else if (num == 16)
				{
					boxesImages[2].sprite = transparente;
				}
				else if (num == 21)
				{
					DesactiveBoxes(num);
					boxes[5].interactable = true;
				}
				else if (num == 22)
				{
					boxesImages[5].sprite = transparente;
				}
				else if (num == 23)
				{
					DesactiveBoxes(num);
					boxes[12].interactable = true;
				}
				else if (num == 12 && btnMapAnterior == 23)
				{
					// As in S03, 12 clears 23's image only when reached from 23, not from 11.
					boxesImages[23].sprite = transparente;
				}
				ActiveEvent(num);
				break;

			case "LevelM01":
				boxesImages[boxes.Length - 1].sprite = boss;
                bossSlot = boxes.Length - 1;

				// When flag is set, the scroll view is put back to the last saved position, once,
				// and flag is cleared so later clicks skip the restore.
				if (flag)
                {
					myScrollRect.horizontalNormalizedPosition = positionOfScroll;
					flag = false;
				}
				// The current scroll position is saved on every click so a later restore returns
				// to where the player last clicked.
				positionOfScroll = myScrollRect.horizontalNormalizedPosition;

				DesactiveBoxes(num);
				if (num != boxes.Length)
				{
					if (num != boxes.Length - 1)
						boxes[num + 1].interactable = true;
					boxesImages[num].sprite = player;
					// Branch 17 to 23 forks at 8 and rejoins at 16, and 16 then opens 24.
					if (num != 24 && num != 17 && btnMapAnterior != 23 && btnMapAnterior != -1)
					{
						boxesImages[num - 1].sprite = transparente;
					}
				}
				if (num == 8)
				{
					// Fork: 9 continues the main route, and 17 enters the branch.
					DesactiveBoxes(num);
					boxes[9].interactable = true;
					boxes[17].interactable = true;
				}
				else if (num == 16)
				{
					DesactiveBoxes(num);
					boxes[24].interactable = true;
					if (btnMapAnterior == 17)
					{
						boxesImages[17].sprite = transparente;
					}
					if(btnMapAnterior == 23)
					{
						boxesImages[23].sprite = transparente;
					}
				}
				else if (num == 17)
				{
					boxesImages[8].sprite = transparente;
				}
				else if (num == 23)
				{
					DesactiveBoxes(num);
					boxes[16].interactable = true;
				}
				else if (num == 24)
				{
					boxesImages[16].sprite = transparente;
				}
		
                ActiveEvent(num);
                break;

			case "LevelM02":
				boxesImages[25].sprite = boss;
                bossSlot = 25;

				if (flag)
				{
					myScrollRect.horizontalNormalizedPosition = positionOfScroll;
					flag = false;
				}
				positionOfScroll = myScrollRect.horizontalNormalizedPosition;

				DesactiveBoxes(num);
				if (num != boxes.Length)
				{
					if (num != boxes.Length - 1)
						boxes[num + 1].interactable = true;
					boxesImages[num].sprite = player;
					// Level M02 has one branch, 26 to 36, from 5 to 17. The boss is fixed at 25,
					// just before the branch indices.
					if (num != 26 && btnMapAnterior != 36 && btnMapAnterior != -1)
					{
						boxesImages[num - 1].sprite = transparente;
					}
				}
				if (num == 5)
				{
					DesactiveBoxes(num);
					boxes[6].interactable = true;
					boxes[26].interactable = true;
				}
				else if (num == 17)
				{
					DesactiveBoxes(num);
					boxes[18].interactable = true;
					if (btnMapAnterior == 36)
					{
						boxesImages[36].sprite = transparente;
					}
				}
				else if (num == 26)
				{
					boxesImages[5].sprite = transparente;
				}
				else if (num == 36)
				{
					DesactiveBoxes(num);
					boxes[17].interactable = true;
				}
				ActiveEvent(num);
				break;

			case "LevelM03":
				boxesImages[29].sprite = boss;
                bossSlot = 29;

				if (flag)
				{
					myScrollRect.horizontalNormalizedPosition = positionOfScroll;
					flag = false;
				}
				positionOfScroll = myScrollRect.horizontalNormalizedPosition;

				DesactiveBoxes(num);
				if (num != boxes.Length)
				{
					if (num != boxes.Length - 1)
						boxes[num + 1].interactable = true;
					boxesImages[num].sprite = player;
					// Level M03 has three branches: 30 to 38 (from 5 back to 15), 39 to 44 (from 5
					// back to 34) and 45 to 47 (from 22 back to 28). Their entries and exits are
					// excluded from the num-1 clear.
					if (num != 30 && btnMapAnterior != 38 && num != 39 && btnMapAnterior != 44 && num != 45 
						&& btnMapAnterior != 47 && btnMapAnterior != -1)
					{
						boxesImages[num - 1].sprite = transparente;
					}
				}
				if (num == 5) 
				{
					// Three-way choice at 5: main route 6, or either branch start 30 or 39.
					DesactiveBoxes(num);
					boxes[6].interactable = true;
					boxes[30].interactable = true;
					boxes[39].interactable = true;
				}
				else if (num == 22)
				{
					DesactiveBoxes(num);
					boxes[23].interactable = true;
					boxes[45].interactable = true;
				}
				else if (num == 15)
				{
					DesactiveBoxes(num);
					boxes[16].interactable = true;
					if (btnMapAnterior == 38)
					{
						boxesImages[38].sprite = transparente;
					}
				}
				else if (num == 34)
				{
					DesactiveBoxes(num);
					boxes[35].interactable = true;
					if (btnMapAnterior == 44)
					{
						boxesImages[44].sprite = transparente;
					}
				}
				else if (num == 28)
				{
					DesactiveBoxes(num);
					// Clicking 28 opens 29, which is the boss slot in this level.
					boxes[29].interactable = true;
					if (btnMapAnterior == 47)
					{
						boxesImages[47].sprite = transparente;
					}
				}
				else if (num == 30)
				{
					boxesImages[5].sprite = transparente;
				}
				else if (num == 39)
				{
					boxesImages[5].sprite = transparente;
				}
				else if (num == 45)
				{
					boxesImages[22].sprite = transparente;
				}
				else if (num == 44)
				{
					DesactiveBoxes(num);
					boxes[34].interactable = true;
				}
				else if (num == 38)
				{
					DesactiveBoxes(num);
					boxes[15].interactable = true;
				}
				else if (num == 47)
				{
					DesactiveBoxes(num);
					boxes[28].interactable = true;
				}
				ActiveEvent(num);
				break;

			case "LevelM04":
				boxesImages[29].sprite = boss;
                bossSlot = 29;

				if (flag)
				{
					myScrollRect.horizontalNormalizedPosition = positionOfScroll;
					flag = false;
				}
				positionOfScroll = myScrollRect.horizontalNormalizedPosition;

				DesactiveBoxes(num);
				if (num != boxes.Length)
				{
					if (num != boxes.Length - 1)
						boxes[num + 1].interactable = true;
					boxesImages[num].sprite = player;
					// Level M04 handles two independent forks: 3 into 30 to 38 back to 9, and 19
					// into 39 to 41 back to 27.
					if (num != 30 && btnMapAnterior != 38 && num != 39 && btnMapAnterior != 41 && btnMapAnterior != -1)
					{
						boxesImages[num - 1].sprite = transparente;
					}
				}
				if (num == 3)
				{
					DesactiveBoxes(num);
					boxes[4].interactable = true;
					boxes[30].interactable = true;
				}
				else if (num == 9)
				{
					DesactiveBoxes(num);
					boxes[10].interactable = true;
					if (btnMapAnterior == 38)
					{
						boxesImages[38].sprite = transparente;
					}
				}
				else if (num == 30)
				{
					boxesImages[3].sprite = transparente;
				}
				else if (num == 38)
				{
					DesactiveBoxes(num);
					boxes[9].interactable = true;
				}

				// A separate if-chain for the second fork. Its indices do not overlap the first
				// chain, so at most one chain acts on a click.
				if (num == 19)
				{
					DesactiveBoxes(num);
					boxes[20].interactable = true;
					boxes[39].interactable = true;
				}
				else if (num == 27)
				{
					DesactiveBoxes(num);
					boxes[28].interactable = true;
					if (btnMapAnterior == 41)
					{
						boxesImages[41].sprite = transparente;
					}
				}
				else if (num == 39)
				{
					boxesImages[19].sprite = transparente;
				}
				else if (num == 41)
				{
					DesactiveBoxes(num);
					boxes[27].interactable = true;
				}
				ActiveEvent(num);
				break;

			case "LevelM05":
				boxesImages[24].sprite = boss;
                bossSlot = 24;

				if (flag)
				{
					myScrollRect.horizontalNormalizedPosition = positionOfScroll;
					flag = false;
				}
				positionOfScroll = myScrollRect.horizontalNormalizedPosition;

				DesactiveBoxes(num);
				if (num != boxes.Length)
				{
					if (num != boxes.Length - 1)
						boxes[num + 1].interactable = true;
					boxesImages[num].sprite = player;
					// Level M05 has three fork regions, each handled by its own if-chain with
					// disjoint indices: 2 into 25 to 27 back to 6; 9 into 28 or 31 back to 17 via
					// 30 or 37; and 19 into 38 to 40 back to 23.
					if (num != 25 && btnMapAnterior != 27 && num != 28 && btnMapAnterior != 30 
						&& num != 31 && btnMapAnterior != 37 && num != 38 && btnMapAnterior != 40 && btnMapAnterior != -1)
					{
						boxesImages[num - 1].sprite = transparente;
					}
				}
				if (num == 2)
				{
					DesactiveBoxes(num);
					boxes[3].interactable = true;
					boxes[25].interactable = true;
				}
				else if (num == 6)
				{
					DesactiveBoxes(num);
					boxes[7].interactable = true;
					if (btnMapAnterior == 27)
					{
						boxesImages[27].sprite = transparente;
					}
				}
				else if (num == 25)
				{
					boxesImages[2].sprite = transparente;
				}
				else if (num == 27)
				{
					DesactiveBoxes(num);
					boxes[6].interactable = true;
				}

				if (num == 9)
				{
					DesactiveBoxes(num);
					boxes[10].interactable = true;
					boxes[28].interactable = true;
					// Three-way fork: 10 on the main route, or branch starts 28 and 31.
					boxes[31].interactable = true;
				}
				else if (num == 17)
				{
					DesactiveBoxes(num);
					boxes[18].interactable = true;
					if (btnMapAnterior == 30)
					{
						boxesImages[30].sprite = transparente;
					}
					if (btnMapAnterior == 37)
					{
						boxesImages[37].sprite = transparente;
					}
				}
				else if (num == 28 || num == 31)
				{
					// Either branch start is entered from 9, so 9's image is cleared.
					boxesImages[9].sprite = transparente;
				}
				else if (num == 30 || num == 37)
				{
					// Both branch ends rejoin at 17.
					DesactiveBoxes(num);
					boxes[17].interactable = true;
				}

				if (num == 19)
				{
					DesactiveBoxes(num);
					boxes[20].interactable = true;
					boxes[38].interactable = true;
				}
				else if (num == 23)
				{
					DesactiveBoxes(num);
					boxes[24].interactable = true;
					if (btnMapAnterior == 40)
					{
						boxesImages[40].sprite = transparente;
					}
				}
				else if (num == 38)
				{
					boxesImages[19].sprite = transparente;
				}
				else if (num == 40)
				{
					DesactiveBoxes(num);
					boxes[23].interactable = true;
				}
				ActiveEvent(num);
				break;

			// Unrecognised object names change no boxes or sprites, but btnMap and btnMapAnterior
			// are still updated.
			default:
				break;
		}
		// Stored last, so every condition above saw the previous click. The next call then treats
		// this box as where the player came from.
		btnMapAnterior = num;
	}

	/// <summary>
	/// Leaves exactly one box clickable, num. num must be a valid index, or boxes[num] throws
	/// IndexOutOfRangeException after all boxes have already been locked.
	/// </summary>
	void DesactiveBoxes(int num)
	{
		for (int a = 0; a < boxes.Length; a++)
		{
			boxes[a].interactable = false;
		}
		boxes[num].interactable = true;
	}

	/// <summary>
	/// Spanish text is used only when the system language is Spanish. English and every other
	/// language get the English string.
	/// </summary>
	void Traduccion(Text texto, string english, string spanish)
	{
		switch (Application.systemLanguage)
		{
			case SystemLanguage.English:
				texto.text = english;
				break;
			case SystemLanguage.Spanish:
				texto.text = spanish;
				break;
			default:
				texto.text = english;
				break;
		}
	}
}
