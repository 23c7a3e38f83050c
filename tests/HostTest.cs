using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, as Unity's is: one test at a time, each from a fresh host.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives a fresh host by its commands, from the start at "splash".</summary>
public abstract class HostTest : IDisposable
{
    protected readonly StringWriter Output = new StringWriter();
    readonly Host host;

    protected HostTest()
    {
        host = new Host(Output);
    }

    public void Dispose() => Environment.SetEnvironmentVariable("ADS_OFFLINE", null);

    /// <summary>Runs the commands; false once the game is over.</summary>
    protected bool Run(params string[] lines)
    {
        bool going = true;
        foreach (var line in lines) going = host.Run(line);
        return going;
    }

    protected static bool On(string name) => Host.Named(name).activeSelf;
    protected static string Label(string name) => Host.Named(name).GetComponent<Text>().text;
    protected static int Pref(string key) => PlayerPrefs.GetInt(key);
    protected static Vector3 Position(string name) => Host.Named(name).transform.position;

    /// <summary>Splash, then the main menu past its 3 s loading screen.</summary>
    protected void ToMenu() => Run("wait 5.2");
    protected void ToTubes() { ToMenu(); Run("click onplay", "wait 0.1"); }
    protected void ToLevels() { ToTubes(); Run("click Select", "wait 5.1"); }
    /// <summary>Into the stage, past the 5 s before the animated player comes on.</summary>
    protected void ToStage(int level) { ToLevels(); Run("click level" + level, "wait 5.1"); }
}
