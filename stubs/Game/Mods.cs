// Stand-in for the game's mod loading and its reading of items and XUi layouts: what the game does
// at start before the character cosmetics screen opens, in its plainest form.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;

public class Mod
{
    public string Name;
    public string Path;
}

public interface IModApi
{
    void InitMod(Mod _modInstance);
}

public static class ModManager
{
    public static List<Mod> loadedMods = new List<Mod>();

    public static List<Mod> GetLoadedMods() => loadedMods;
}

public static class GameLoader
{
    // Each folder holding a ModInfo.xml is a mod; every IModApi class in its dlls is started.
    public static void LoadMods(IEnumerable<string> modFolders)
    {
        foreach (string folder in modFolders.Where(f => File.Exists(Path.Combine(f, "ModInfo.xml"))))
        {
            XElement name = XDocument.Load(Path.Combine(folder, "ModInfo.xml")).Descendants("Name").First();
            Mod mod = new Mod { Name = (string)name.Attribute("value"), Path = folder };
            ModManager.loadedMods.Add(mod);
            foreach (Type type in Directory.GetFiles(folder, "*.dll").SelectMany(dll => Assembly.LoadFrom(dll).GetTypes()))
            {
                if (typeof(IModApi).IsAssignableFrom(type) && type.IsClass && !type.IsAbstract)
                {
                    ((IModApi)Activator.CreateInstance(type)).InitMod(mod);
                }
            }
        }
    }

    // Items from each loaded mod's Config/items.xml; an item with an EquipSlot is armor.
    public static void LoadItems()
    {
        foreach (Mod mod in ModManager.GetLoadedMods())
        {
            string file = Path.Combine(mod.Path, "Config", "items.xml");
            if (!File.Exists(file))
            {
                continue;
            }
            foreach (XElement element in XDocument.Load(file).Descendants("item"))
            {
                Dictionary<string, string> properties = element.Elements("property").ToDictionary(p => (string)p.Attribute("name"), p => (string)p.Attribute("value"));
                ItemClass item = properties.TryGetValue("EquipSlot", out string slot)
                    ? new ItemClassArmor
                    {
                        EquipSlot = (EquipmentSlots)Enum.Parse(typeof(EquipmentSlots), slot, true),
                        IsCosmetic = properties.TryGetValue("IsCosmetic", out string cosmetic) && bool.Parse(cosmetic),
                        ArmorGroup = properties.TryGetValue("ArmorGroup", out string groups) ? groups.Split(',') : new string[] { "" },
                    }
                    : new ItemClass();
                item.Name = (string)element.Attribute("name");
                if (properties.TryGetValue("SDCS.Prefab", out string prefab))
                {
                    item.SDCSData = new SDCSData { PrefabName = prefab };
                }
                ItemClass.list.Add(item);
            }
        }
    }

    // The character cosmetics group: the game's header and preview windows, then every window in
    // the loaded mods' Config/XUi/windows.xml.
    public static XUiC_CharacterCosmeticWindowGroup BuildCharacterCosmeticsGroup(XUi xui)
    {
        XUiC_CharacterCosmeticWindowGroup group = new XUiC_CharacterCosmeticWindowGroup();
        XUiWindowGroup windowGroup = new XUiWindowGroup { Controller = group };
        group.xui = xui;
        group.WindowGroup = windowGroup;
        group.Children.Add(new XUiC_WindowNonPagingHeader { xui = xui, WindowGroup = windowGroup });
        group.Children.Add(new XUiC_CharacterCosmeticWindow { xui = xui, WindowGroup = windowGroup });
        foreach (Mod mod in ModManager.GetLoadedMods())
        {
            string file = Path.Combine(mod.Path, "Config", "XUi", "windows.xml");
            if (File.Exists(file))
            {
                group.Children.AddRange(XDocument.Load(file).Root.Elements("window").Select(window => Build(window, null, xui, windowGroup)));
            }
        }
        return group;
    }

    // A layout element becomes the controller its "controller" attribute names (XUiC_ + name), or
    // a plain one; "{name}" in an attribute binds to the nearest named controller.
    private static XUiController Build(XElement element, XUiController owner, XUi xui, XUiWindowGroup windowGroup)
    {
        string controllerName = (string)element.Attribute("controller");
        Type type = controllerName == null ? typeof(XUiController) : AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType("XUiC_" + controllerName)).First(t => t != null);
        XUiController controller = (XUiController)Activator.CreateInstance(type);
        controller.ViewComponentId = (string)element.Attribute("name");
        controller.xui = xui;
        controller.WindowGroup = windowGroup;
        owner = controllerName == null ? owner ?? controller : controller;
        if (controller is XUiC_CategoryEntry entry)
        {
            entry.CategoryName = controller.ViewComponentId;
        }
        foreach (Match match in element.Attributes().SelectMany(a => Regex.Matches(a.Value, @"\{(\w+)\}").Cast<Match>()))
        {
            owner.BindingList.Add(new BindingInfo { Controller = owner, Name = match.Groups[1].Value });
        }
        controller.Children.AddRange(element.Elements().Select(child => Build(child, owner, xui, windowGroup)));
        return controller;
    }
}
