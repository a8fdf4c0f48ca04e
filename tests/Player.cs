using System;
using System.Diagnostics;
using System.IO;

// Plays the game as a player would: starts example/ and types the commands, one a line.
static class Player
{
    public static string[] Play(params string[] commands)
    {
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using (var game = Process.Start(start))
        {
            game.StandardInput.Write(string.Join("\n", commands) + "\n");
            game.StandardInput.Close();
            string output = game.StandardOutput.ReadToEnd();
            game.WaitForExit();
            return output.Split('\n', StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
