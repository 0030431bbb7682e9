/*
 * Replaces the game's cosmetics list window with a derived window that feeds a paginated grid, and
 * uses Harmony patches to send the game's calls to it. Init stores the window in the static
 * HarmonyPatches._class, which the SetEquipSlot and cosmetic-unlock prefixes read later, so that
 * Init must run before either prefix fires. Changing the filter text or the category sets IsDirty,
 * and the next Update rebuilds the item list from ItemClass.list and hands it to the grid. A
 * binding postfix supplies the page values, a transpiler points the list's SelectedEntry setter at
 * the derived RefreshBindings, and reverse patches let the overrides run XUiController's own Init
 * and Update. A final postfix registers a fixed table of cosmetic ids and item names.
 */
using HarmonyLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;

/// <summary>
/// Derived cosmetics list window. Its Init and Update fully replace the direct base's versions and
/// reach XUiController's implementations through reverse patches, so nothing from the direct base's
/// Init or Update runs unless it is repeated here.
/// </summary>
public class XUiC_SonjasCharacterCosmeticsListWindow : XUiC_CharacterCosmeticsListWindow
{
    /// <summary>
    /// The same object as the inherited cosmeticGrid once Init has run. It is kept under its
    /// concrete type so that SetCosmeticList and the page queries can be called on it without a
    /// cast.
    /// </summary>
    public XUiC_PaginatedCharacterCosmeticList paginatedCosmeticGrid;
    /// <summary>
    /// Finds the child controllers and hooks up their events. Everything after the first call
    /// depends on XUiController.Init having already run on this instance.
    /// </summary>
    public override void Init()
    {
        HarmonyPatches.BaseInit(this); // Replace manually fetching controllers, as it will behave differently, and I can't be bothered to rename everything XUiC_SonjasCharacterCosmeticListWindow 
        // Every static prefix in HarmonyPatches reaches the window through this field. If another
        // instance of this window is initialised later, it replaces this one as the window those
        // prefixes talk to.
        HarmonyPatches._class = this;
        categoryList = GetChildByType<XUiC_CategoryList>();
        paginatedCosmeticGrid = GetChildByType<XUiC_PaginatedCharacterCosmeticList>();
        // The paginated grid is also stored in the inherited cosmeticGrid, so inherited members
        // that use cosmeticGrid, such as SelectedEntry in the apply handlers, work on the
        // paginated list.
        cosmeticGrid = paginatedCosmeticGrid;
        this.cosmeticGrid.Owner = HarmonyPatches._class;
        this.btnApply = base.GetChildById("btnApply").GetChildByType<XUiC_SimpleButton>();
        this.btnApply.OnPressed += new XUiEvent_OnPressEventHandler(this.BtnApply_OnPressed);
        base.GetChildById("btnApplySet").GetChildByType<XUiC_SimpleButton>().OnPressed += new XUiEvent_OnPressEventHandler(this.BtnApplySet_OnPressed);
        this.txtInput = (XUiC_TextInput)base.GetChildById("searchInput");
        // The search input is optional. When it is present, its text is cleared to the empty
        // string, which Update treats as no name filter.
        if (this.txtInput != null)
        {
            this.txtInput.OnChangeHandler += new XUiEvent_InputOnChangedEventHandler(this.HandleOnChangedHandler);
            this.txtInput.Text = "";
        }
        // Category changes set selectedSlot and trigger the list rebuild through
        // CategoryList_CategoryChanged.
        this.categoryList.CategoryChanged += new XUiEvent_CategoryChangedEventHandler(this.CategoryList_CategoryChanged);
    }

    /// <summary>
    /// Applies the item held in the temporary cosmetic slot.
    /// </summary>
    public void BtnApply_OnPressed(XUiController _sender, int _mouseButton)
    {
        // IsUnlocked returns a flag and the entitlement set that would unlock the entry. A locked
        // entry with a real entitlement opens the store. The store's callback marks the window
        // dirty, so the next Update filters the list again against the new ownership. A locked
        // entry whose entitlement is EntitlementSetEnum.None does nothing.
        var (isUnlocked, entitlement) = this.cosmeticGrid.SelectedEntry.IsUnlocked();
        if (!isUnlocked && entitlement != EntitlementSetEnum.None)
            EntitlementManager.Instance.OpenStore(entitlement, _ => this.IsDirty = true);
        if (isUnlocked)
        {
            this.xui.PlayerEquipment.Equipment.ApplyTempCosmeticSlot();
            // Meshes are rebuilt only when the player model is an EModelSDCS. Any other model just
            // has the slot applied.
            if (((Entity)this.xui.playerUI.entityPlayer).emodel is EModelSDCS emodel) // Added this to fix Modlets compatibility, was done upstream for the base game with 2.6
                emodel.GenerateMeshes();
        }
    }

    /// <summary>
    /// Applies a whole set built around the selected entry, and only when that entry is unlocked.
    /// </summary>
    public void BtnApplySet_OnPressed(XUiController _sender, int _mouseButton)
    {
        if (!this.cosmeticGrid.SelectedEntry.IsUnlocked().Item1)
            return;
        // When the temporary slot does not hold armor, one of two things happens. If it holds
        // MissingItem, that value is applied as it is. If it holds anything else, every cosmetic
        // slot is cleared.
        if (!(this.xui.PlayerEquipment.Equipment.tempCosmeticSlot is ItemClassArmor tempCosmeticSlot))
        {
            if (this.xui.PlayerEquipment.Equipment.tempCosmeticSlot == ItemClass.MissingItem)
                this.xui.PlayerEquipment.Equipment.ApplyTempCosmeticSlot();
            else
                this.xui.PlayerEquipment.Equipment.ClearCosmeticSlots();
        }
        else
        {
            // Only the first group name is compared. ArmorGroup must have at least one entry here,
            // and on every armor item scanned in the next line, or the index throws. For example,
            // a temporary helmet whose first group is "a" equips each cosmetic armor whose
            // ArmorGroup[0] is also "a", in ItemClass.list order, even when their later group
            // entries differ.
            string armorGroup = tempCosmeticSlot.ArmorGroup[0];
            List<ItemClass> list = ItemClass.list.Where((item => item is ItemClassArmor armor && armor.ArmorGroup[0] == armorGroup && armor.IsCosmetic)).ToList<ItemClass>();
            for (int index = 0; index < list.Count; ++index)
                this.xui.PlayerEquipment.Equipment.SetCosmeticSlot(list[index] as ItemClassArmor);
        }
        // After the slots change, the preview is reset and the meshes are rebuilt so the character
        // shown matches the new set. The cast assumes this window's group controller is a
        // XUiC_CharacterCosmeticWindowGroup.
        var equipmentGroup = (XUiC_CharacterCosmeticWindowGroup)WindowGroup.Controller;
        equipmentGroup.ResetPreview();
        if (((Entity)this.xui.playerUI.entityPlayer).emodel is EModelSDCS emodel)
            emodel.GenerateMeshes();
    }

