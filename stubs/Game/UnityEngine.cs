// Stand-in for the engine's UnityEngine.Debug: the game's log, written to the console.
namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);

        public static void LogError(object message) => System.Console.WriteLine("ERROR: " + message);
    }
}
