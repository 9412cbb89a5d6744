using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the built player as a user does: a command script on standard input and its own
/// prefs file in a temporary folder. The game's statics start fresh in every run.</summary>
public sealed class PlayerRun {
    public string Output { get; private set; }
    public string Errors { get; private set; }
    public string[] Lines { get { return Output.Split('\n').Select(l => l.TrimEnd('\r')).ToArray(); } }
    public string PrefsFile { get; }

    public PlayerRun(IDictionary<string, object> prefs = null) {
        string dir = Path.Combine(Path.GetTempPath(), "player-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        PrefsFile = Path.Combine(dir, "game.prefs");
        if (prefs != null)
            File.WriteAllLines(PrefsFile, prefs.Select(p => (p.Value is string ? "s" : "i") + "\t" + p.Key + "\t" + p.Value));
    }

    /// <summary>Runs the commands (one a line) and returns the lines the player answered.</summary>
    public PlayerRun Run(params string[] commands) {
        string dll = Path.Combine(AppContext.BaseDirectory, "Player.dll");
        var info = new ProcessStartInfo("dotnet") {
            RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
            WorkingDirectory = Path.GetDirectoryName(PrefsFile)
        };
        foreach (string a in new[] { dll, "--prefs", PrefsFile, "--seed", "1" }) info.ArgumentList.Add(a);
        using (Process p = Process.Start(info)) {
            var err = p.StandardError.ReadToEndAsync();
            var output = p.StandardOutput.ReadToEndAsync();
            p.StandardInput.Write(string.Join("\n", commands) + "\n");
            p.StandardInput.Close();
            p.WaitForExit();
            Output = output.Result;
            Errors = err.Result;
        }
        return this;
    }

    /// <summary>One command list from commands and arrays of commands, in order.</summary>
    public static string[] Script(params object[] parts) {
        return parts.SelectMany(p => p is string s ? new[] { s } : (string[])p).ToArray();
    }

    /// <summary>The answer line that starts with the given text.</summary>
    public string Line(string start) {
        return Lines.LastOrDefault(l => l.StartsWith(start)) ?? throw new Xunit.Sdk.XunitException("no line starting " + start + " in:\n" + Output + "\n" + Errors);
    }

    /// <summary>Answer lines starting with the text, in the order the player gave them.</summary>
    public string[] All(string start) { return Lines.Where(l => l.StartsWith(start)).ToArray(); }

    /// <summary>x, y, z of a `show` answer's pos=(x, y, z).</summary>
    public static float[] Pos(string showLine) {
        string inside = showLine.Split(new[] { "pos=(" }, StringSplitOptions.None)[1].Split(')')[0];
        return inside.Split(',').Select(v => float.Parse(v.Trim(), System.Globalization.CultureInfo.InvariantCulture)).ToArray();
    }

    /// <summary>A value from the last `stock` answer, e.g. Stock("Coin").</summary>
    public int Stock(string key) {
        string line = Line("Coin=");
        string pair = line.Split(' ').First(w => w.StartsWith(key + "="));
        return int.Parse(pair.Substring(key.Length + 1));
    }

    public void NoExceptions() {
        Assert.DoesNotContain("Exception", Errors);
    }
}