    /// <summary>
    /// Only records the text and marks the window dirty. Filtering happens on the next Update, so
    /// several changes within one frame cause a single rebuild.
    /// </summary>
    public void HandleOnChangedHandler(XUiController _sender, string _text, bool _changeFromCode)
    {
        this.filterText = _text;
        this.IsDirty = true;
    }

    /// <summary>
    /// Entry point for the SetEquipSlot prefix. selectedSlot is set directly, and the category is
    /// chosen by the enum member's name. Category names must therefore match EquipmentSlots member
    /// names, or the name cannot be parsed back in CategoryList_CategoryChanged.
    /// </summary>
    public void SetCategory(EquipmentSlots equipSlot)
    {
        selectedSlot = equipSlot;
        this.categoryList.SetCategory(equipSlot.ToString());
    }

    public void CategoryList_CategoryChanged(XUiC_CategoryEntry _categoryEntry)
    {
        // Enum.Parse is case-insensitive, so a category name that differs from a member only in
        // letter case still matches. A name that matches no member throws.
        this.selectedSlot = (EquipmentSlots)Enum.Parse(typeof(EquipmentSlots), _categoryEntry.CategoryName, true);
        // The tooltip warns when the player has nothing equipped in that slot. Setting it to null
        // removes the warning once something is equipped.
        if (((EntityAlive)this.xui.playerUI.entityPlayer).equipment.GetSlotItem((int)this.selectedSlot) == null)
            this.btnApply.Tooltip = Localization.Get("ttCosmeticsDisabledSlot");
        else
            this.btnApply.Tooltip = null;
        this.IsDirty = true;
        // Any unapplied choice from the previous category is dropped and the preview is reset.
        // This keeps a selection made under one slot from being carried into the next.
        this.xui.PlayerEquipment.Equipment.ClearTempCosmeticSlot();
        var equipmentGroup = (XUiC_CharacterCosmeticWindowGroup)WindowGroup.Controller;
        equipmentGroup.ResetPreview();
    }

    /// <summary>
    /// Runs XUiController's Update, then rebuilds the list only when the window is dirty. The flag
    /// is cleared only after the grid has received the new list.
    /// </summary>
    public override void Update(float _dt)
    {
        HarmonyPatches.BaseUpdate(this, _dt); // Replace base.Update(_dt);
        if (!this.IsDirty)
            return;
        // An item is kept when it is cosmetic armor for selectedSlot and its localized name
        // contains filterText, ignoring case; an empty filterText matches every name. If the item
        // has SDCSData, its prefab must also be available on this platform and be either
        // purchasable or already owned. Items without SDCSData skip these entitlement checks. For
        // example, filterText "boot" keeps "Red Boots" but drops "Red Gloves".
        List<ItemClass> list = ItemClass.list.Where((item =>
        {
            ItemClassArmor itemClassArmor;
            return item is ItemClassArmor
                         && (itemClassArmor = item as ItemClassArmor).EquipSlot == selectedSlot
                         && itemClassArmor.IsCosmetic
                         && (filterText == "" || item.GetLocalizedItemName().ContainsCaseInsensitive(filterText))
                         && (item.SDCSData == null || EntitlementManager.Instance.IsAvailableOnPlatform(item.SDCSData.PrefabName) && (EntitlementManager.Instance.IsEntitlementPurchasable(item.SDCSData.PrefabName) || EntitlementManager.Instance.HasEntitlement(item.SDCSData.PrefabName)));
        })).ToList<ItemClass>();
        this.paginatedCosmeticGrid.SetCosmeticList(list, selectedSlot);
        this.IsDirty = false;
    }

    /// <summary>
    /// Calls XUiController.GetChildByType&lt;T&gt; on instance through reflection. The open generic
    /// method is found by name, closed over T, invoked with no arguments, and the result is cast to
    /// T; a null result stays null. The window group prefix uses this for all its child lookups.
    /// </summary>
    public static T CallBaseGetChildByType<T>(XUiController instance) where T : XUiController
    {
        var method = typeof(XUiController).GetMethod("GetChildByType");
        var generic = method.MakeGenericMethod(typeof(T));
        return (T)generic.Invoke(instance, null);
    }

    // Added these so indirectly calling RefreshBindings from xui_CategoryList, base.GetBindingValue, of calls RefreshBindings on XUiC_SonjasCharacterCosmeticsListWindow instead of XUiC_CharacterCosmeticsListWindow
    public void RefreshBindings(bool _forceAll = false)
    {
        // Refreshes each binding of this controller in list order and passes _forceAll through.
        // The method is a plain public method, not an override, so it runs only when called on a
        // reference typed as this class. That is how the transpiler and the unlock prefix reach
        // it.
        for (int index = 0; index < this.BindingList.Count; ++index)
        {
            this.BindingList[index].RefreshValue(_forceAll);
        }
    }

    // --- Pagination Patch ---
    [HarmonyPatch]
    public static class PaginatedBinding_Patch
    {
        /// <summary>
        /// Harmony calls this to choose the method the Postfix below attaches to. Both names are
        /// looked up on the base window type. GetBindingValueInternal is tried first and
        /// GetBindingValue second. If neither exists, an error is logged and null is returned.
        /// </summary>
        [HarmonyTargetMethod]
        public static MethodInfo FindTargetMethod()
        {
            var type = typeof(XUiC_CharacterCosmeticsListWindow);
            // Check for the new method first, and fall back to the old one if it doesn't exist. Used to have to do this for backwards compatibility with old code when I did patching with method names, but this makes it super adaptable. 
            var method = AccessTools.Method(type, "GetBindingValueInternal");
            if (method != null)
            {
                Debug.Log("<color=#FF00FF>Valreren CAS: Found and patching NEW method.</color>");
                return method;
            }
            method = AccessTools.Method(type, "GetBindingValue");
            if (method != null)
            {
                Debug.Log("<color=#FF00FF>Valreren CAS: Found and patching OLD method.</color>");
                return method;
            }
            Debug.LogError("PaginatedBinding_Patch: Could not find 'GetBindingValueInternal' or 'GetBindingValue'. Patch will not be applied.");
            return null;
        }

