// The keeper (MenuKepperManager): training, ascension and spells, tapped from the Lobby.
using System;
using System.Linq;
using Xunit;

/// <summary>
/// Each test builds a player through Player, taps the keeper's buttons through Tap and reads the
/// menu's fields through k, checking gold, items, levels and quest counters against the expected
/// numbers.
/// </summary>
public class KeeperTests : Play
{
    /// <summary>
    /// Set by Player after the second Boot, so it refers to the reloaded Lobby's keeper menu; a
    /// test may read it only after Player has run.
    /// </summary>
    MenuKepperManager k;

    /// <summary>A saved player past the tutorial with allies 1 (STR), 2 (RNG), 3 (WIS), 4 (DEX) in
    /// the keeper's slots 0-3 and the given state; a new run with the keeper's menu open.</summary>
    void Player(Action state)
    {
        // The first Boot gives a fresh player whose slot 0 already holds ally 1, as the rest of
        // the file assumes.
        Boot();
        DataBase.allySlotId[1] = 2; DataBase.allySlotId[2] = 3; DataBase.allySlotId[3] = 4;
        // The test's own changes are applied here, after the slots are filled, so they can
        // override them, as when a test puts ally 7 in slot 4.
        state();
        // The state is posted before the second Boot, so the new run starts from this saved state
        // rather than from values set on a running menu.
        Find<APIManager>().ForcePostOnLobby();
        Boot();
        k = Find<MenuKepperManager>();
        // Opens the keeper's menu (menu 1), so each test starts with its buttons live.
        Tap("ButtonsManager.OpenMenu 1");
    }

    /// <summary>Taps buttons ("Method args" is the keeper's); none may throw.</summary>
    void Tap(params string[] lines)
    {
        // A line is passed on as it stands if it starts with a lowercase letter (commands such as
        // "lang Spanish") or if its first word has a dot (already qualified); otherwise the
        // keeper's class is put in front, so "ButtonOpenInfo 0" becomes
        // "MenuKepperManager.ButtonOpenInfo 0". The whole output of Do must not contain
        // "exception".
        Assert.DoesNotContain("exception", Do(lines.Select(l => char.IsLower(l[0]) || l.Split(' ')[0].Contains('.') ? l : "MenuKepperManager." + l).ToArray()));
    }

    void Train(int slot, params int[] items)
    {
        // Opens the ally in the given slot and then its training tab; reopening recomputes the
        // preview, so calling Train again replaces the earlier choice.
        Tap("ButtonOpenInfo " + slot, "ButtonOpenInfoInfoTraining");
        // Item s goes into training slot s, so the items fill slots 0, 1, 2 in the order given.
        for (int s = 0; s < items.Length; s++) Tap("ButtonOpenMenuSelectItemTraining " + s, "ItemSelectedTraining " + items[s]);
    }

    /// <summary>
    /// Looks the item up by Id in currencyRoster; First throws if no entry has that id.
    /// </summary>
    static int Exp(int item) { return InitManager.currencyRoster.First(c => c.Id == item).Experience; }

    [Fact]
    public void TrainingPreviewsThenSpendsGoldAndItemsLevelsUpAndCancels()
    {
        // Ally 1 starts at level 9, so one full training takes it past level 10 to 11.
        Player(() => { DataBase.currency[0] = 10000; DataBase.currency[43] = 2; DataBase.currency[44] = 1; DataBase.currency[45] = 1; DataBase.currency[46] = 1; Ally(1).Level = 9; Ally(2).Level = 8; });
        int stones = DataBase.currency[1];
        Train(0, 46);   // a DEX item does not fit a STR ally
        // The item was refused, so slot 0's text stays empty.
        Assert.Equal("", k.textSlotTraining[0].text);
        Train(0, 43, 44, 45);
        Assert.Equal(("4000", "Obtained Exp: 2250", "11"), (k.goldTrainingText.text, k.textExp.text, k.textLvlSiguiente.text));
        Tap("ButtonAcceptTraining");
        // The training spent 4000 gold (10000 to 6000) and one each of items 43, 44 and 45.
        Assert.Equal(new[] { 6000, 1, 0, 0 }, new[] { DataBase.currency[0], DataBase.currency[43], DataBase.currency[44], DataBase.currency[45] });
        Assert.Equal((11, 0, "11"), (Ally(1).Level, Ally(1).Experience, k.textLvl.text));
        Assert.Equal(stones + 5, DataBase.currency[1]);   // level 10's reward
        // One training adds 1 to quest 8's counter and brings quests 4 and 5 to state 2.
        Assert.Equal((1, 2, 2), (DataBase.questInt[8], DataBase.questCompleted[4], DataBase.questCompleted[5]));

        Train(0, 43);
        // One item alone is priced at 1000 gold.
        Assert.Equal("1000", k.goldTrainingText.text);
        Tap("ButtonCancelTraining");
        Assert.False(k.acceptTraning.activeSelf);
        // Cancelling hides the accept panel and changes neither gold, items nor level.
        Assert.Equal((6000, 1, 11), (DataBase.currency[0], DataBase.currency[43], Ally(1).Level));
    }

