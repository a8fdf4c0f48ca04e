/*
 * Builds newline-terminated command scripts and runs example.dll under dotnet, piping a script
 * into its standard input and returning its output lines.
 */
using System;
using System.Diagnostics;
using System.IO;

// Plays the game as a player would: starts example/ and types the commands, one a line.
static class Player
{
    public const string ToLevels = "tap Main Camera/Buttons_script/play\n";
    /// <summary>
    /// Ends mid-path, so callers must append a button name and a trailing newline.
    /// </summary>
    public const string Mission = ToLevels + "tap Main Camera/Buttons_script/";

    public static string Fire(string enemy)
    {
        return "aim " + enemy + "\ntap FirstPersonCharacter/Player_shooting/Fire\n";
    }

    public static string Get(params string[] paths)
    {
        return string.Concat(Array.ConvertAll(paths, path => "get " + path + "\n"));
    }

    public static string[] Play(string commands)
    {
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using (var game = Process.Start(start))
        {
            // The extra newline terminates a last command lacking one; closing input then marks
            // the script's end.
            game.StandardInput.Write(commands + "\n");
            game.StandardInput.Close();
            // Output is read fully before waiting, so a full output pipe cannot block the exit.
            string output = game.StandardOutput.ReadToEnd();
            game.WaitForExit();
            // Blank lines are dropped, so "a\n\nb\n" yields two entries.
            return output.Split('\n', StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