        /// <summary>
        /// Runs after the base window's binding lookup and changes value only for the five paging
        /// binding names, and only when the instance is the derived window. Every other name and
        /// every other window keeps the original result.
        /// </summary>
        public static void Postfix(XUiC_CharacterCosmeticsListWindow __instance, ref string value, string bindingName)
        {
            // A derived window whose paginatedCosmeticGrid is still null gets fallback values: no
            // paging, page 1 of 1, and both page buttons disabled.
            if (!(__instance is XUiC_SonjasCharacterCosmeticsListWindow ourWindow)) // Not the paginated window, leave the value as the original method set it.
                return;
            var paginatedGrid = ourWindow.paginatedCosmeticGrid;
            if (bindingName == "hasPaging")
            {
                // Values come from bool.ToString or int.ToString, so booleans arrive as "True" or
                // "False".
                value = (paginatedGrid != null && paginatedGrid.HasMultiplePages()).ToString();
            }
            else if (bindingName == "currentPage")
            {
                value = (paginatedGrid != null ? paginatedGrid.GetCurrentPage() : 1).ToString();
            }
            else if (bindingName == "totalPages")
            {
                value = (paginatedGrid != null ? paginatedGrid.GetTotalPages() : 1).ToString();
            }
            else if (bindingName == "enablePageDown")
            {
                // Example: on page 2 of 3, enablePageDown is True because 2 > 1, and enablePageUp
                // is True because 2 < 3. On page 3 of 3, only enablePageDown stays True.
                value = (paginatedGrid != null && paginatedGrid.GetCurrentPage() > 1).ToString();
            }
            else if (bindingName == "enablePageUp")
            {
                value = (paginatedGrid != null && paginatedGrid.GetCurrentPage() < paginatedGrid.GetTotalPages()).ToString();
            }
        }
    }

    /// <summary>
    /// Holds the static reference to the derived window, which that window's Init sets. It also
    /// holds the prefixes, reverse patches and transpiler that send the game's cosmetic UI calls to
    /// that window.
    /// </summary>
    [HarmonyPatch]
    public static class HarmonyPatches
    {
        // Controllers
        public static XUiC_SonjasCharacterCosmeticsListWindow _class;

        /// <summary>
        /// Replaces the entry's unlock handler. Returning false on every path means the original
        /// handler never runs.
        /// </summary>
        [HarmonyPatch(typeof(XUiC_CharacterCosmeticEntry), "Equipment_CosmeticUnlocked")]
        public static bool Prefix(XUiC_CharacterCosmeticEntry __instance, string itemName)
        {
            if (__instance.entryType == XUiC_CharacterCosmeticEntry.EntryTypes.Cosmetic)
            {
                // Entries of other types, entries with no ItemClass, and entries whose item name
                // differs from itemName do nothing.
                if (__instance.ItemClass == null)
                    return false;
                if (__instance.ItemClass.GetItemName() == itemName)
                {
                    // Casting to object makes this a reference comparison between the owner's
                    // selected entry and this entry.
                    if ((object)__instance.Owner.SelectedEntry == __instance)
                    {
                        ((XUiC_CharacterCosmeticsListWindow)__instance.Owner).RefreshBindings();
                        // The cast on the line above calls the base type's RefreshBindings,
                        // because the derived method does not override it. This second call then
                        // refreshes the derived window's bindings. _class must already have been
                        // set by that window's Init.
                        _class.RefreshBindings();
                    }
                    // The matching entry is marked dirty whether or not it is the selected one.
                    __instance.IsDirty = true;
                }
            }
            return false;
        }

        // Workaround to be able to call XUiC_CharacterCosmeticsListWindow.Init and .Update, and therefore not break most mods up until now, but still be able to overwrite Init and Update in XUiC_SonjasCharacterCosmeticsListWindow gracefully
        [HarmonyReversePatch]
        [HarmonyPatch(typeof(XUiController), "Init")]
        public static void BaseInit(XUiController instance)
        {
            // When patching, Harmony replaces this body with a copy of XUiController.Init. The
            // call then runs that implementation on the given instance without virtual dispatch
            // back into an override. The throw runs only if the reverse patch was never applied.
            throw new NotImplementedException("Reverse patch not applied");
        }

        [HarmonyReversePatch]
        [HarmonyPatch(typeof(XUiController), "Update")]
        public static void BaseUpdate(XUiController instance, float _dt)
        {
            // Same mechanism for XUiController.Update. The derived window's Update calls this in
            // place of base.Update, so the direct base class's Update is skipped.
            throw new NotImplementedException("Reverse patch not applied");
        }

        // Replace the "find child of class by type" call with custom class
        [HarmonyPatch(typeof(XUiC_CharacterCosmeticWindowGroup), "Init")]
        public static bool Prefix(XUiC_CharacterCosmeticWindowGroup __instance)
        {
            // Same workaround as above
            HarmonyPatches.BaseInit(__instance);
            // Each child is looked up twice, once to test for it and once to assign it. A field is
            // written only when the child exists, so a missing child leaves its field as it was.
            if (XUiC_SonjasCharacterCosmeticsListWindow.CallBaseGetChildByType<XUiC_WindowNonPagingHeader>(__instance) != null)
                __instance.nonPagingHeaderWindow = XUiC_SonjasCharacterCosmeticsListWindow.CallBaseGetChildByType<XUiC_WindowNonPagingHeader>(__instance);
            if (XUiC_SonjasCharacterCosmeticsListWindow.CallBaseGetChildByType<XUiC_CharacterCosmeticWindow>(__instance) != null)
                __instance.characterCosmeticWindow = XUiC_SonjasCharacterCosmeticsListWindow.CallBaseGetChildByType<XUiC_CharacterCosmeticWindow>(__instance);
            // The list window is searched by the derived type, so a plain base list window in the
            // group is not assigned.
            if (XUiC_SonjasCharacterCosmeticsListWindow.CallBaseGetChildByType<XUiC_SonjasCharacterCosmeticsListWindow>(__instance) != null)
                __instance.characterCosmeticListWindow = XUiC_SonjasCharacterCosmeticsListWindow.CallBaseGetChildByType<XUiC_SonjasCharacterCosmeticsListWindow>(__instance);
            // Returning false skips the group's original Init. All the setup the group needs must
            // therefore be done above.
            return false;
        }