    [Fact]
    public void AscensionAtLevel50SpendsMaterialsAndGoldAndRaisesStats()
    {
        // Ally 7, in slot 4, is one level short of ascension, while ally 1 is at 50.
        Player(() => { DataBase.currency[0] = 12000; DataBase.currency[42] = 5; DataBase.currency[22] = 5; DataBase.allySlotId[4] = 7; Ally(7).Level = 49; Ally(1).Level = 50; });
        Tap("ButtonOpenInfo 4", "ButtonOpenInfoInfoAscend");   // STR ally at level 49
        Assert.True(k.textLevelRequiredAscend.activeSelf);
        Tap("ButtonOpenInfo 0", "ButtonOpenInfoInfoAscend");
        Assert.True(k.buttonAcceptAscend.activeSelf);
        Assert.False(k.textLevelRequiredAscend.activeSelf);
        Tap("ButtonAcceptAscension");
        // Ascension takes 10000 gold (12000 to 2000) and all five of currencies 42 and 22.
        Assert.Equal(new[] { 2000, 0, 0 }, new[] { DataBase.currency[0], DataBase.currency[42], DataBase.currency[22] });
        Assert.Equal((1, 43, 7, 15), (Ally(1).AscensionLvl, Ally(1).Hp, Ally(1).MinDamage, Ally(1).MaxDamage));
        // The panel's HP text shows the new Hp value of 43.
        Assert.Equal("HP\n43", k.datosVida[0].text);
        Assert.False(k.buttonAcceptAscend.activeSelf);
        Assert.Equal(2, DataBase.questCompleted[7]);
    }

    [Fact]
    public void SpellUpgradesSpendOrbsAndGoldAcceptSetsStatsDeclineRefundsAndInfoPanelsShow()
    {
        Player(() => { DataBase.currency[0] = 1000; DataBase.currency[2] = 10; });
        // Asking for step 1 before step 0 is refused: the level stays at 1 and nothing is spent.
        Tap("ButtonOpenInfo 0", "ButtonOpenInfoSpell", "UpgradeSpell1 1");   // level 3's step before level 2's
        Assert.Equal((1, 10, 1000), (Ally(1).LevelSpell1, DataBase.currency[2], DataBase.currency[0]));
        Tap("UpgradeSpell1 0", "ButtonAcceptLevelUp");
        // An accepted step costs 5 orbs and 200 gold.
        Assert.Equal((2, 5, 800), (Ally(1).LevelSpell1, DataBase.currency[2], DataBase.currency[0]));
        var swipe = InitManager.spellRoster.First(s => s.Id == 1);
        Assert.Equal((100, 105), (swipe.Accuracy, swipe.Damage));
        Tap("UpgradeSpell2 0");
        // The Spell2 step takes its cost at once, leaving 0 orbs and 600 gold before any accept.
        Assert.Equal((2, 0, 600), (Ally(1).LevelSpell2, DataBase.currency[2], DataBase.currency[0]));
        Tap("ButtonOpenInfoSpell", "ButtonDeclineLevelUp");   // tapping the open tab again keeps the snapshot
        // Decline restores the snapshot taken after Spell1's accept, so Spell2 goes back to 1 with
        // 5 orbs and 800 gold, while Spell1 keeps level 2.
        Assert.Equal((1, 5, 800), (Ally(1).LevelSpell2, DataBase.currency[2], DataBase.currency[0]));

        Tap("OpenInfoSpell 0");
        Assert.Equal(("Swipe", true), (k.textNombreSpell.text, k.marcaLvl[1].activeSelf));
        Tap("ImgRewardsInfo");
        Assert.Equal(("Power Dwarf Orb", "Summon Stone"), (k.textInfoRewards[0].text, k.textInfoRewards[1].text));
        Tap("OpenInfoLevelRewards");
        Assert.True(k.m_RewardLevelUp.activeSelf);
    }

    [Fact]
    public void DexRngAndWisSetsArePricedAndPreviewedAsSetsAndCountForQuest8()
    {
        Player(() => { DataBase.currency[0] = 20000; for (int i = 46; i <= 54; i++) DataBase.currency[i] = 1; });
        // Each pair is a party slot and the first of three item ids in a row; the set goes to the
        // ally in that slot.
        foreach (var (slot, item) in new[] { (3, 46), (1, 49), (2, 52) })
        {
            int gold = DataBase.currency[0];
            Train(slot, item, item + 1, item + 2);
            // Each set is priced at 4000 gold and 2250 exp.
            Assert.Equal(("4000", "Obtained Exp: 2250"), (k.goldTrainingText.text, k.textExp.text));
            Tap("ButtonAcceptTraining");
            Assert.Equal(gold - 4000, DataBase.currency[0]);
        }
        // Three accepted trainings bring quest 8's counter to 3.
        Assert.Equal(3, DataBase.questInt[8]);
    }

