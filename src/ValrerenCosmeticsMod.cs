/*
 * The mod's start: the game calls InitMod when it loads the mod, and every Harmony patch in this
 * assembly is applied once.
 */
using System.Reflection;
using HarmonyLib;

public class ValrerenCosmeticsMod : IModApi
{
    public void InitMod(Mod _modInstance)
    {
        new Harmony("Valreren.Cosmetics").PatchAll(Assembly.GetExecutingAssembly());
    }
}
