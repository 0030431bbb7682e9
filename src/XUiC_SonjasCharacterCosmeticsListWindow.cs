/*
 * Replaces the game's cosmetics list window with one that drives a paginated grid, and uses
 * Harmony patches to make the surrounding game code work with it. Init wires up the buttons, the
 * search box and the category list, and stores the window in the static
 * HarmonyPatches.cosmeticsListWindow.
 * Typing, category changes and store callbacks set IsDirty, and Update then rebuilds the filtered
 * item list and hands it to the grid. A postfix on the base binding getter supplies the paging
 * values, the window-group prefixes route setup and slot changes to this window, and a transpiler
 * redirects a refresh call in the list's selection setter to this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Emit;
using HarmonyLib;
using UnityEngine;

/// <summary>
/// Subclass of the stock list window, so the window group and patched base methods can still treat
/// it as the base type.
/// </summary>
public class XUiC_SonjasCharacterCosmeticsListWindow : XUiC_CharacterCosmeticsListWindow
{
    /// <summary>
    /// Set in Init; the same object is also assigned to the inherited cosmeticGrid, so base code
    /// and this class share one grid.
    /// </summary>
    public XUiC_PaginatedCharacterCosmeticList paginatedCosmeticGrid;

    // Patch that supplies the paging binding values
    [HarmonyPatch]
    public static class PaginatedBinding_Patch
    {
        /// <summary>
        /// Tries the two getter names in order and patches the first one that exists; if neither is
        /// found, it logs an error and returns null.
        /// </summary>
        [HarmonyTargetMethod]
        public static System.Reflection.MethodInfo FindTargetMethod()
        {
            Type type = typeof(XUiC_CharacterCosmeticsListWindow);
            var method = AccessTools.Method(type, "GetBindingValueInternal");
            if (method != null) return method;

            method = AccessTools.Method(type, "GetBindingValue");
            if (method != null) return method;

            Debug.LogError("PaginatedBinding_Patch: Could not find 'GetBindingValueInternal' or 'GetBindingValue'. Patch will not be applied.");
            return null;
        }

        /// <summary>
        /// Harmony binds value and bindingName by parameter name, so they must match the patched
        /// getter's parameter names; the ref lets the postfix overwrite the result.
        /// </summary>
        public static void Postfix(XUiC_CharacterCosmeticsListWindow __instance, ref string value, string bindingName)
        {
            // This check is necessary because the base class's method is what we are patching.
            // This ensures our logic only runs on an instance that can be our mod's class.
            var valrerenWindow = __instance as XUiC_SonjasCharacterCosmeticsListWindow;
            if (valrerenWindow == null)
            {
                return;
            }

            // May be null before Init has run, which is why each case below falls back to a
            // default.
            var grid = valrerenWindow.paginatedCosmeticGrid;

            // Binding names not listed here keep whatever value the original getter produced.
            // Boolean cases give "True" or "False" from bool.ToString().
            switch (bindingName)
            {
                case "hasPaging":
                    value = (grid != null && grid.HasMultiplePages()).ToString();
                    break;
                case "currentPage":
                    // Without a grid, the page shows "1".
                    value = (grid?.GetCurrentPage() ?? 1).ToString();
                    break;
                case "totalPages":
                    value = (grid?.GetTotalPages() ?? 1).ToString();
                    break;
                case "enablePageDown":
                    // With 3 pages and the grid on page 1, enablePageDown is False and
                    // enablePageUp is True; on page 3 it is the other way round.
                    value = (grid != null && grid.GetCurrentPage() > 1).ToString();
                    break;
                case "enablePageUp":
                    value = (grid != null && grid.GetCurrentPage() < grid.GetTotalPages()).ToString();
                    break;
            }
        }
    }

    // Remaining patches and reverse patches.
    [HarmonyPatch]
    public static class HarmonyPatches
    {
        /// <summary>
        /// Written by Init; the unlock prefix below dereferences it, so that prefix needs Init to
        /// have run first.
        /// </summary>
        public static XUiC_SonjasCharacterCosmeticsListWindow cosmeticsListWindow;

        // --- PATCH ---
        // This patch replaces the original XUiC_CharacterCosmeticEntry.Equipment_CosmeticUnlocked method.
        // Instead of the generic RefreshBindings(), it also calls our custom one.
        [HarmonyPatch(typeof(XUiC_CharacterCosmeticEntry), "Equipment_CosmeticUnlocked")]
        public static bool Prefix(XUiC_CharacterCosmeticEntry __instance, string itemName)
        {
            // Every path returns false, so the game's own handler never runs. Entries that aren't
            // cosmetic items, have no item class or belong to a different item are simply ignored.
            if (__instance.entryType != XUiC_CharacterCosmeticEntry.EntryTypes.CosmeticItem)
            {
                return false;
            }
            if (__instance.ItemClass == null)
            {
                return false;
            }
            if (__instance.ItemClass.GetItemName() != itemName)
            {
                return false;
            }

            // Bindings are refreshed only for the selected entry, on both its list and this
            // window; the entry is still marked dirty in every case so it redraws.
            if (__instance.Owner.SelectedEntry == __instance)
            {
                __instance.Owner.RefreshBindings();
                cosmeticsListWindow.RefreshBindings();
            }
            __instance.IsDirty = true;
            return false; // Skip the original method
        }


        // --- REVERSE PATCHES ---
        // Self-contained way to call the base game's controller methods.
        [HarmonyReversePatch(HarmonyReversePatchType.Original)]
        [HarmonyPatch(typeof(XUiController), "Init")]
        public static void BaseInit(XUiController instance)
        {
        }

        /// <summary>
        /// Harmony replaces these empty bodies with copies of XUiController.Init and Update.
        /// Calling them on this window or the group runs the plain controller logic directly and
        /// skips the intermediate base class's Init and Update.
        /// </summary>
        [HarmonyReversePatch(HarmonyReversePatchType.Original)]
        [HarmonyPatch(typeof(XUiController), "Update")]
        public static void BaseUpdate(XUiController instance, float _dt)
        {
        }


        // --- OTHER PATCHES ---
        [HarmonyPatch(typeof(XUiC_CharacterCosmeticWindowGroup), "Init")]
        public static bool Prefix(XUiC_CharacterCosmeticWindowGroup __instance)
        {
            // Replaces the whole group Init: the base controller setup runs first, then the three
            // child windows are looked up.
            BaseInit(__instance);

            // Searches for this subclass rather than the stock list type, so
            // characterCosmeticListWindow ends up holding the paginated window.
            var paginatedListWindow = CallBaseGetChildByType<XUiC_SonjasCharacterCosmeticsListWindow>(__instance);

            // Each lookup is done twice, once to test and once to assign; if a child is missing,
            // its field stays unset.
            if (CallBaseGetChildByType<XUiC_WindowNonPagingHeader>(__instance) != null)
            {
                __instance.nonPagingHeaderWindow = CallBaseGetChildByType<XUiC_WindowNonPagingHeader>(__instance);
            }
            if (CallBaseGetChildByType<XUiC_CharacterCosmeticWindow>(__instance) != null)
            {
                __instance.characterCosmeticWindow = CallBaseGetChildByType<XUiC_CharacterCosmeticWindow>(__instance);
            }
            if (paginatedListWindow != null)
            {
                __instance.characterCosmeticListWindow = paginatedListWindow;
            }
            return false;
        }

        /// <summary>
        /// Replaces SetEquipSlot: the slot is passed to this window as a category and the original
        /// code is skipped.
        /// </summary>
        [HarmonyPatch(typeof(XUiC_CharacterCosmeticWindowGroup), "SetEquipSlot")]
        public static bool Prefix(XUiC_CharacterCosmeticWindowGroup __instance, EquipmentSlots equipSlot)
        {
            // Count is treated as "no slot" and ignored.
            if (equipSlot == EquipmentSlots.Count)
            {
                return false;
            }
            var listWindow = __instance.GetChildByType<XUiC_SonjasCharacterCosmeticsListWindow>();
            if (listWindow != null)
            {
                listWindow.SetCategory(equipSlot);
            }
            return false;
        }

        [HarmonyPatch(typeof(XUiC_CharacterCosmeticList), "SelectedEntry", MethodType.Setter)]
        public class XUiC_CharacterCosmeticList_SelectedEntry_Patch
        {
            [HarmonyTranspiler]
            public static IEnumerable<CodeInstruction> Transpiler(IEnumerable<CodeInstruction> instructions)
            {
                // The second lookup finds the RefreshBindings declared in this class, which hides
                // the inherited one.
                var refreshBindingsMethod = AccessTools.Method(typeof(XUiController), "RefreshBindings");
                var refreshBindingsMethodOverload = AccessTools.Method(typeof(XUiC_SonjasCharacterCosmeticsListWindow), "RefreshBindings");

                if (refreshBindingsMethod == null)
                {
                    Debug.LogError("XUiC_CharacterCosmeticList_SelectedEntry_Patch: Transpiler could not find original method XUiController.RefreshBindings. Aborting patch.");
                    return instructions;
                }
                if (refreshBindingsMethodOverload == null)
                {
                    Debug.LogError("XUiC_CharacterCosmeticList_SelectedEntry_Patch: Transpiler could not find new method XUiC_SonjasCharacterCosmeticsListWindow.RefreshBindings. Aborting patch.");
                    return instructions;
                }

                // Only the first callvirt to XUiController.RefreshBindings in the setter is
                // matched. Its operand is then swapped, so the opcode stays callvirt but the call
                // now targets this class's method.
                var matcher = new CodeMatcher(instructions);

                // If any lookup or the match fails, the original instructions are returned
                // unchanged, so the setter behaves as in the base game.
                matcher.MatchStartForward(new CodeMatch(OpCodes.Callvirt, refreshBindingsMethod));

                if (matcher.IsInvalid)
                {
                    Debug.LogError("XUiC_CharacterCosmeticList_SelectedEntry_Patch: Transpiler failed to find target instruction (callvirt to XUiController.RefreshBindings). Patch will not be applied.");
                    return instructions;
                }

                matcher.SetOperandAndAdvance(refreshBindingsMethodOverload);

                return matcher.InstructionEnumeration();
            }
        }
    }

    /// <summary>
    /// Must run before any patched code uses HarmonyPatches.cosmeticsListWindow. It expects
    /// children with ids btnApply, btnApplySet and searchInput, plus a category list and a
    /// paginated list.
    /// </summary>
    public override void Init()
    {
        // Runs the plain XUiController.Init, bypassing the base list window's Init.
        HarmonyPatches.BaseInit(this);
        HarmonyPatches.cosmeticsListWindow = this;

        this.categoryList = base.GetChildByType<XUiC_CategoryList>();
        this.paginatedCosmeticGrid = base.GetChildByType<XUiC_PaginatedCharacterCosmeticList>();

        // The base class and the patches call through cosmeticGrid, so it must be the same
        // paginated grid; Owner lets entries reach this window.
        this.cosmeticGrid = this.paginatedCosmeticGrid;
        this.cosmeticGrid.Owner = this;

        this.btnApply = base.GetChildById("btnApply").GetChildByType<XUiC_SimpleButton>();
        this.btnApply.OnPressed += this.BtnApply_OnPressed;

        base.GetChildById("btnApplySet").GetChildByType<XUiC_SimpleButton>().OnPressed += this.BtnApplySet_OnPressed;

        // The search box is optional: without it, filterText is set only by whatever else writes
        // it.
        this.txtInput = (XUiC_TextInput)base.GetChildById("searchInput");
        if (this.txtInput != null)
        {
            this.txtInput.OnChangeHandler += this.HandleOnChangedHandler;
            this.txtInput.Text = "";
        }
        

        // Subscribed last, after categoryList has been assigned above.
        this.categoryList.CategoryChanged += this.CategoryList_CategoryChanged;
    }
    /// <summary>
    /// Commits the previewed piece held in the temporary cosmetic slot.
    /// </summary>
    public void BtnApply_OnPressed(XUiController _sender, int _mouseButton)
    {
        // IsUnlocked returns whether the selected entry may be used and, if not, which entitlement
        // set would unlock it; with no entry selected there is nothing to apply.
        var (isUnlocked, setName) = this.cosmeticGrid.SelectedEntry?.IsUnlocked() ?? (false, EntitlementSetEnum.None);
        if (!isUnlocked && setName != EntitlementSetEnum.None)
        {
            // The store callback marks the window dirty so the next Update rebuilds the list with
            // the new ownership.
            EntitlementManager.Instance.OpenStore(setName, delegate (EntitlementSetEnum _setName)
            {
                this.IsDirty = true;
            });
        }
        // A locked entry is never applied, whether or not a store was opened.
        if (!isUnlocked)
        {
            return;
        }
        this.xui.PlayerEquipment.Equipment.ApplyTempCosmeticSlot();
        // Meshes are rebuilt only when the player model is an EModelSDCS; other models skip this
        // step.
        EModelSDCS emodelSDCS = this.xui.playerUI.entityPlayer.emodel as EModelSDCS;
        if (emodelSDCS != null)
        {
            emodelSDCS.GenerateMeshes();
        }
    }

    /// <summary>
    /// Applies every cosmetic piece that shares the previewed item's first armor group, or clears
    /// the slots when no armor is previewed.
    /// </summary>
    public void BtnApplySet_OnPressed(XUiController _sender, int _mouseButton)
    {
        if (this.cosmeticGrid.SelectedEntry?.IsUnlocked().Item1 != true)
        {
            return;
        }

        // tempCosmeticSlot holds the item currently being previewed.
        ItemClassArmor itemClassArmor = this.xui.PlayerEquipment.Equipment.tempCosmeticSlot as ItemClassArmor;
        Equipment equipment = this.xui.PlayerEquipment.Equipment;
        if (itemClassArmor == null)
        {
            // MissingItem sets slots 0 to 3 to -1 one by one; any other non-armor value clears all
            // cosmetic slots at once.
            if (this.xui.PlayerEquipment.Equipment.tempCosmeticSlot == ItemClass.MissingItem)
            {
                this.xui.PlayerEquipment.Equipment.SetCosmeticSlot(0, -1);
                this.xui.PlayerEquipment.Equipment.SetCosmeticSlot(1, -1);
                this.xui.PlayerEquipment.Equipment.SetCosmeticSlot(2, -1);
                this.xui.PlayerEquipment.Equipment.SetCosmeticSlot(3, -1);
            }
            else
            {
                equipment.ClearCosmeticSlots();
            }
        }
        else
        {
            // Sets are matched only on the first ArmorGroup entry of each item.
            string armorGroup = itemClassArmor.ArmorGroup[0];
            // Scans the whole ItemClass.list; entries that are null or not armor fail the type
            // pattern and are skipped.
            List<ItemClass> list = ItemClass.list.Where((ItemClass item) => item is ItemClassArmor itemClass && itemClass.ArmorGroup[0] == armorGroup && itemClass.IsCosmetic).ToList<ItemClass>();
            for (int i = 0; i < list.Count; i++)
            {
                // The filter above already kept only ItemClassArmor, so each element passes this
                // check.
                if (list[i] is ItemClassArmor itemClass)
                {
                    equipment.SetCosmeticSlot(itemClass);
                }
            }
        }

        ((XUiC_CharacterCosmeticWindowGroup)base.WindowGroup.Controller).ResetPreview();
        // ResetPreview runs first, then the meshes are regenerated from the new slots.
        EModelSDCS emodelsdcs = this.xui.playerUI.entityPlayer.emodel as EModelSDCS;
        if (emodelsdcs != null)
        {
            emodelsdcs.GenerateMeshes();
        }
    }
    /// <summary>
    /// The next Update filters with the new text; nothing is rebuilt here.
    /// </summary>
    public void HandleOnChangedHandler(XUiController _sender, string _text, bool _changeFromCode)
    {
        this.filterText = _text;
        this.IsDirty = true;
    }

    /// <summary>
    /// Setting the category on the list raises CategoryChanged, which reparses the slot and
    /// refreshes the list.
    /// </summary>
    public void SetCategory(EquipmentSlots equipSlot)
    {
        this.selectedSlot = equipSlot;
        this.categoryList.SetCategory(equipSlot.ToString());
    }

    /// <summary>
    /// Category names must match an EquipmentSlots member, ignoring case; Enum.Parse throws for any
    /// other name.
    /// </summary>
    public void CategoryList_CategoryChanged(XUiC_CategoryEntry _categoryEntry)
    {
        this.selectedSlot = (EquipmentSlots)Enum.Parse(typeof(EquipmentSlots), _categoryEntry.CategoryName, true);
        // The tooltip is shown when the player has nothing equipped in the real slot behind this
        // cosmetic category.
        if (xui.playerUI.entityPlayer.equipment.GetSlotItem((int)selectedSlot) == null)
        {
            btnApply.Tooltip = Localization.Get("ttCosmeticsDisabledSlot", false);
        }
        else
        {
            btnApply.Tooltip = null;
        }
        this.IsDirty = true;
        // Switching categories drops any unapplied preview and resets the preview model.
        this.xui.PlayerEquipment.Equipment.ClearTempCosmeticSlot();
        ((XUiC_CharacterCosmeticWindowGroup)base.WindowGroup.Controller).ResetPreview();
    }

    /// <summary>
    /// Rebuilds the grid's data only in frames where something marked the window dirty.
    /// </summary>
    public override void Update(float _dt)
    {
        // Plain controller update first, as in Init.
        HarmonyPatches.BaseUpdate(this, _dt);

        if (this.IsDirty)
        {
            List<ItemClass> data = ItemClass.list.Where(delegate (ItemClass item)
            {
                ItemClassArmor itemClassArmor = item as ItemClassArmor;
                // An item is kept if it is cosmetic armor for the selected slot and its localized
                // name contains the filter text, ignoring case (a filter of "HAT" keeps "Red
                // Hat"). Items with no SDCSData pass the platform check; the rest must be
                // available on the platform and either purchasable or already owned.
                return itemClassArmor != null && itemClassArmor.EquipSlot == this.selectedSlot && itemClassArmor.IsCosmetic && (this.filterText == "" || item.GetLocalizedItemName().ContainsCaseInsensitive(this.filterText)) && (item.SDCSData == null || (EntitlementManager.Instance.IsAvailableOnPlatform(item.SDCSData.PrefabName) && (EntitlementManager.Instance.IsEntitlementPurchasable(item.SDCSData.PrefabName) || EntitlementManager.Instance.HasEntitlement(item.SDCSData.PrefabName))));
            }).ToList<ItemClass>();
            // The grid receives the full filtered list and the slot, and does its own paging.
            paginatedCosmeticGrid.SetCosmeticList(data, selectedSlot);
            // Cleared only after the rebuild, so the list is rebuilt once per change rather than
            // every frame.
            this.IsDirty = false;
        }
    }

    // Helper to call the generic base method
    public static T CallBaseGetChildByType<T>(XUiController instance) where T : XUiController
    {
        // Looks up XUiController's generic GetChildByType, closes it over T and invokes it with no
        // arguments on the given controller.
        var method = typeof(XUiController).GetMethod("GetChildByType");
        var generic = method.MakeGenericMethod(typeof(T));
        return (T)generic.Invoke(instance, null);
    }

    /// <summary>
    /// A separate method is needed as a target for the selection-setter transpiler; it only
    /// forwards to the inherited RefreshBindings.
    /// </summary>
    public void RefreshBindings()
    {
        base.RefreshBindings();
    }
}