        // Replace vanilla SetEquipSlot enum with custom enum
        [HarmonyPatch(typeof(XUiC_CharacterCosmeticWindowGroup), "SetEquipSlot")]
        public static bool Prefix(XUiC_CharacterCosmeticWindowGroup __instance, EquipmentSlots equipSlot)
        {
            // PetCostume from the expanded enum is cast to EquipmentSlots for the comparison and
            // ignored. Any other slot goes to the derived window's SetCategory, which needs _class
            // to be set. The original SetEquipSlot never runs.
            if (equipSlot == (EquipmentSlots)EquipmentSlots_Expanded.PetCostume) // Don't do anything on PetCostume
                return false;
            _class.SetCategory(equipSlot);
            return false;
        }

        // Modify the "SelectedEntry" setter to call the custom RefreshBindings
        [HarmonyPatch(typeof(XUiC_CharacterCosmeticList), "SelectedEntry", MethodType.Setter)]
        public class XUiC_CharacterCosmeticList_SelectedEntry_Patch
        {
            /// <summary>
            /// Rewrites the SelectedEntry setter's IL so its first callvirt to
            /// XUiController.RefreshBindings targets the derived window's RefreshBindings instead.
            /// Both methods are looked up by name. If either lookup or the match fails, an error is
            /// logged and the setter is left unchanged.
            /// </summary>
            [HarmonyTranspiler]
            public static IEnumerable<CodeInstruction> Transpiler(IEnumerable<CodeInstruction> instructions)
            {

                // Define the method to find (the one from the base game)
                MethodInfo originalRefreshMethod = AccessTools.Method(typeof(XUiController), "RefreshBindings");

                // Define the method to call instead (the one from our new class)
                MethodInfo newRefreshMethod = AccessTools.Method(typeof(XUiC_SonjasCharacterCosmeticsListWindow), "RefreshBindings");

                // Make sure the reflection worked
                if (originalRefreshMethod == null)
                {
                    Debug.LogError("XUiC_CharacterCosmeticList_SelectedEntry_Patch: Transpiler could not find original method XUiController.RefreshBindings. Aborting patch.");
                    return instructions;
                }
                if (newRefreshMethod == null)
                {
                    Debug.LogError("XUiC_CharacterCosmeticList_SelectedEntry_Patch: Transpiler could not find new method XUiC_SonjasCharacterCosmeticsListWindow.RefreshBindings. Aborting patch.");
                    return instructions;
                }

                // The matcher starts at the first instruction. Passing false to MatchForward
                // leaves the cursor on the matching instruction. Only the first match is handled,
                // so any later calls to the original method stay as they are.
                var codeMatcher = new CodeMatcher(instructions);

                // Find the instruction that calls the original RefreshBindings method
                codeMatcher.MatchForward(
                    false, // move cursor to match, if this matches 

                    // set of instructions
                    new CodeMatch(OpCodes.Callvirt, originalRefreshMethod)
                );

                // Safety check: If we didn't find it, return the original code unchanged.
                if (codeMatcher.IsInvalid)
                {
                    Debug.LogError("XUiC_CharacterCosmeticList_SelectedEntry_Patch: Transpiler failed to find target instruction (callvirt to XUiController.RefreshBindings). Patch will not be applied.");
                    return instructions;
                }

                // Only the operand changes. The opcode stays callvirt, and whatever arguments the
                // setter already pushed are passed to the new target unchanged.
                codeMatcher.SetOperandAndAdvance(newRefreshMethod);

                Debug.Log("XUiC_CharacterCosmeticList_SelectedEntry_Patch: Successfully patched SelectedEntry setter to call custom RefreshBindings.");

                // Returns the edited sequence. Every early return above passes back the untouched
                // instructions instead.
                return codeMatcher.InstructionEnumeration();
            }

        }

        // Anything below here is not related to the UI. Just adding cosmetics to the game

