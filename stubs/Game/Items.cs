// Stand-in for the game's items, equipment, cosmetic id table, entitlements, player model and
// localization: only what the mod and the example host call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

public enum EquipmentSlots { Head, Chest, Hands, Feet, Count }

public enum EntitlementSetEnum { None, CosmeticPack }

public class SDCSData
{
    public string PrefabName;
}

public class ItemClass
{
    public static List<ItemClass> list = new List<ItemClass>();
    // The "no item" placeholder.
    public static ItemClass MissingItem = new ItemClass { Name = "missingItem" };

    public string Name;
    public SDCSData SDCSData;

    public string GetItemName() => Name;

    public string GetLocalizedItemName() => Localization.Get(Name);
}

public class ItemClassArmor : ItemClass
{
    public EquipmentSlots EquipSlot;
    public string[] ArmorGroup = new string[] { "" };
    public bool IsCosmetic;
}

public class Equipment
{
    public static Dictionary<int, string> CosmeticMappingIDString = new Dictionary<int, string>();

    public static void AddCosmeticMapping(int id, string name) => CosmeticMappingIDString[id] = name;

    // Builds the table afresh; the game's own cosmetics are not part of this stand-in.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetupCosmeticMapping() => CosmeticMappingIDString.Clear();

    private readonly ItemClass[] slotItems = new ItemClass[(int)EquipmentSlots.Count];
    // Cosmetic ids worn over the real armor: 0 shows the real armor, -1 shows nothing.
    public readonly int[] cosmeticSlots = new int[(int)EquipmentSlots.Count];
    public ItemClass tempCosmeticSlot;

    public ItemClass GetSlotItem(int slot) => slotItems[slot];

    public void SetSlotItem(int slot, ItemClass item) => slotItems[slot] = item;

    public void SetCosmeticSlot(int slot, int id) => cosmeticSlots[slot] = id;

    // Wears the piece in its own slot, under its id in the cosmetic table; an unmapped piece changes nothing.
    public void SetCosmeticSlot(ItemClassArmor armor)
    {
        foreach (KeyValuePair<int, string> mapping in CosmeticMappingIDString.Where(m => m.Value == armor.Name).Take(1))
        {
            SetCosmeticSlot((int)armor.EquipSlot, mapping.Key);
        }
    }

    public void ClearCosmeticSlots() => Array.Clear(cosmeticSlots, 0, cosmeticSlots.Length);

    public void ApplyTempCosmeticSlot()
    {
        if (tempCosmeticSlot is ItemClassArmor armor)
        {
            SetCosmeticSlot(armor);
        }
    }

    public void ClearTempCosmeticSlot() => tempCosmeticSlot = null;
}

// Stand-in for the platform's store: nothing is ever owned or bought.
public class EntitlementManager
{
    public static EntitlementManager Instance = new EntitlementManager();

    public virtual bool IsAvailableOnPlatform(string prefabName) => true;

    public virtual bool IsEntitlementPurchasable(string prefabName) => true;

    public virtual bool HasEntitlement(string prefabName) => false;

    public virtual void OpenStore(EntitlementSetEnum set, Action<EntitlementSetEnum> onClosed)
    {
        Console.WriteLine($"Store opened for {set}; nothing bought.");
        onClosed(set);
    }
}

public class Entity
{
    public EModelBase emodel;
}

public class EntityAlive : Entity
{
    public Equipment equipment = new Equipment();
}

public class EntityPlayerLocal : EntityAlive
{
    public EntityPlayerLocal()
    {
        emodel = new EModelSDCS { entity = this };
    }
}

public class EModelBase
{
    public EntityAlive entity;
}

// Stand-in for the renderer: records the cosmetic slots it would draw.
public class EModelSDCS : EModelBase
{
    public int[] drawnCosmeticSlots;

    public void GenerateMeshes() => drawnCosmeticSlots = (int[])entity.equipment.cosmeticSlots.Clone();
}

public static class Localization
{
    // No language files here: every key reads as itself.
    public static string Get(string key, bool caseInsensitive = false) => key;
}

public static class StringExtensions
{
    public static bool ContainsCaseInsensitive(this string text, string value) => text.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
}