    [Fact]
    public void PreviewBarCountsTheAllysExperienceOnce()
    {
        Player(() =>
        {
            for (int i = 43; i <= 57; i++) DataBase.currency[i] = 1;
            // At tier 5 and level 45 each level needs 6000 exp, so the bar fills to the ally's exp
            // plus the preview, divided by 6000.
            foreach (var id in new[] { 1, 2, 3, 4 }) { Ally(id).Tier = 5; Ally(id).Level = 45; Ally(id).Experience = 1000; }   // 6000 a level
        });
        foreach (var (slot, item) in new[] { (0, 43), (3, 46), (1, 49), (2, 52), (0, 55) })
        {
            Train(slot, item);
            // With one item the ally's own 1000 exp is counted once: (1000 + Exp(item)) / 6000.
            Assert.Equal((1000f + Exp(item)) / 6000, k.barExp.fillAmount, 3);
            Train(slot, item, item + 1, item + 2);
            int sum = Exp(item) + Exp(item + 1) + Exp(item + 2);
            // A full set adds half its sum in integer math; if the sum were 1500 the bar would be
            // (1000 + 1500 + 750) / 6000, about 0.542.
            Assert.Equal((1000f + sum + sum * 50 / 100) / 6000, k.barExp.fillAmount, 3);
            // Cancelling before the next pair keeps the previews of different allies apart.
            Tap("ButtonCancelTraining");
        }
    }

    [Fact]
    public void AscendButtonHidesForAnAllyWithoutMaterialsOrAlreadyAscended()
    {
        // Allies 1, 2 and 3 are at level 50, and ally 3 has already ascended.
        Player(() => { DataBase.currency[0] = 20000; DataBase.currency[42] = 5; DataBase.currency[22] = 5; Ally(1).Level = 50; Ally(2).Level = 50; Ally(3).Level = 50; Ally(3).AscensionLvl = 1; });
        Tap("ButtonOpenInfo 0", "ButtonOpenInfoInfoAscend");
        Assert.True(k.buttonAcceptAscend.activeSelf);
        // Currencies 42 and 22 do not suit the RNG ally, so its button stays hidden.
        Tap("ButtonOpenInfo 1", "ButtonOpenInfoInfoAscend");   // RNG: no RNG materials
        Assert.False(k.buttonAcceptAscend.activeSelf);
        // Slot 0 is opened first so the button is shown, which proves that opening slot 2 hides
        // it.
        Tap("ButtonOpenInfo 0", "ButtonOpenInfoInfoAscend", "ButtonOpenInfo 2", "ButtonOpenInfoInfoAscend");   // ascended already
        Assert.False(k.buttonAcceptAscend.activeSelf);
    }

    [Fact]
    public void SpanishGetsSpanishAscensionAndTrainingLabels()
    {
        Player(() => { DataBase.currency[0] = 12000; DataBase.currency[42] = 5; DataBase.currency[22] = 5; Ally(1).Level = 50; });
        Tap("lang Spanish", "ButtonOpenInfo 0", "ButtonOpenInfoInfoAscend", "ButtonAcceptAscension");
        // The labels change and the values match the English case: HP 43, damage 7 to 15.
        Assert.Equal(("PV\n43", "DAÑO\n7 - 15", "ESQ\n6"), (k.datosVida[0].text, k.datosDmg[0].text, k.datosDodge[0].text));
        Tap("ButtonOpenInfoInfoTraining");
        Assert.StartsWith("Exp Requerida: ", k.textExpRemaining.text);
    }

    [Fact]
    public void UpgradeAfterAnAcceptedOneIsDeclinedWhenTheAllyCloses()
    {
        Player(() => { DataBase.currency[0] = 1000; DataBase.currency[2] = 10; });
        Tap("ButtonOpenInfo 0", "ButtonOpenInfoSpell", "UpgradeSpell1 0", "ButtonAcceptLevelUp", "UpgradeSpell2 0", "ButtonCloseInfo");
        // Closing the ally declines Spell2's pending step and keeps the accepted Spell1 step: orbs
        // 5, gold 800.
        Assert.Equal((2, 1, 5, 800), (Ally(1).LevelSpell1, Ally(1).LevelSpell2, DataBase.currency[2], DataBase.currency[0]));
    }

    [Fact]
    public void RewardLocksFollowEachAllysLevel()
    {
        Player(() => { Ally(1).Level = 50; Ally(2).Level = 12; });
        Tap("ButtonOpenInfo 0", "OpenInfoLevelRewards", "CloseInfoLevelRewards", "ButtonOpenInfo 1", "OpenInfoLevelRewards");
        // The panel shown is ally 2's, at level 12: the first two rewards are unlocked and the
        // other eight locked, even though ally 1's level-50 panel was opened just before.
        Assert.Equal(new[] { false, false, true, true, true, true, true, true, true, true }, k.imageLockReward.Select(g => g.activeSelf));
    }
}
