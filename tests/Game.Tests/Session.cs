// Starts the game with the player's loop in a fresh data folder; a restart keeps the folder.
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each session gets its own folder named by a fresh Guid, so no test reads another's saves. The
/// environment variable and the engine's static state are process-wide, which is why parallel test
/// runs are disabled.
/// </summary>
public class Session
{
    public readonly string m_dataFolder;
    public GamePlayer m_player;

    public Session()
    {
        m_dataFolder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(m_dataFolder);
        Environment.SetEnvironmentVariable("GAME_DATA_PATH", m_dataFolder);
        m_player = new GamePlayer();
    }

    /// <summary>
    /// The variable is set again, since another session may have changed it since this one started.
    /// </summary>
    public void restart() { Environment.SetEnvironmentVariable("GAME_DATA_PATH", m_dataFolder); m_player = new GamePlayer(); }

    public string run(params string[] lines)
    {
        string output = string.Empty;
        // Outputs are joined in order, and no lines give an empty string.
        foreach (string line in lines) output += m_player.run(line);
        return output;
    }
}
