/*
 * Tests of the mod's cosmetic table: that starting the mod patches each game method it targets
 * under its Harmony id, that the table holds the asserted fixed ids and the sample mod's names,
 * and how LoadExternalCosmetics handles each loaded mod's Valreren_Cosmetic_Armor_System.txt,
 * including duplicate names, an unreadable file and ids that collide. Each test works on a freshly
 * restarted game. Mods swaps the loaded mods for temporary folders that hold only a list file, and
 * Load empties the table and captures the log of one load.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HarmonyLib;
using Xunit;

public class CosmeticTableTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so the game is restarted before every test here.
    /// </summary>
    public CosmeticTableTests() => TestGame.Start();

    [Fact]
    public void ModStartAppliesEveryPatch()
    {
        var targets = new[]
        {
            AccessTools.Method(typeof(Equipment), "SetupCosmeticMapping"),
            AccessTools.Method(typeof(XUiC_CharacterCosmeticsListWindow), "GetBindingValueInternal"),
            AccessTools.Method(typeof(XUiC_CharacterCosmeticEntry), "Equipment_CosmeticUnlocked"),
            AccessTools.Method(typeof(XUiC_CharacterCosmeticWindowGroup), "Init"),
            AccessTools.Method(typeof(XUiC_CharacterCosmeticWindowGroup), "SetEquipSlot"),
            AccessTools.PropertySetter(typeof(XUiC_CharacterCosmeticList), "SelectedEntry"),
        };
        // GetPatchInfo gives the patches on a method, and Owners lists the Harmony ids that added
        // them.
        Assert.All(targets, target => Assert.Contains("Valreren.Cosmetics", Harmony.GetPatchInfo(target).Owners));
    }

    [Fact]
    public void FixedIdsAreAddedAndTheGrowthLogged()
    {
        // The stub's SetupCosmeticMapping only clears the table, so every entry counted below, and
        // the log line, were added during this call by the mod's patch on it.
        string log = TestGame.CaptureLog(Equipment.SetupCosmeticMapping);

        Assert.Equal("armorChristmasHatsValrerenCCSantaPrimitive", Equipment.CosmeticMappingIDString[449]);
        Assert.Equal("armorUnisexBOSFOBoots", Equipment.CosmeticMappingIDString[973]);
        // 347 fixed ids and the sample mod's 7 listed names.
        Assert.Contains("Total Custom Armor Cosmetics Loaded: 354", log);
        Assert.Equal(354, Equipment.CosmeticMappingIDString.Count);
    }

    [Fact]
    public void ListsOfLoadedModsAreRegisteredTrimmedWithoutCommentsOrBlanks()
    {
        var names = Equipment.CosmeticMappingIDString.Where(m => m.Key >= 5000).Select(m => m.Value).OrderBy(n => n);

        Assert.Equal(new[] { "sampleHatBlue", "sampleHatGold", "sampleHatGreen", "sampleHatOrange", "sampleHatPurple", "sampleHatRed", "sampleHatYellow" }, names);
    }

    /// <summary>
    /// The mods are registered straight into ModManager, without ModInfo.xml or GameLoader, so no
    /// dll or item is loaded; the tuple order becomes the loaded order.
    /// </summary>
    private static string Mods(params (string mod, string list)[] mods)
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        ModManager.loadedMods.Clear();
        foreach (var (mod, list) in mods)
        {
            Directory.CreateDirectory(Path.Combine(dir, mod));
            File.WriteAllText(Path.Combine(dir, mod, "Valreren_Cosmetic_Armor_System.txt"), list);
            ModManager.loadedMods.Add(new Mod { Name = mod, Path = Path.Combine(dir, mod) });
        }
        return dir;
    }

    /// <summary>
    /// Emptying the table first leaves only what the lists written by Mods produce.
    /// </summary>
    private static string Load()
    {
        Equipment.CosmeticMappingIDString.Clear();
        return TestGame.CaptureLog(ValrerenCosmeticsPatch.LoadExternalCosmetics);
    }

    [Fact]
    public void DuplicatesGoToTheFirstModUnlessAPriorityModTakesThemFromANonPriorityOne()
    {
        // RensaToB is loaded first, yet the single override line names Alpha as the owner being
        // replaced and RensaToA as the new one.
        Mods(("RensaToB", "shared\nonlyB"), ("Zed", "shared"), ("Alpha", "shared"), ("RensaToA", "shared"));
        string log = Load();

        // Each name is registered once, whoever owns it.
        Assert.Equal(new[] { "onlyB", "shared" }, Equipment.CosmeticMappingIDString.Values.OrderBy(n => n));
        Assert.Single(log.Split('\n'), line => line.Contains("VIP Override"));
        Assert.Contains("Replacing 'shared' from 'Alpha' with version from 'RensaToA'", log);
    }

    [Fact]
    public void AnUnreadableListIsSkippedWhileTheOthersLoad()
    {
        string dir = Mods(("Locked", "locked"), ("Readable", "open"));
        // With FileShare.None, the handle opened here blocks other opens of the file until the
        // using block ends, so the load has to run inside it.
        using (File.Open(Path.Combine(dir, "Locked", "Valreren_Cosmetic_Armor_System.txt"), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
        {
            string log = Load();

            Assert.Contains("Failed to read list from Locked", log);
            Assert.Equal(new[] { "open" }, Equipment.CosmeticMappingIDString.Values);
        }
    }

    [Fact]
    public void IdsComeFromTheNameHashAndCollisionsProbeUpwardInSortedOrder()
    {
        // "aa" and "gwge" hash to the same id; "aa" sorts first and takes it. "sampleHatjihpvhs"
        // hashes to int.MinValue.
        Mods(("Mod", "gwge\naa\na\nsampleHatjihpvhs"));
        Load();
        Assert.Equal(new Dictionary<int, string> { [182670] = "a", [423207] = "aa", [423208] = "gwge", [178648] = "sampleHatjihpvhs" }, Equipment.CosmeticMappingIDString);

        // The loaded mods from above stay, so this reloads the same list; only "a"'s id is taken
        // in advance, and it moves one up, from 182670 to 182671.
        Equipment.CosmeticMappingIDString.Clear();
        Equipment.AddCosmeticMapping(182670, "taken");
        TestGame.CaptureLog(ValrerenCosmeticsPatch.LoadExternalCosmetics);
        Assert.Equal("a", Equipment.CosmeticMappingIDString[182671]);
    }
}
