using CustomLogger;

namespace Example
{
    /// <summary>
    /// Plays a game script's part: its own methods call the logger. Main plays the host's part
    /// through the Unity stand-in.
    /// </summary>
    class Program
    {
        void Start()
        {
            DebugLogger.Log(this, "started");
        }

        void TakeDamage()
        {
            DebugLogger.Warning(this, "health is low", LogColor.Orange);
        }

        void Crash()
        {
            DebugLogger.Error(this, "save file is missing", LogColor.Red, LogPriority.All);
        }

        void Update()
        {
            DebugLogger.Log(this, "shown in debug builds only");
            DebugLogger.Log(this, "shown in every build", LogColor.Green, LogPriority.All);
        }

        static void Main()
        {
            Program script = new Program();
            script.Start();
            script.TakeDamage();
            script.Crash();

            // A release build, as the host would report it.
            UnityEngine.Debug.isDebugBuild = false;
            script.Update();
        }
    }
}
