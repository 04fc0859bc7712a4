using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

/// <summary>
/// Runs the scene player on typed commands, as its users start it, and reads back what it printed.
/// </summary>
public class Player
{
    readonly string[] lines;

    public Player(params string[] commands)
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Player.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true
        };
        using (Process player = Process.Start(start))
        {
            player.StandardInput.Write(string.Join("\n", commands));
            player.StandardInput.Close();
            lines = player.StandardOutput.ReadToEnd().Split('\n');
            player.WaitForExit();
        }
    }

    /// <summary>
    /// What the player printed for a path or a call, in order.
    /// </summary>
    public string[] Values(string path)
    {
        return lines.Where(l => l.StartsWith(path + " = ")).Select(l => l.Substring(path.Length + 3)).ToArray();
    }

    public string Value(string path)
    {
        return Values(path).Last();
    }

    public bool Said(string line)
    {
        return lines.Contains(line);
    }
}
