// Stand-in for the game: does the game's part in starting the mods and opening the character
// cosmetics screen, then takes one command a line from standard input.
// Usage: GameHost <Mods folder> [more mod folders...]
using System;
using System.IO;
using System.Linq;

GameLoader.LoadMods(Directory.GetDirectories(args[0]).OrderBy(d => d).Concat(args.Skip(1)));
GameLoader.LoadItems();
Equipment.SetupCosmeticMapping();
Console.WriteLine($"Cosmetic table: {Equipment.CosmeticMappingIDString.Count} entries");

XUi xui = new XUi();
Equipment equipment = xui.PlayerEquipment.Equipment;
XUiC_CharacterCosmeticWindowGroup group = GameLoader.BuildCharacterCosmeticsGroup(xui);
group.Init();
XUiC_CharacterCosmeticsListWindow window = group.characterCosmeticListWindow;
XUiC_CharacterCosmeticList grid = window.cosmeticGrid;

string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Trim().Split(' ', 3);
    try
    {
        switch (words[0])
        {
            case "slot": group.SetEquipSlot(Enum.Parse<EquipmentSlots>(words[1], true)); break;
            case "category": window.categoryList.SetCategory(words[1]); break;
            case "search": window.txtInput.Text = line.Trim().Substring(6).Trim(); break;
            case "select": grid.SelectedEntry = grid.entryList[int.Parse(words[1]) - 1]; break;
            case "apply": window.btnApply.Press(); break;
            case "applyset": window.GetChildById("btnApplySet").GetChildByType<XUiC_SimpleButton>().Press(); break;
            case "pagedown": ((XUiC_SimpleButton)grid.GetChildById("pageDown")).Press(); break;
            case "pageup": ((XUiC_SimpleButton)grid.GetChildById("pageUp")).Press(); break;
            case "unlock": grid.entryList.ForEach(entry => entry.Equipment_CosmeticUnlocked(words[1])); break;
            case "wear": equipment.SetSlotItem((int)Enum.Parse<EquipmentSlots>(words[1], true), ItemClass.list.First(item => item.Name == words[2])); break;
            case "show": break;
            default: Console.WriteLine($"unknown command: {words[0]}"); continue;
        }
        group.Update(0.1f);
    }
    catch (Exception ex)
    {
        Console.WriteLine($"{words[0]} failed: {ex.Message}");
        continue;
    }
    if (words[0] == "show")
    {
        window.RefreshBindings();
        Console.WriteLine("bindings: " + string.Join(", ", window.BindingList.Select(b => $"{b.Name}={b.Value}")));
        Console.WriteLine("entries:  " + string.Join(", ", grid.entryList.Select(e => (e == grid.SelectedEntry ? "*" : "") + (e.ItemClass?.Name ?? "-"))));
        Console.WriteLine("tooltip:  " + (window.btnApply.Tooltip ?? "-"));
        Console.WriteLine("preview:  " + (equipment.tempCosmeticSlot?.Name ?? "-"));
        Console.WriteLine("cosmetic: " + string.Join(", ", equipment.cosmeticSlots.Select((id, slot) => $"{(EquipmentSlots)slot}={id}")));
        int[] drawn = ((EModelSDCS)xui.playerUI.entityPlayer.emodel).drawnCosmeticSlots;
        Console.WriteLine("drawn:    " + (drawn == null ? "-" : string.Join(", ", drawn)));
    }
}
