using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The steps from the Lobby to a fight and through it, as a player taps them.</summary>
public abstract class FightPlay : Play
{
    protected static string Scene() { return SceneManager.GetActiveScene().name; }

    /// <summary>Lobby: equips the roster ids in party slots 0.. (0 leaves the slot empty), makes a leader, buys the shop
    /// items, picks the level (Normal: easy; Hard; Nightmare) and goes to the Map.</summary>
    protected void ToMap(int level, int leader, int[] items, params int[] ids) { ToMap("Normal", level, leader, items, ids); }

    protected void ToMap(string mode, int level, int leader, int[] items, params int[] ids)
    {
        for (int i = 0; i < ids.Length; i++) DataBase.allySlotId[i] = ids[i];
        Do("ButtonsManager.OpenMenu 1", "MenuAlliesManager.ActuImgInvt");
        for (int i = 0; i < ids.Length; i++)
            if (ids[i] > 0) Do("MenuAlliesManager.ButtonSelecSlot " + i, "MenuAlliesManager.ButtonOpenInfo " + i, "MenuAlliesManager.ButtonEquip");
        if (leader >= 0) Do("MenuAlliesManager.ButtonSelecSlot " + leader, "MenuAlliesManager.ButtonMakeLeader");
        Do("ButtonsManager.OpenMenu 5", "SelecMapManager.Button" + mode + "Mode " + level);
        foreach (var item in items) Do("MenuBuyItemsManager.Items " + item);
        Do("SelecMapManager.Ready", "wait 0.5");
        Assert.Equal("Map", Scene());
    }

    /// <summary>Map: taps the boxes the layout opens, an enemy (or the boss) box first, until a
    /// fight loads; then lets the 3 s countdown run.</summary>
    protected void ToFight(bool countdown = true)
    {
        for (int n = 0; n < 60 && Scene() == "Map"; n++)
        {
            var map = Find<MapBehaviour>();
            var open = Enumerable.Range(0, map.boxes.Length).Where(i => i != MapBehaviour.btnMap && map.boxes[i].interactable).ToList();
            int box = open.Where(i => MapBehaviour.eventSlotsId[i] == 1).DefaultIfEmpty(open.Max()).First();
            Do("click MapBehaviour.boxes " + box, "wait 1.1");
        }
        Assert.Equal("Game", Scene());
        if (countdown) Do("wait 3.1");
    }

    /// <summary>Map or Game: fights on (continue back to the Map after each win) until the boss is
    /// beaten or the party falls, then taps through to the last screen.</summary>
    protected void ToLastScreen()
    {
        for (int n = 0; n < 20; n++)
        {
            if (Scene() == "Map") ToFight();
            Fight();
            if (MapBehaviour.bossBattle || InitManager.allies.All(a => a == null)) break;
            Do("ButtonsManager.GotoMap", "wait 0.2");
        }
        Do("TurnBehaviour.LastScreenCaller", "wait 2");
    }

    /// <summary>Game: lets the enemies act until it is an ally's turn.</summary>
    protected void WaitAllyTurn()
    {
        for (int n = 0; n < 20 && (TurnBehaviour.enemyTurn || AllyBehaviour.spellActivated); n++) Do("wait 0.5");
    }

    /// <summary>Game: on each ally's turn taps Spell1 (or the spell spellOf gives for its id) and
    /// the first target it marks (or the button targetOf gives), until one side is gone; then lets
    /// the result screen come up.</summary>
    protected void Fight(System.Action each = null, System.Func<int, int> spellOf = null, System.Func<int, int> targetOf = null)
    {
        var allyBehaviour = Find<AllyBehaviour>();
        for (int n = 0; n < 400 && EnemyManager.enemies.Any(e => e != null) && InitManager.allies.Any(a => a != null); n++)
        {
            if (!TurnBehaviour.enemyTurn && !AllyBehaviour.spellActivated && TurnBehaviour.activeTurn >= 0 && InitManager.allies[TurnBehaviour.activeTurn] != null
                && !ActionBehaviour.stuned[TurnBehaviour.activeTurn])
            {
                Do("AllyBehaviour.Spell" + (spellOf?.Invoke(InitManager.allies[TurnBehaviour.activeTurn].Id) ?? 1));
                int k = Enumerable.Range(0, 8).FirstOrDefault(i => allyBehaviour.atkIndicators[i].activeSelf);
                if (!allyBehaviour.atkIndicators[k].activeSelf) Do("AllyBehaviour.CancelSpell", "AllyBehaviour.Spell1");
                k = Enumerable.Range(0, 8).FirstOrDefault(i => allyBehaviour.atkIndicators[i].activeSelf);
                Do("click AllyBehaviour.charBtns " + (targetOf?.Invoke(InitManager.allies[TurnBehaviour.activeTurn].Id) is int t && t >= 0 ? t : k));
            }
            Do("wait 0.5");
            each?.Invoke();
        }
        Do("wait 3.5");
    }
}

