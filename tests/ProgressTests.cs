/*
 * UpdateLevel stores the level plus one and raises SavedLevel only when that is higher. So 3 gives
 * 4 and leaves 6, while 7 gives 8.
 */
using UnityEngine;
using Xunit;

public class ProgressTests : GameTest
{
    [Fact]
    public void UpdateLevelStoresTheNextLevelAndRaisesSavedLevelOnlyWhenHigher()
    {
        Level(3);
        CLProgress progress = Get<CLProgress>("GameManager");
        PlayerPrefs.SetInt("SavedLevel", 6);
        progress.UpdateLevel("Level", 3);
        Assert.Equal(4, PlayerPrefs.GetInt("Level"));
        Assert.Equal(6, PlayerPrefs.GetInt("SavedLevel"));
        progress.UpdateLevel("Level", 7);
        Assert.Equal(8, PlayerPrefs.GetInt("SavedLevel"));
    }
}