        // Add cosmetic mappings on game load
        [HarmonyPatch(typeof(Equipment), "SetupCosmeticMapping")]
        public static class ValrerenCosmeticsPatch
        {
            /// <summary>
            /// Runs after Equipment.SetupCosmeticMapping, so these pairs are added on top of the
            /// game's own table. Each call pairs a numeric id with an item name. Ids rise by one
            /// within a group and jump between groups: 449–519, 550–569, 600–611, 625–632, 650–753,
            /// 800–819, 830–849, 860–875 and 900–943.
            /// </summary>
            private static void Postfix(Equipment __instance)
            {
                Equipment.AddCosmeticMapping(449, "armorChristmasHatsValrerenCCSantaPrimitive");
                Equipment.AddCosmeticMapping(450, "armorChristmasHatsValrerenCCSantaRed");
                Equipment.AddCosmeticMapping(451, "armorChristmasHatsValrerenCCSantaGreen");
                Equipment.AddCosmeticMapping(452, "armorChristmasHatsValrerenCCSantaPurple");
                Equipment.AddCosmeticMapping(453, "armorChristmasHatsValrerenCCSantaYellow");
                Equipment.AddCosmeticMapping(454, "armorChristmasHatsValrerenCCSantaOrange");
                Equipment.AddCosmeticMapping(455, "armorChristmasHatsValrerenCCSantaPink");
                Equipment.AddCosmeticMapping(456, "armorChristmasHatsValrerenCCReindeerEars");
                Equipment.AddCosmeticMapping(457, "armorChristmasHatsValrerenCCReindeerEarsPink");
                // Not every run of ids is a four-piece set. Some ids, such as 458, map a single
                // item, so an id cannot be worked out from its position in a set.
                Equipment.AddCosmeticMapping(458, "armorBikerOutfit_M_hells");
                Equipment.AddCosmeticMapping(459, "armorLadyHunkHelmet_Named");
                Equipment.AddCosmeticMapping(460, "armorLadyHunkHelmet");
                Equipment.AddCosmeticMapping(461, "armorLadyHunkOutfit");
                Equipment.AddCosmeticMapping(462, "armorLadyHunkGloves");
                Equipment.AddCosmeticMapping(463, "armorLadyHunkBoots");
                Equipment.AddCosmeticMapping(464, "armorBunnyBondHelmet");
                Equipment.AddCosmeticMapping(465, "armorBunnyBondOutfit");
                Equipment.AddCosmeticMapping(466, "armorBunnyBondGloves");
                Equipment.AddCosmeticMapping(467, "armorBunnyBondBoots");
                Equipment.AddCosmeticMapping(468, "armorDekuDangoHelmet");
                Equipment.AddCosmeticMapping(469, "armorDekuDangoOutfit");
                Equipment.AddCosmeticMapping(470, "armorDekuDangoGloves");
                Equipment.AddCosmeticMapping(471, "armorDekuDangoBoots");
                Equipment.AddCosmeticMapping(472, "armorSinisterSuitHelmet");
                Equipment.AddCosmeticMapping(473, "armorSinisterSuitOutfit");
                Equipment.AddCosmeticMapping(474, "armorSinisterSuitGloves");
                Equipment.AddCosmeticMapping(475, "armorSinisterSuitBoots");
                Equipment.AddCosmeticMapping(476, "armorSinisterScientistHelmet");
                Equipment.AddCosmeticMapping(477, "armorSinisterScientistOutfit");
                Equipment.AddCosmeticMapping(478, "armorSinisterScientistGloves");
                Equipment.AddCosmeticMapping(479, "armorSinisterScientistBoots");
                Equipment.AddCosmeticMapping(480, "armorSinisterTacticalHelmet");
                Equipment.AddCosmeticMapping(481, "armorSinisterTacticalOutfit");
                Equipment.AddCosmeticMapping(482, "armorSinisterTacticalGloves");
                Equipment.AddCosmeticMapping(483, "armorSinisterTacticalBoots");
                Equipment.AddCosmeticMapping(484, "armorSinisterHazmatHelmet");
                Equipment.AddCosmeticMapping(485, "armorSinisterHazmatOutfit");
                Equipment.AddCosmeticMapping(486, "armorSinisterHazmatGloves");
                Equipment.AddCosmeticMapping(487, "armorSinisterHazmatBoots");
                Equipment.AddCosmeticMapping(488, "armorTemLightHelmet");
                Equipment.AddCosmeticMapping(489, "armorTemLightOutfit");
                Equipment.AddCosmeticMapping(490, "armorTemLightGloves");
                Equipment.AddCosmeticMapping(491, "armorTemLightBoots");
                Equipment.AddCosmeticMapping(492, "armorTemMediumHelmet");
                Equipment.AddCosmeticMapping(493, "armorTemMediumOutfit");
                Equipment.AddCosmeticMapping(494, "armorTemMediumGloves");
                Equipment.AddCosmeticMapping(495, "armorTemMediumBoots");
                Equipment.AddCosmeticMapping(496, "armorTemHeavyHelmet");
                Equipment.AddCosmeticMapping(497, "armorTemHeavyOutfit");
                Equipment.AddCosmeticMapping(498, "armorTemHeavyGloves");
                Equipment.AddCosmeticMapping(499, "armorTemHeavyBoots");
                Equipment.AddCosmeticMapping(500, "armorFemaleClaireHelmet");
                Equipment.AddCosmeticMapping(501, "armorFemaleClaireOutfit");
                Equipment.AddCosmeticMapping(502, "armorFemaleClaireGloves");
                Equipment.AddCosmeticMapping(503, "armorFemaleClaireBoots");
                Equipment.AddCosmeticMapping(504, "armorFemaleClaireHelmet_Barbie");
                Equipment.AddCosmeticMapping(505, "armorFemaleClaireOutfit_Barbie");
                Equipment.AddCosmeticMapping(506, "armorFemaleSnakeInFlowersHelmet_Hood");
                Equipment.AddCosmeticMapping(507, "armorFemaleSnakeInFlowersOutfit");
                Equipment.AddCosmeticMapping(508, "armorFemaleSnakeInFlowersGloves");
                Equipment.AddCosmeticMapping(509, "armorFemaleSnakeInFlowersBoots");
                Equipment.AddCosmeticMapping(510, "armorFemaleSnakeInFlowersHelmet_Necklace");
                Equipment.AddCosmeticMapping(511, "armorFemaleSnakeInFlowersOutfit_NT");
                Equipment.AddCosmeticMapping(512, "armorFemaleJillHelmet");
                Equipment.AddCosmeticMapping(513, "armorFemaleJillOutfit");
                Equipment.AddCosmeticMapping(514, "armorFemaleJillGloves");
                Equipment.AddCosmeticMapping(515, "armorFemaleJillBoots");
                Equipment.AddCosmeticMapping(516, "armorFemaleBladeHelmet");
                Equipment.AddCosmeticMapping(517, "armorFemaleBladeOutfit");
                Equipment.AddCosmeticMapping(518, "armorFemaleBladeGloves");
                Equipment.AddCosmeticMapping(519, "armorFemaleBladeBoots");
                // The ids jump from 519 to 550 here. This postfix maps nothing in between.
                Equipment.AddCosmeticMapping(550, "armorTheHitmanHelmet");
                Equipment.AddCosmeticMapping(551, "armorTheHitmanOutfit");
                Equipment.AddCosmeticMapping(552, "armorTheHitmanGloves");
                Equipment.AddCosmeticMapping(553, "armorTheHitmanBoots");
                Equipment.AddCosmeticMapping(554, "armorTheMotorgangHelmet");
                Equipment.AddCosmeticMapping(555, "armorTheMotorgangOutfit");
                Equipment.AddCosmeticMapping(556, "armorTheMotorgangGloves");
                Equipment.AddCosmeticMapping(557, "armorTheMotorgangBoots");
                Equipment.AddCosmeticMapping(558, "armorTheTactiCoolHelmet");
                Equipment.AddCosmeticMapping(559, "armorTheTactiCoolOutfit");
                Equipment.AddCosmeticMapping(560, "armorTheTactiCoolGloves");
                Equipment.AddCosmeticMapping(561, "armorTheTactiCoolBoots");
                Equipment.AddCosmeticMapping(562, "armorTheGeekHelmet_White");
                Equipment.AddCosmeticMapping(563, "armorTheGeekOutfit_White");
                Equipment.AddCosmeticMapping(564, "armorTheGeekGloves_White");
                Equipment.AddCosmeticMapping(565, "armorTheGeekBoots_White");
                Equipment.AddCosmeticMapping(566, "armorTheGeekHelmet_Yellow");
                Equipment.AddCosmeticMapping(567, "armorTheGeekOutfit_Yellow");
                Equipment.AddCosmeticMapping(568, "armorTheGeekGloves_Yellow");
                Equipment.AddCosmeticMapping(569, "armorTheGeekBoots_Yellow");
                Equipment.AddCosmeticMapping(600, "armorUnisexJenHelmet");
                Equipment.AddCosmeticMapping(601, "armorUnisexJenOutfit");
                Equipment.AddCosmeticMapping(602, "armorUnisexJenGloves");
                Equipment.AddCosmeticMapping(603, "armorUnisexJenBoots");
                Equipment.AddCosmeticMapping(604, "armorUnisexRektHelmet");
                Equipment.AddCosmeticMapping(605, "armorUnisexRektOutfit");
                Equipment.AddCosmeticMapping(606, "armorUnisexRektGloves");
                Equipment.AddCosmeticMapping(607, "armorUnisexRektBoots");
                Equipment.AddCosmeticMapping(608, "armorUnisexBobHelmet");
                Equipment.AddCosmeticMapping(609, "armorUnisexBobOutfit");
                Equipment.AddCosmeticMapping(610, "armorUnisexBobGloves");
                Equipment.AddCosmeticMapping(611, "armorUnisexBobBoots");
                Equipment.AddCosmeticMapping(625, "armorWinterHelmet_ww_male");
                Equipment.AddCosmeticMapping(626, "armorWinterOutfit_ww_male");
                Equipment.AddCosmeticMapping(627, "armorWinterGloves_ww_male");
                Equipment.AddCosmeticMapping(628, "armorWinterBoots_ww_male");
                Equipment.AddCosmeticMapping(629, "armorWinterHelmet_ww_female");
                Equipment.AddCosmeticMapping(630, "armorWinterOutfit_ww_female");
                Equipment.AddCosmeticMapping(631, "armorWinterGloves_ww_female");
                Equipment.AddCosmeticMapping(632, "armorWinterBoots_ww_female");
                Equipment.AddCosmeticMapping(650, "HW_full_bandit_female_head");
                Equipment.AddCosmeticMapping(651, "HW_full_bandit_female_body");
                Equipment.AddCosmeticMapping(652, "HW_full_bandit_female_gloves");
                Equipment.AddCosmeticMapping(653, "HW_full_bandit_female_boots");
                Equipment.AddCosmeticMapping(654, "HW_full_voodoo_male_head");
                Equipment.AddCosmeticMapping(655, "HW_full_voodoo_male_body");
                Equipment.AddCosmeticMapping(656, "HW_full_voodoo_male_gloves");
                Equipment.AddCosmeticMapping(657, "HW_full_voodoo_male_boots");
                Equipment.AddCosmeticMapping(658, "HW_full_catrina_female_head");
                Equipment.AddCosmeticMapping(659, "HW_full_catrina_female_body");
                Equipment.AddCosmeticMapping(660, "HW_full_catrina_female_gloves");
                Equipment.AddCosmeticMapping(661, "HW_full_catrina_female_boots");
                Equipment.AddCosmeticMapping(662, "HW_full_skeleton_suit_male_head");
                Equipment.AddCosmeticMapping(663, "HW_full_skeleton_suit_male_body");
                Equipment.AddCosmeticMapping(664, "HW_full_skeleton_suit_male_gloves");
                Equipment.AddCosmeticMapping(665, "HW_full_skeleton_suit_male_boots");
                Equipment.AddCosmeticMapping(666, "HW_full_cowboy_head");
                Equipment.AddCosmeticMapping(667, "HW_full_cowboy_body");
                Equipment.AddCosmeticMapping(668, "HW_full_cowboy_gloves");
                Equipment.AddCosmeticMapping(669, "HW_full_cowboy_boots");
                Equipment.AddCosmeticMapping(670, "HW_full_DarkCowboy_head");
                Equipment.AddCosmeticMapping(671, "HW_full_DarkCowboy_body");
                Equipment.AddCosmeticMapping(672, "HW_full_DarkCowboy_gloves");
                Equipment.AddCosmeticMapping(673, "HW_full_DarkCowboy_boots");
                // 674 maps a lone body item, so the next set starts at 675.
                Equipment.AddCosmeticMapping(674, "HW_full_MuddyCowboy_body");
                Equipment.AddCosmeticMapping(675, "HW_full_cowgirl_head");
                Equipment.AddCosmeticMapping(676, "HW_full_cowgirl_body");
                Equipment.AddCosmeticMapping(677, "HW_full_cowgirl_gloves");
                Equipment.AddCosmeticMapping(678, "HW_full_cowgirl_boots");
                Equipment.AddCosmeticMapping(679, "HW_full_cowgirlCalamity_head");
                Equipment.AddCosmeticMapping(680, "HW_full_cowgirlCalamity_body");
                Equipment.AddCosmeticMapping(681, "HW_full_cowgirlCalamity_gloves");
                Equipment.AddCosmeticMapping(682, "HW_full_cowgirlCalamity_boots");
                Equipment.AddCosmeticMapping(683, "HW_full_cowgirlPearl_body");
                Equipment.AddCosmeticMapping(684, "HW_full_manhattan_head");
                Equipment.AddCosmeticMapping(685, "HW_full_manhattan_body");
                Equipment.AddCosmeticMapping(686, "HW_full_manhattan_gloves");
                Equipment.AddCosmeticMapping(687, "HW_full_manhattan_boots");
                Equipment.AddCosmeticMapping(688, "HW_full_knight_head");
                Equipment.AddCosmeticMapping(689, "HW_full_knight");
                Equipment.AddCosmeticMapping(690, "HW_full_knight_gloves");
                Equipment.AddCosmeticMapping(691, "HW_full_knight_boots");
                Equipment.AddCosmeticMapping(692, "HW_full_skeleton_head");
                Equipment.AddCosmeticMapping(693, "HW_full_skeleton_body");
                Equipment.AddCosmeticMapping(694, "HW_full_skeleton_gloves");
                Equipment.AddCosmeticMapping(695, "HW_full_skeleton_boots");
                Equipment.AddCosmeticMapping(696, "HW_full_spiderman_head");
                Equipment.AddCosmeticMapping(697, "HW_full_spiderman_body");
                Equipment.AddCosmeticMapping(698, "HW_full_spiderman_gloves");
                Equipment.AddCosmeticMapping(699, "HW_full_spiderman_boots");
                Equipment.AddCosmeticMapping(700, "HW_full_hansolo_body");
                Equipment.AddCosmeticMapping(701, "HW_full_hansolo_boots");
                Equipment.AddCosmeticMapping(702, "HW_Full_witch_hat");
                Equipment.AddCosmeticMapping(703, "HW_full_witch_body");
                Equipment.AddCosmeticMapping(704, "HW_full_witch_gloves");
                Equipment.AddCosmeticMapping(705, "HW_full_witch_boots");
                Equipment.AddCosmeticMapping(706, "HW_full_Witch_body_NoStockings");
                Equipment.AddCosmeticMapping(707, "HW_Full_FireWitch_hat");
                Equipment.AddCosmeticMapping(708, "HW_Full_FireWitch_body");
                Equipment.AddCosmeticMapping(709, "HW_Full_FireWitch_gloves");
                Equipment.AddCosmeticMapping(710, "HW_Full_FireWitch_boots");
                Equipment.AddCosmeticMapping(711, "HW_full_clone_head");
                Equipment.AddCosmeticMapping(712, "HW_full_clone_body");
                Equipment.AddCosmeticMapping(713, "HW_full_clone_gloves");
                Equipment.AddCosmeticMapping(714, "HW_full_clone_boots");
                Equipment.AddCosmeticMapping(715, "HW_mask_mario_cursed");
                Equipment.AddCosmeticMapping(716, "HW_mask_mario");
                Equipment.AddCosmeticMapping(717, "HW_mask_nosferatu");
                Equipment.AddCosmeticMapping(718, "HW_mask_catrina_witch");
                Equipment.AddCosmeticMapping(719, "HW_mask_splicer");
                Equipment.AddCosmeticMapping(720, "HW_mask_daredevil_female");
                Equipment.AddCosmeticMapping(721, "HW_mask_daredevil_male");
                Equipment.AddCosmeticMapping(722, "HW_mask_deadpool");
                Equipment.AddCosmeticMapping(723, "HW_mask_demon");
                Equipment.AddCosmeticMapping(724, "HW_mask_ghost_female");
                Equipment.AddCosmeticMapping(725, "HW_mask_pogo");
                Equipment.AddCosmeticMapping(726, "HW_mask_vendetta_male");
                Equipment.AddCosmeticMapping(727, "HW_mask_vendetta_female");
                Equipment.AddCosmeticMapping(728, "HW_mask_eye");
                Equipment.AddCosmeticMapping(729, "HW_mask_jason_male");
                Equipment.AddCosmeticMapping(730, "HW_mask_jason_female");
                Equipment.AddCosmeticMapping(731, "HW_mask_burnt");
                Equipment.AddCosmeticMapping(732, "HW_mask_dragon_priest_female");
                Equipment.AddCosmeticMapping(733, "HW_mask_dragon_priest_male");
                Equipment.AddCosmeticMapping(734, "HW_mask_lovedeathrobots");
                Equipment.AddCosmeticMapping(735, "HW_mask_snowman");
                Equipment.AddCosmeticMapping(736, "HW_mask_cat");
                Equipment.AddCosmeticMapping(737, "HW_mask_otter");
                Equipment.AddCosmeticMapping(738, "HW_mask_metal");
                Equipment.AddCosmeticMapping(739, "HW_mask_plague");
                Equipment.AddCosmeticMapping(740, "HW_mask_plague_NoHat");
                Equipment.AddCosmeticMapping(741, "HW_mask_rekt");
                Equipment.AddCosmeticMapping(742, "HW_SkullMask");
                Equipment.AddCosmeticMapping(743, "HW_PumpkinMask");
                Equipment.AddCosmeticMapping(744, "HW_hat_voodoo");
                Equipment.AddCosmeticMapping(745, "HW_hat_wizard");
                Equipment.AddCosmeticMapping(746, "HW_hat_horns_wings");
                Equipment.AddCosmeticMapping(747, "HW_hat_pirate");
                Equipment.AddCosmeticMapping(748, "HW_helmet_spartan");
                Equipment.AddCosmeticMapping(749, "HW_helmet_dredd");
                Equipment.AddCosmeticMapping(750, "HW_helmet_mando");
                Equipment.AddCosmeticMapping(751, "HW_M1_Helmet_ColGarnolia");
                Equipment.AddCosmeticMapping(752, "HW_M1_Helmet_LtValreren");
                Equipment.AddCosmeticMapping(753, "HW_HellowKittyHelmet");
                // Ids 754–799 are skipped, and mappings resume at 800.
                Equipment.AddCosmeticMapping(800, "armorFemaleCoyoteHelmet");
                Equipment.AddCosmeticMapping(801, "armorFemaleCoyoteOutfit");
                Equipment.AddCosmeticMapping(802, "armorFemaleCoyoteGloves");
                Equipment.AddCosmeticMapping(803, "armorFemaleCoyoteBoots");
                Equipment.AddCosmeticMapping(804, "armorFemaleAnnikaHelmet");
                Equipment.AddCosmeticMapping(805, "armorFemaleAnnikaOutfit");
                Equipment.AddCosmeticMapping(806, "armorFemaleAnnikaGloves");
                Equipment.AddCosmeticMapping(807, "armorFemaleAnnikaBoots");
                Equipment.AddCosmeticMapping(808, "armorFemaleJennerHelmet_V1");
                Equipment.AddCosmeticMapping(809, "armorFemaleJennerOutfit_V1");
                Equipment.AddCosmeticMapping(810, "armorFemaleJennerGloves_V1");
                Equipment.AddCosmeticMapping(811, "armorFemaleJennerBoots_V1");
                Equipment.AddCosmeticMapping(812, "armorFemaleJennerHelmet_V2");
                Equipment.AddCosmeticMapping(813, "armorFemaleJennerOutfit_V2");
                Equipment.AddCosmeticMapping(814, "armorFemaleJennerGloves_V2");
                Equipment.AddCosmeticMapping(815, "armorFemaleJennerBoots_V2");
                Equipment.AddCosmeticMapping(816, "armorFemaleAngieHelmet");
                Equipment.AddCosmeticMapping(817, "armorFemaleAngieOutfit");
                Equipment.AddCosmeticMapping(818, "armorFemaleAngieGloves");
                Equipment.AddCosmeticMapping(819, "armorFemaleAngieBoots");
                Equipment.AddCosmeticMapping(830, "armorFemaleAdaWongHelmet");
                Equipment.AddCosmeticMapping(831, "armorFemaleAdaWongOutfit");
                Equipment.AddCosmeticMapping(832, "armorFemaleAdaWongGloves");
                Equipment.AddCosmeticMapping(833, "armorFemaleAdaWongBoots");
                Equipment.AddCosmeticMapping(834, "armorFemaleJillValentineHelmet");
                Equipment.AddCosmeticMapping(835, "armorFemaleJillValentineOutfit");
                Equipment.AddCosmeticMapping(836, "armorFemaleJillValentineGloves");
                Equipment.AddCosmeticMapping(837, "armorFemaleJillValentineBoots");
                Equipment.AddCosmeticMapping(838, "armorUnisexLeonKennedyHelmet");
                Equipment.AddCosmeticMapping(839, "armorUnisexLeonKennedyOutfit");
                Equipment.AddCosmeticMapping(840, "armorUnisexLeonKennedyGloves");
                Equipment.AddCosmeticMapping(841, "armorUnisexLeonKennedyBoots");
                Equipment.AddCosmeticMapping(842, "armorFemaleClaireRedfieldHelmet");
                Equipment.AddCosmeticMapping(843, "armorFemaleClaireRedfieldOutfit");
                Equipment.AddCosmeticMapping(844, "armorFemaleClaireRedfieldGloves");
                Equipment.AddCosmeticMapping(845, "armorFemaleClaireRedfieldBoots");
                Equipment.AddCosmeticMapping(846, "armorUnisexChrisRedfieldHelmet");
                Equipment.AddCosmeticMapping(847, "armorUnisexChrisRedfieldOutfit");
                Equipment.AddCosmeticMapping(848, "armorUnisexChrisRedfieldGloves");
                Equipment.AddCosmeticMapping(849, "armorUnisexChrisRedfieldBoots");
                Equipment.AddCosmeticMapping(860, "armorUnisexDarylTWDHelmet");
                Equipment.AddCosmeticMapping(861, "armorUnisexDarylTWDOutfit");
                Equipment.AddCosmeticMapping(862, "armorUnisexDarylTWDGloves");
                Equipment.AddCosmeticMapping(863, "armorUnisexDarylTWDBoots");
                Equipment.AddCosmeticMapping(864, "armorUnisexMichonneTWDHelmet");
                Equipment.AddCosmeticMapping(865, "armorUnisexMichonneTWDOutfit");
                Equipment.AddCosmeticMapping(866, "armorUnisexMichonneTWDGloves");
                Equipment.AddCosmeticMapping(867, "armorUnisexMichonneTWDBoots");
                Equipment.AddCosmeticMapping(868, "armorUnisexRickTWDHelmet");
                Equipment.AddCosmeticMapping(869, "armorUnisexRickTWDOutfit");
                Equipment.AddCosmeticMapping(870, "armorUnisexRickTWDGloves");
                Equipment.AddCosmeticMapping(871, "armorUnisexRickTWDBoots");
                Equipment.AddCosmeticMapping(872, "armorUnisexNeganTWDHelmet");
                Equipment.AddCosmeticMapping(873, "armorUnisexNeganTWDOutfit");
                Equipment.AddCosmeticMapping(874, "armorUnisexNeganTWDGloves");
                Equipment.AddCosmeticMapping(875, "armorUnisexNeganTWDBoots");
                Equipment.AddCosmeticMapping(900, "armorFemaleBadCopHelmet");
                Equipment.AddCosmeticMapping(901, "armorFemaleBadCopOutfit");
                Equipment.AddCosmeticMapping(902, "armorFemaleBadCopGloves");
                Equipment.AddCosmeticMapping(903, "armorFemaleBadCopBoots");
                Equipment.AddCosmeticMapping(904, "armorFemaleSexySheriffHelmet");
                Equipment.AddCosmeticMapping(905, "armorFemaleSexySheriffOutfit");
                Equipment.AddCosmeticMapping(906, "armorFemaleSexySheriffGloves");
                Equipment.AddCosmeticMapping(907, "armorFemaleSexySheriffBoots");
                Equipment.AddCosmeticMapping(908, "armorMaleMachoManHelmet");
                Equipment.AddCosmeticMapping(909, "armorMaleMachoManOutfit");
                Equipment.AddCosmeticMapping(910, "armorMaleMachoManGloves");
                Equipment.AddCosmeticMapping(911, "armorMaleMachoManBoots");
                Equipment.AddCosmeticMapping(912, "armorFemaleWitchBlueHelmet");
                Equipment.AddCosmeticMapping(913, "armorFemaleWitchBlueOutfit");
                Equipment.AddCosmeticMapping(914, "armorFemaleWitchBlueGloves");
                Equipment.AddCosmeticMapping(915, "armorFemaleWitchBlueBoots");
                Equipment.AddCosmeticMapping(916, "armorFemaleWitchGreenHelmet");
                Equipment.AddCosmeticMapping(917, "armorFemaleWitchGreenOutfit");
                Equipment.AddCosmeticMapping(918, "armorFemaleWitchGreenGloves");
                Equipment.AddCosmeticMapping(919, "armorFemaleWitchGreenBoots");
                Equipment.AddCosmeticMapping(920, "armorFemaleWitchPurpleHelmet");
                Equipment.AddCosmeticMapping(921, "armorFemaleWitchPurpleOutfit");
                Equipment.AddCosmeticMapping(922, "armorFemaleWitchPurpleGloves");
                Equipment.AddCosmeticMapping(923, "armorFemaleWitchPurpleBoots");
                Equipment.AddCosmeticMapping(924, "armorFemaleWitchRedHelmet");
                Equipment.AddCosmeticMapping(925, "armorFemaleWitchRedOutfit");
                Equipment.AddCosmeticMapping(926, "armorFemaleWitchRedGloves");
                Equipment.AddCosmeticMapping(927, "armorFemaleWitchRedBoots");
                Equipment.AddCosmeticMapping(928, "armorFemaleBunnyBlackHelmet");
                Equipment.AddCosmeticMapping(929, "armorFemaleBunnyBlackOutfit");
                Equipment.AddCosmeticMapping(930, "armorFemaleBunnyBlackGloves");
                Equipment.AddCosmeticMapping(931, "armorFemaleBunnyBlackBoots");
                Equipment.AddCosmeticMapping(932, "armorFemaleBunnyGoldHelmet");
                Equipment.AddCosmeticMapping(933, "armorFemaleBunnyGoldOutfit");
                Equipment.AddCosmeticMapping(934, "armorFemaleBunnyGoldGloves");
                Equipment.AddCosmeticMapping(935, "armorFemaleBunnyGoldBoots");
                Equipment.AddCosmeticMapping(936, "armorFemaleBunnyWhiteHelmet");
                Equipment.AddCosmeticMapping(937, "armorFemaleBunnyWhiteOutfit");
                Equipment.AddCosmeticMapping(938, "armorFemaleBunnyWhiteGloves");
                Equipment.AddCosmeticMapping(939, "armorFemaleBunnyWhiteBoots");
                Equipment.AddCosmeticMapping(940, "armorFemaleBunnyRedHelmet");
                Equipment.AddCosmeticMapping(941, "armorFemaleBunnyRedOutfit");
                Equipment.AddCosmeticMapping(942, "armorFemaleBunnyRedGloves");
                // 943 is the highest id added. Nothing here checks for repeated ids, so a new
                // mapping needs an id that is not already used anywhere in this list.
                Equipment.AddCosmeticMapping(943, "armorFemaleBunnyRedBoots");
            }
        }
    }
}
