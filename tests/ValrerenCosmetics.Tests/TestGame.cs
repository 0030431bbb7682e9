// Starts the game stand-in the way the example host does: the mod at the repository root and the
// sample cosmetics mod, their items, the cosmetic table, and the mod's start, once per process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// All of this state is static (loaded mods, items, the cosmetic table, the store and Console.Out),
/// which is why test parallelization is turned off for the assembly.
/// </summary>
public static class TestGame
{
    public static readonly string Root = FindRoot();
    private static bool started;

    /// <summary>
    /// The store is replaced because some tests swap in their own EntitlementManager.
    /// </summary>
    public static void Start()
    {
        ModManager.loadedMods.Clear();
        ItemClass.list.Clear();
        EntitlementManager.Instance = new EntitlementManager();
        GameLoader.LoadMods(new[] { Root, Path.Combine(Root, "samples", "Mods", "SampleCosmetics") });
        if (!started)
        {
            // PatchAll changes the methods for the whole process, so one start is enough and the
            // flag keeps later calls from patching again. Root is the first folder passed, and
            // FindRoot made sure it holds ModInfo.xml, so it is the first loaded mod.
            new ValrerenCosmeticsMod().InitMod(ModManager.GetLoadedMods()[0]);
            started = true;
        }
        GameLoader.LoadItems();
        Equipment.SetupCosmeticMapping();
    }

    /// <summary>
    /// A new XUi gives a new player, so equipment and cosmetic slots start empty; one Update runs
    /// before tests read the window.
    /// </summary>
    public static XUiC_CharacterCosmeticWindowGroup Open()
    {
        XUiC_CharacterCosmeticWindowGroup group = GameLoader.BuildCharacterCosmeticsGroup(new XUi());
        group.Init();
        group.Update(0f);
        return group;
    }

    /// <summary>
    /// Throws InvalidCastException if the group's list window is not the mod's subclass.
    /// </summary>
    public static XUiC_SonjasCharacterCosmeticsListWindow Window(this XUiC_CharacterCosmeticWindowGroup group) => (XUiC_SonjasCharacterCosmeticsListWindow)group.characterCosmeticListWindow;

    public static List<string> Entries(this XUiC_SonjasCharacterCosmeticsListWindow window) => window.paginatedCosmeticGrid.entryList.Select(e => e.ItemClass?.Name).ToList();

    /// <summary>
    /// First throws when no entry on the current page shows that name.
    /// </summary>
    public static void Select(this XUiC_SonjasCharacterCosmeticsListWindow window, string name) => window.cosmeticGrid.SelectedEntry = window.cosmeticGrid.entryList.First(e => e.ItemClass?.Name == name);

    public static string Binding(this XUiController controller, string name) => controller.BindingList.First(b => b.Name == name).Value;

    /// <summary>
    /// The original Console.Out is restored even when the action throws.
    /// </summary>
    public static string CaptureLog(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }

    /// <summary>
    /// Walks up from the test binaries to the nearest folder holding ModInfo.xml; past the
    /// filesystem root GetDirectoryName gives null, and Path.Combine then throws.
    /// </summary>
    private static string FindRoot()
    {
        string dir = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "ModInfo.xml")))
        {
            dir = Path.GetDirectoryName(dir);
        }
        return dir;
    }
}
