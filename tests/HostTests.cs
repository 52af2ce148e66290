/*
 * Runs a whole session through Host.Run one script line at a time, from the main menu into level
 * 0. It then checks the logged scene load, the bed figures and the level it leaves.
 */
using Xunit;

public class HostTests : GameTest
{
    [Fact]
    public void ExampleSessionGoesFromTheMenuIntoLevelZero()
    {
        Load("MainMenu");
        foreach (string line in "wait 1\nclick MainMenu PlayLevel\nwait 0.1\nclick CLManager LevelSelect 0\nclick CLManager GoStartLevel 0\nwait 0.5\nshow BedFather".Split('\n'))
            Host.Run(line);
        Assert.Contains("Loaded scene GamePlay", output.ToString());
        Assert.Contains("BedFather active=True", output.ToString());
        Assert.Contains("parameters={moveSleep:True}", output.ToString());
        Assert.Equal(0, GM.Level);
        Assert.DoesNotContain("Exception", output.ToString());
    }
}
