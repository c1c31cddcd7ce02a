// Runs the game in-process the way the start program does: a fresh scene 0 from Player, frames,
// and the commands a user types. Debug output is kept in Log as well as printed.
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine.Host;

public static class Harness
{
    sealed class Tee : TextWriter
    {
        readonly TextWriter inner;
        public Tee(TextWriter inner) { this.inner = inner; }
        public override Encoding Encoding { get { return inner.Encoding; } }
        public override void Write(char value) { lock (log) log.Append(value); inner.Write(value); }
        public override void Write(string value) { lock (log) log.Append(value); inner.Write(value); }
    }

    static readonly StringBuilder log = new StringBuilder();
    static TextWriter original;

    public static string Log { get { lock (log) return log.ToString(); } }

    // Starts fresh: the engine and the statics that the game keeps between runs, then scene 0.
    public static void Start(string mainServerUrl)
    {
        if (original == null) { original = Console.Out; Console.SetOut(TextWriter.Synchronized(new Tee(original))); }
        lock (log) log.Clear();
        PacketManager.getInstance().Destory();
        typeof(PacketManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Environment.SetEnvironmentVariable("MAIN_SERVER_URL", mainServerUrl);
        Engine.Reset();
        typeof(ApplicationFacade).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        ModelManager.Instance.ClearModel();
        MessegeCenter.Instance.ResetCenter();
        DataManager.Instance.Destroy();
        TGameSDK.IsLogined = false;
        TGameSDK.IsPlatformLogined = false;
        MissionCommand.IsPop = false;
        Commands.Quitted = false;
        Scene0.Register();
        Engine.LoadLevel(0);
    }

    public static string Run(string line)
    {
        return Commands.Run(line);
    }

    public static bool RunUntil(Func<bool> condition, double timeoutSeconds)
    {
        Stopwatch sw = Stopwatch.StartNew();
        while (!condition())
        {
            if (sw.Elapsed.TotalSeconds > timeoutSeconds) return false;
            Commands.Frame();
        }
        return true;
    }
}
