/*
 * Checks that DataBase keeps each kind of progress and setting under its own PlayerPrefs key and
 * returns the expected defaults. PlayerPrefs here is a static in-memory dictionary, so the
 * constructor clears it and every test starts from an empty store.
 */
using System;
using Database;
using UnityEngine;
using Xunit;

// The game's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DataBaseTests
{
    public DataBaseTests()
    {
        // Without this, unlocks and kills from an earlier test would change the counts asserted
        // below.
        PlayerPrefs.DeleteAll();
    }

    [Fact]
    public void AdventureAndBattleLevelsUnlockOnTheirOwnKeys()
    {
        // On an empty store the first adventure level is open and the next one is locked.
        Assert.False(DataBase.get_AdventureLevelLock(0));
        Assert.True(DataBase.get_AdventureLevelLock(1));

        DataBase.set_AdventureLevelLock(3);
        Assert.False(DataBase.get_AdventureLevelLock(3));
        Assert.True(DataBase.get_AdventureLevelLock(4));
        Assert.Equal(3, DataBase.get_AdeventureLevelsUnlocked);
        // Unlocking adventure level 3 must leave battle level 1 locked, which shows the two use
        // separate keys.
        Assert.True(DataBase.get_BattleLevelLock(1));

        DataBase.set_BattleLevelLock(3);
        Assert.False(DataBase.get_BattleLevelLock(3));
        Assert.True(DataBase.get_BattleLevelLock(4));
        Assert.Equal(3, DataBase.get_BattleLevelsUnlocked);
    }

    [Fact]
    public void KillsAddUpPerAnimalAndInTheTotals()
    {
        DataBase.set_AnimalKilled(0);
        DataBase.set_AnimalKilled(0);
        DataBase.set_AnimalKilled(1);

        // Repeated kills of the same animal add up rather than overwrite.
        Assert.Equal(2, DataBase.get_AnimalKilled(0));
        Assert.Equal(3, DataBase.get_TotalAnimalKilled);
        Assert.Equal(120, DataBase.get_TotalMeatCollected);

        // The last animal (index 11) counts in both totals.
        DataBase.set_AnimalKilled(11);
        Assert.Equal(4, DataBase.get_TotalAnimalKilled);
        Assert.Equal(420, DataBase.get_TotalMeatCollected);
    }

    [Fact]
    public void EachLevelKeepsItsOwnStars()
    {
        DataBase.set_AdventureStar(1, 2);
        DataBase.set_AdventureStar(2, 3);

        Assert.Equal(2, DataBase.get_AdventureStar(1));
        Assert.Equal(3, DataBase.get_AdventureStar(2));
    }

    [Fact]
    public void UpgradesMeatAndSettingsReadBackOnTheirOwnKeys()
    {
        // Sound, music and graphics quality read as 1 when nothing is stored.
        Assert.Equal(1, DataBase.get_SoundLevel);
        Assert.Equal(1, DataBase.get_MusicLevel);
        Assert.Equal(1, DataBase.get_GraphicsQuality);

        DataBase.set_currentStaminaLevel(1);
        DataBase.set_currentStrengthLevel(2);
        DataBase.set_currentSpeedthLevel(3);
        DataBase.set_MeatCollected(4);
        DataBase.set_SoundLevel(0.25f);
        DataBase.set_MusicLevel(0.5f);
        DataBase.Set_GraphicsQuality(2);

        Assert.Equal(1, DataBase.get_currentStaminaLevel());
        Assert.Equal(2, DataBase.get_currentStrengthLevel());
        Assert.Equal(3, DataBase.get_currentSpeedLevel());
        Assert.Equal(4, DataBase.get_MeatCollected());
        // Exact float comparison works because 0.25 and 0.5 are stored and read back as the same
        // float values.
        Assert.Equal(0.25f, DataBase.get_SoundLevel);
        Assert.Equal(0.5f, DataBase.get_MusicLevel);
        Assert.Equal(2, DataBase.get_GraphicsQuality);
    }

    [Fact]
    public void LevelUpCostCoversLevelsZeroToNine()
    {
        Assert.Equal(200, DataBase.get_LevelUPCost(0));
        Assert.Equal(6000, DataBase.get_LevelUPCost(9));
        // Index 10 is expected to throw rather than return a cost, so callers must keep levels
        // within 0 to 9.
        Assert.Throws<IndexOutOfRangeException>(() => DataBase.get_LevelUPCost(10));
    }
}