public class FightTests : FightPlay
{
    [Fact]
    public void ALevelIsPlayedFromTheLobbyToTheBossAndBack()
    {
        Boot();
        DataBase.currency[0] = 1000;
        Ally(1).Experience = 900;
        ToMap(1, 0, new[] { 1, 1, 5 }, 1, 2, 3, 4);
        ToFight(countdown: false);
        Do("wait 2.8");
        Assert.Equal("", Find<TurnBehaviour>().turnText.text);
        Do("wait 0.3");
        Assert.Equal("Turns: 1", Find<TurnBehaviour>().turnText.text);
        var fighters = InitManager.allies.Select(a => a?.Initiative ?? -1).Concat(EnemyManager.enemies.Select(e => e?.Initiative ?? -1)).ToArray();
        Assert.Equal(fighters.Max(), fighters[TurnBehaviour.activeTurn + (TurnBehaviour.enemyTurn ? 4 : 0)]);
        // The Forest Shooter (initiative 7) goes first; its Spell1 marks the enemies, so a tap on an ally does nothing.
        int me = TurnBehaviour.activeTurn, hp = EnemyManager.enemies[0].Hp;
        Do("AllyBehaviour.Spell1", "click AllyBehaviour.charBtns 2", "wait 2");
        Assert.Equal(me, TurnBehaviour.activeTurn);
        Do("click AllyBehaviour.charBtns 4", "wait 1.3");
        Assert.True(EnemyManager.enemies[0].Hp < hp);
        Assert.NotEqual(me, TurnBehaviour.activeTurn);
        WaitAllyTurn();
        Do("AllyBehaviour.Item1", "click AllyBehaviour.charBtns " + TurnBehaviour.activeTurn, "wait 1.3");
        Assert.Equal(1, InitManager.items[0].Uses);
        Fight();
        Assert.Equal("Game", Scene());
        Do("ButtonsManager.GotoMap", "wait 0.2");
        int ads = UnityEngine.Advertisements.Advertisement.shown.Count, gold = DataBase.currency[0];
        ToLastScreen();
        Assert.Equal(ads + 1, UnityEngine.Advertisements.Advertisement.shown.Count);
        Assert.Equal(1, DataBase.levelCompleted[1]);
        Assert.True(DataBase.currency[0] > gold);
        Assert.Equal(2, Ally(1).Level);
        Assert.Equal("2", Find<TurnBehaviour>().alliesLvlUp[0].text);
        Do("ButtonsManager.BacktoLobby", "wait 0.2");
        Assert.Equal("Lobby", Scene());
        Assert.DoesNotContain("exception", output.ToString());
    }

    [Fact]
    public void InfoPanelsShowTheFightersAndTheLevelRewards()
    {
        Boot();
        ToMap("Nightmare", 1, 0, new int[0], 1, 2);
        ToFight();
        var gui = Find<GuiBehaviour>();
        WaitAllyTurn();
        int me = TurnBehaviour.activeTurn;
        Do("GuiBehaviour.ButtonOpenInfoEnemies 1");
        Assert.Equal(EnemyManager.enemies[1].Name, gui.nameEnemy.text);
        // Viewing the other ally out of turn: the spell button then does nothing.
        Do("GuiBehaviour.ButtonOpenInfoAllies " + (1 - me), "AllyBehaviour.Spell1");
        Assert.Equal("INIT: " + InitManager.allies[1 - me].Initiative, gui.init.text);
        Assert.False(AllyBehaviour.spellActivated);
        Do("lang Spanish", "GuiBehaviour.ButtonOpenInfoAllies " + me, "AllyBehaviour.Spell1");
        Assert.Equal("INI: " + InitManager.allies[me].Initiative, gui.init.text);
        Assert.True(AllyBehaviour.spellActivated);
        // Switching to the items cancels the spell; switching back shows the spells again.
        Do("GuiBehaviour.ButtonChangeSpellsItems");
        Assert.False(AllyBehaviour.spellActivated || gui.spells.activeSelf);
        Do("GuiBehaviour.ButtonChangeSpellsItems");
        Assert.True(gui.spells.activeSelf && !gui.items.activeSelf);
        ToLastScreen();
        var turns = Find<TurnBehaviour>();
        Do("TurnBehaviour.OpenInfoLevelRewards 0");
        Assert.Equal("TurnBehaviour.spritesRewards[1]", turns.imgRewards[0].sprite.name);
        Assert.True(turns.m_RewardLevelUp.activeSelf);
        Do("TurnBehaviour.CloseInfoLevelRewards");
        Assert.False(turns.m_RewardLevelUp.activeSelf);
    }

    [Fact]
    public void AQuestAdvancedByARunIsClaimedBackInTheLobby()
    {
        // Quest 1 (20 fights with skeletons) at 19: a fight with goblins only does not count, one with skeletons does.
        Boot(11);
        DataBase.questInt[1] = 19;
        Do("QuestBehaviour.OpenInfoQuest 1", "QuestBehaviour.ActiveQuest");
        ToMap(1, 0, new int[0], 1, 2, 3, 4);
        ToFight();
        Assert.DoesNotContain(EnemyManager.enemies, e => e != null && e.Id <= 3);
        Fight();
        Assert.Equal((19, 1), (DataBase.questInt[1], DataBase.questCompleted[1]));
        Do("ButtonsManager.GotoMap", "wait 0.2");
        ToFight();
        Fight();
        Assert.Equal(2, DataBase.questCompleted[1]);
        ToLastScreen();
        Do("ButtonsManager.BacktoLobby", "wait 0.2", "QuestBehaviour.OpenInfoQuest 1");
        Assert.True(Find<QuestBehaviour>().buttonReward.activeSelf);
        int gold = DataBase.currency[0];
        Do("QuestBehaviour.GiveRewards");
        Assert.Equal((gold + 500, 3), (DataBase.currency[0], DataBase.questCompleted[1]));
    }
}
