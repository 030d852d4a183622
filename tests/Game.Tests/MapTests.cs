/*
 * Drives the Map scene through the Play harness's player commands: each test boots a run to the
 * Lobby, goes to the Map with a layout seed, taps boxes and buttons, then checks the static state
 * they leave in DataBase, TurnBehaviour, MapBehaviour and the ally roster. A "seed n" command sets
 * Random just before the tap it governs, so loot, events and trap damage come out the same on
 * every run. Boot must come before ToMap, and each seed before its tap.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MapTests : Play
{
    static string Scene() { return SceneManager.GetActiveScene().name; }

    [Fact]
    public void WalkLevel2ThroughLootKnightAndTrapToTheBossFight()
    {
        Boot();
        DataBase.levelCompleted[1] = 1;
        ToMap(2, 6, "Hard");   // LevelS01 (Maps[1]), difficulty "Normal": loot 6, event 8, trap 9, fights 11 12, boss 14
        var map = Find<MapBehaviour>();
        Assert.Equal("LevelS01", map.name);
        // This array pins the seeded layout; every box number below leans on it, so a change in
        // event placement breaks the whole walk.
        Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 2, 0, 4, 3, 2, 1, 1, 0, 0 }, MapBehaviour.eventSlotsId);
        // Do returns what the commands printed, so a tap on a box the path has not reached yet is
        // seen through the "(not interactable)" text.
        Assert.Contains("(not interactable)", Do("click MapBehaviour.boxes 10"));
        // Opening boxes 1 and 2 makes both box 3 and box 10 reachable.
        Do("click MapBehaviour.boxes 1", "click MapBehaviour.boxes 2");
        Assert.True(map.boxes[3].interactable && map.boxes[10].interactable);

        Do("click MapBehaviour.boxes 3", "click MapBehaviour.boxes 4", "click MapBehaviour.boxes 5", "seed 0", "click MapBehaviour.boxes 6");
        Assert.Equal("Gold Treasure Pendant", map.ObtainedItemText.text);
        Assert.Equal(1, DataBase.trashItems[7]);
        Do("MapBehaviour.CloseMenus 0", "click MapBehaviour.boxes 7", "seed 0", "click MapBehaviour.boxes 8");
        Assert.Equal("Forgotten Knight", map.eventTitle.text);
        Do("click MapBehaviour.eventOptionsBtnFunction 0", "click MapBehaviour.eventOptionsBtnFunction 2");
        Assert.Equal(150, TurnBehaviour.obtainedGold);
        Assert.False(map.eventBG.activeSelf);
        Do("seed 2", "click MapBehaviour.boxes 9");
        Assert.Equal("28 / 33", map.alliesHP[0].text);

        // The boss fight loads between 0.9 s and 1.0 s after the tap: the scene is still Map after
        // "wait 0.9" and Game after 0.1 s more.
        Do("click MapBehaviour.boxes 14", "seed 0", "wait 0.9");
        Assert.Equal("Map", Scene());
        Do("wait 0.1");
        Assert.Equal("Game", Scene());
        Assert.True(MapBehaviour.bossBattle);
        Assert.Equal(new[] { 3, 2 }, EnemyManager.enemies.Take(2).Select(e => e.Id));
        Assert.Equal(new[] { 20, 30 }, EnemyManager.enemies.Take(2).Select(e => e.Hp));   // Hp 10 and 15, doubled
    }

    [Fact]
    public void InventoryShowsTheLootAndRunningAwayRestoresTheParty()
    {
        Boot();
        ToMap(1, 4);   // LevelS04: loot 1, event 4, trap 8, fight 9
        var selector = Find<MapSelector>();
        Do("MapSelector.Inventory");
        Assert.True(selector.inventory.activeSelf);
        Assert.Null(selector.goldItemsImages[0].sprite);   // nothing looted yet
        Do("MapSelector.CloseInventory", "seed 0", "click MapBehaviour.boxes 1", "MapBehaviour.CloseMenus 0");
        // Range(2, 6) taps boxes 2 to 7, then the trap on box 8 with seed 2 takes ally 1 from 33
        // to 30 Hp.
        Do(Enumerable.Range(2, 6).Select(i => "click MapBehaviour.boxes " + i).Concat(new[] { "seed 2", "click MapBehaviour.boxes 8" }).ToArray());
        Assert.Equal(30, Ally(1).Hp);

        Do("MapSelector.Inventory");
        Assert.Equal(selector.goldItemsSprites[2], selector.goldItemsImages[0].sprite);
        Assert.Equal("1", selector.goldItemsText[0].text);
        // CloseRunaway only hides the confirm panel; RunAway2 confirms, goes back to the Lobby and
        // resets the run: Hp back to 33, maxHP[0] and every trashItems entry to -1.
        Do("MapSelector.RunAway", "MapSelector.CloseRunaway");
        Assert.False(selector.runaway.activeSelf);
        Do("MapSelector.RunAway", "MapSelector.RunAway2");
        Assert.Equal("Lobby", Scene());
        Assert.Equal(33, Ally(1).Hp);
        Assert.Equal(-1, DataBase.maxHP[0]);
        Assert.All(DataBase.trashItems, n => Assert.Equal(-1, n));
    }

    [Fact]
    public void TheMagesHealCanBePaidWithExactly200Gold()
    {
        Boot();
        ToMap(1);   // LevelS04: event 1
        var map = Find<MapBehaviour>();
        // Exactly 200 gold makes the first option fully opaque (alpha 1); paying it takes the gold
        // to 0 and heals ally 1 from 10 to 25.
        TurnBehaviour.obtainedGold = 200;
        Do("seed 15", "click MapBehaviour.boxes 1");
        Assert.Equal("Unknown Mage", map.eventTitle.text);
        Assert.Equal(1f, map.eventOptions[0].color.a);
        Ally(1).Hp = 10;
        Do("click MapBehaviour.eventOptionsBtnFunction 0");
        Assert.Equal(0, TurnBehaviour.obtainedGold);
        Assert.Equal(25, Ally(1).Hp);
        Do("click MapBehaviour.eventOptionsBtnFunction 2");
        Assert.False(map.eventBG.activeSelf);
    }

    /// <summary>
    /// A tap on the covered option does nothing, and the event still closes after two taps on
    /// option 2.
    /// </summary>
    [Theory]
    [InlineData(2, 1)]    // Ambush: no gold to give
    [InlineData(15, 0)]   // Unknown Mage: under 200 gold
    public void ACoveredEventOptionLeavesTheOthersWorking(int seed, int covered)
    {
        Boot();
        ToMap(1);   // LevelS04: event 1
        Do("seed " + seed, "click MapBehaviour.boxes 1", "click MapBehaviour.eventOptionsBtnFunction " + covered);
        Do("click MapBehaviour.eventOptionsBtnFunction 2", "click MapBehaviour.eventOptionsBtnFunction 2");
        Assert.False(Find<MapBehaviour>().eventBG.activeSelf);
    }

    /// <summary>
    /// The Hp given equals the trap's highest damage for that mode, which seed 4 rolls; e.g.
    /// Nightmare with 10 Hp takes 10 but stops at 1, not 0. With lessDmgTrap 15 the reduced damage
    /// is checked against 1 Hp.
    /// </summary>
    [Theory]
    [InlineData("Normal", 57, 0, 5)]      // "Fácil": 1..5 damage
    [InlineData("Hard", 57, 0, 7)]        // "Normal": 3..7
    [InlineData("Nightmare", 2, 0, 10)]   // "Difícil": 5..10
    [InlineData("Hard", 57, 15, 1)]       // 15% of the damage (a Monk leader's passive)
    [InlineData("Nightmare", 2, 15, 1)]
    public void ATrapThatTakesAllTheHpLeavesTheAllyAt1(string mode, int layout, int lessDmgTrap, int hp)
    {
        Boot();
        ToMap(1, layout, mode);   // trap on box 1
        Assert.Equal(3, MapBehaviour.eventSlotsId[1]);
        DataBase.lessDmgTrap = lessDmgTrap;
        Ally(1).Hp = hp;
        Do("seed 4", "click MapBehaviour.boxes 1");   // the trap's highest damage
        Assert.Equal(1, Ally(1).Hp);
    }

    [Fact]
    public void TheRunsInventoryShowsTheLastAscendItem()
    {
        Boot();
        ToMap(1, 4);
        Do("seed 18", "click MapBehaviour.boxes 1");   // Goblin Medal: ascendItems[20]
        Assert.Equal(1, DataBase.ascendItems[20]);
        Do("MapSelector.Inventory");
        var selector = Find<MapSelector>();
        Assert.Equal(selector.ascendItemsSprites[20], selector.ascendItemsImages[0].sprite);
        Assert.Equal("1", selector.ascendItemsText[0].text);
    }

    /// <summary>
    /// Buying the item again after running away leaves it at one use, not two.
    /// </summary>
    [Fact]
    public void AnItemBoughtAgainAfterRunningAwayStartsWithOneUse()
    {
        Boot();
        ToMap(1, 1, "Normal", "MenuBuyItemsManager.Items 1");
        Assert.Equal(1, InitManager.items[0].Uses);
        Do("MapSelector.RunAway2", "ButtonsManager.OpenMenu 5", "SelecMapManager.ButtonNormalMode 1", "MenuBuyItemsManager.Items 1");
        Assert.Equal(1, InitManager.items[0].Uses);
    }
}
