/*
 * Runs the example program in-process with chosen arguments and matches its printed lines, the
 * first argument being the required life stage.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

public class JobTests
{
    static string Run(params string[] args)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Assembly.Load("Example").EntryPoint.Invoke(null, new object[] { args });
        return output.ToString();
    }

    [Fact]
    public void AbilityCastsOnlyInItsLifeStage() =>
        Assert.Matches("^Baby: can cast False, reason Wrong life stage.\nChild: can cast True, reason none\n", Run("Child", "Baby", "Child"));

    /// <summary>
    /// The first stage seen plays no effect; only the later change to Baby=Flash prints one.
    /// </summary>
    [Fact]
    public void EffectPlaysOnlyOnChangeToStageWithEffecter() =>
        Assert.Matches("^Baby.*\nChild.*\nFlash effect on Pawn\nBaby", Run("Child", "Baby=Flash", "Child", "Baby=Flash"));

    [Fact]
    public void ReloadDoesNotReplay() =>
        Assert.Matches("Glow effect on Pawn\nAdult.*\nReloaded, ticking once\n$", Run("Child", "Baby", "Adult=Glow"));
}
