using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class FightFaultTests : FightPlay
{
    [Fact]
    public void TiesOnTheTopInitiativeAreDrawnAmongAllTiedFighters()
    {
        // Goblins 10 and 11 (initiative 3) against allies of initiative 2 and 1: enemy slot 5 sometimes goes first.
        Boot(17);
        ToMap(1, -1, new int[0], 1, 7);
        ToFight();
        Assert.Equal(new[] { 10, 11 }, EnemyManager.enemies.Take(2).Select(e => e.Id));
        bool fiveFirst = false;
        Fight(() => fiveFirst |= TurnBehaviour.enemyTurn && TurnBehaviour.activeTurn == 1 && !TurnBehaviour.passedTurn[4] && EnemyManager.enemies[0] != null);
        Assert.True(fiveFirst);

        // With the Bandit Archer (initiative 3) in slot 0 the three tie: no draw falls on an empty entry.
        Boot(17);
        ToMap(1, -1, new int[0], 5, 1, 7);
        ToFight();
        int lowest = 0;
        Fight(() => lowest = System.Math.Min(lowest, TurnBehaviour.activeTurn));
        Assert.Equal(0, lowest);
        Assert.DoesNotContain("exception", output.ToString());
        Assert.True(EnemyManager.enemies.All(e => e == null));
    }

    [Fact]
    public void GiantGoblinsDoubleStrikeHitsLivingAllies()
    {
        // Party slot 0 empty; the Green Giant Goblin (8) of level 11 strikes twice.
        Boot(1);
        DataBase.levelCompleted[10] = 1;
        ToMap(11, -1, new int[0], 0, 1, 2, 3);
        ToFight();
        Assert.Equal(8, EnemyManager.enemies[0].Id);
        Fight();
        Assert.True(EnemyManager.enemies.All(e => e == null));

        // A lone Bandit Smasher on Nightmare: both strikes can fall on him; he dies once and the fight is lost.
        Boot(5);
        DataBase.levelCompleted[10] = 1;
        ToMap("Nightmare", 11, -1, new int[0], 0, 7);
        ToFight();
        Fight();
        Assert.True(InitManager.allies.All(a => a == null) && EnemyManager.enemies.All(e => e == null));
        Assert.DoesNotContain("exception", output.ToString());
    }

    [Fact]
    public void AStunnedFighterLosesItsTurn()
    {
        // The Brute's Blunt Blow (Spell2) stuns skeletons; skeletons' blows stun allies, who then try a Bunch of Setus.
        foreach (int seed in new[] { 13, 31 })
        {
            Boot(seed);
            DataBase.currency[0] = 1000;
            ToMap(1, -1, new[] { 1, 1 }, 1, 7);
            int itemsWhileStunned = 0;
            for (int f = 0; f < 2; f++)
            {
                ToFight();
                Fight(() =>
                {
                    int me = TurnBehaviour.activeTurn, uses = InitManager.items[0].Uses;
                    if (TurnBehaviour.enemyTurn || !ActionBehaviour.stuned[me] || InitManager.allies[me] == null) return;
                    Do("AllyBehaviour.Item1", "click AllyBehaviour.charBtns " + me);
                    itemsWhileStunned += uses - InitManager.items[0].Uses;
                }, id => id == 1 ? 2 : 1);
                Do("ButtonsManager.GotoMap", "wait 0.2");
            }
            Assert.Equal(0, itemsWhileStunned);
            // Two easy fights won once each: no fighter acted twice and no victory was counted twice.
            Assert.Equal(200, DataBase.experience);
        }
    }

    [Fact]
    public void ATickThatKillsEndsThatTurnOnly()
    {
        // The Thief bleeds, the Shooter (Spell2) and the Shaman (Spell3) poison; goblins bleed and poison back.
        // A fighter dying of a tick must not count down the next fighter's bleeding a second time in the round.
        Boot(44);
        ToMap(1, -1, new int[0], 4, 2, 3);
        ToFight();
        var act = Find<ActionBehaviour>();
        var turns = Find<TurnBehaviour>();
        var drops = new Dictionary<string, int>();
        int[] last = (int[])act.turnsBleeding.Clone();
        Fight(() =>
        {
            for (int s = 0; s < 8; s++)
            {
                string key = turns.turnText.text + "/" + s;
                if (act.turnsBleeding[s] >= 0 && act.turnsBleeding[s] < last[s]) drops[key] = drops.GetValueOrDefault(key) + last[s] - act.turnsBleeding[s];
            }
            last = (int[])act.turnsBleeding.Clone();
        }, id => id == 2 ? 2 : id == 3 ? 3 : 1);
        Assert.NotEmpty(drops);
        Assert.All(drops.Values, d => Assert.Equal(1, d));
    }

    [Fact]
    public void KillingAnEnemyLeavesTheAlliesGuardAndStatesAlone()
    {
        // The Brute (slot 0) guards the Shooter (slot 1) with Spell3 each turn and bleeds from a Light Skeleton's cut
        // when the front enemy (index 0) falls.
        Boot(9);
        ToMap(1, -1, new int[0], 1, 2, 4);
        ToFight();
        var act = Find<ActionBehaviour>();
        string before = null, seen = null;
        Fight(() =>
        {
            if (seen == null && EnemyManager.enemies[0] == null) seen = before + " -> " + ActionBehaviour.targetToProtect[1] + "/" + act.turnsBleeding[0];
            before = ActionBehaviour.targetToProtect[1] + "/" + act.turnsBleeding[0];
        }, id => id == 1 ? 3 : 1);
        Assert.Equal("True/2 -> True/2", seen);
    }

    [Fact]
    public void AnEnemyReadsItsOwnCountersToRenewAGuard()
    {
        // The Brute (slot 0) guards the Shooter once, then attacks; the Slave Brute (slot 2) takes that guard over,
        // which leaves slot 0's guard counter at 0. The Brute Goblin (enemy 0) guards on its first turn; after that
        // it reads its own guard counter, not slot 0's, so here it attacks.
        Boot(1);
        ToMap(1, -1, new int[0], 1, 2, 17);
        ToFight();
        Assert.Equal(4, EnemyManager.enemies[0].Id);
        var goblin = Find<EnemyBehaviour>().enemyAnimators[0];
        int guards = 0, bruteTurns = 0;
        bool casting = false;
        Fight(() =>
        {
            if (goblin.GetBool("spell") && !casting) guards++;
            casting = goblin.GetBool("spell");
        }, id => id == 17 || id == 1 && bruteTurns++ == 0 ? 3 : 1, id => id == 17 ? 1 : -1);
        Assert.Equal(1, guards);
    }

    [Fact]
    public void MagicBoostAndWarCryBuffTheAllyTheyAreCastOn()
    {
        // Allies 24 (Magic Boost) and 30 (War Cry) cast their Spell3 on the Brute in slot 2 every turn.
        Boot(3);
        ToMap(1, -1, new int[0], 24, 30, 1);
        ToFight();
        int casters = 0, brute = 0;
        Fight(() =>
        {
            casters = System.Math.Max(casters, InitManager.allies.Take(2).Max(a => a?.BuffDmg ?? 0));
            brute = System.Math.Max(brute, InitManager.allies[2]?.BuffDmg ?? 0);
        }, id => id == 1 ? 1 : 3, id => id == 1 ? -1 : 2);
        Assert.Equal(0, casters);
        Assert.True(brute > 0);
    }

    [Fact]
    public void TheLeadersPassiveIsAddedInSlotZeroAndTakenOffExactly()
    {
        // A lone leader in slot 0 on Nightmare: the passive holds during the run; after running away and after a
        // run that ends on the last screen (here a lost fight), its stats are back where they were.
        foreach (int id in new[] { 29, 31, 32, 33 })
        {
            Boot();
            var ally = Ally(id);
            string Stats() => $"{ally.Hp} {ally.Armor} {ally.Critical} {ally.Accuracy} {ally.Dodge} {ally.Initiative}";
            string before = Stats();
            ToMap("Nightmare", 1, 0, new int[0], id);
            Assert.NotEqual(before, Stats());
            Do("MapSelector.RunAway2", "wait 0.2");
            Assert.Equal(before, Stats());
            ToMap("Nightmare", 1, 0, new int[0], id);
            ToLastScreen();
            Assert.Equal(-1, DataBase.maxHP[0]);
            Assert.Equal(before, Stats());
        }
    }

    [Fact]
    public void RunningAwayTakesThePassiveOffAnAllyThatFell()
    {
        // Leader 29 in slot 0, the Forest Brute in slot 1 falls in a fight (its slot is emptied), the party runs away.
        Boot();
        var ally = Ally(1);
        string Stats() => $"{ally.Hp} {ally.Armor} {ally.Critical} {ally.Accuracy} {ally.Dodge} {ally.Initiative}";
        string before = Stats();
        ToMap("Nightmare", 1, 0, new int[0], 29, 1);
        Assert.NotEqual(before, Stats());
        InitManager.allies[1] = null;
        Do("MapSelector.RunAway2", "wait 0.2");
        Assert.Equal(before, Stats());
    }

    [Fact]
    public void ItemsLeftAfterARunAreNotCarriedIntoTheNextPurchase()
    {
        // Two Bunches of Setus bought, none used, the run ends on the last screen; the next run's single bunch has 1 use.
        Boot();
        DataBase.currency[0] = 1000;
        ToMap("Nightmare", 1, 0, new[] { 1, 1 }, 8);
        ToLastScreen();
        Do("ButtonsManager.BacktoLobby", "wait 0.2", "ButtonsManager.OpenMenu 5", "SelecMapManager.ButtonNormalMode 1", "MenuBuyItemsManager.Items 1");
        Assert.Equal(1, InitManager.items[0].Uses);
    }
}
