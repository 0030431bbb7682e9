/*
 * Tests drive the character cosmetics window group, with the mod's list window in it, through
 * category, search, selection, apply, page-turn and unlock actions, much as the host's commands
 * do. They check the grid's entries, the window's bindings, the apply tooltip, the preview, the
 * worn cosmetic slots and the drawn model. Every test gets a new player and window, because the
 * constructor restarts the game and opens a fresh group. A binding's Value changes only when its
 * controller refreshes, so tests either refresh first or check that an action refreshed by itself.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Emit;
using HarmonyLib;
using Xunit;

public class WindowTests
{
    private readonly XUiC_CharacterCosmeticWindowGroup group;
    private readonly XUiC_SonjasCharacterCosmeticsListWindow window;
    private readonly Equipment equipment;

    public WindowTests()
    {
        TestGame.Start();
        group = TestGame.Open();
        window = group.Window();
        equipment = window.xui.PlayerEquipment.Equipment;
    }

    /// <summary>
    /// The Update mirrors the one the host runs after each command, before entries are read.
    /// </summary>
    private void Category(string name)
    {
        window.categoryList.SetCategory(name);
        group.Update(0f);
    }

    private void Search(string text)
    {
        window.txtInput.Text = text;
        group.Update(0f);
    }

    /// <summary>
    /// The id names a layout element; the first simple button found under it is pressed.
    /// </summary>
    private void Press(string id) => window.GetChildById(id).GetChildByType<XUiC_SimpleButton>().Press();

    private void Page(string button) => ((XUiC_SimpleButton)window.paginatedCosmeticGrid.GetChildById(button)).Press();

    /// <summary>
    /// Values come in this fixed order; RefreshBindings runs first because BindingInfo.Value holds
    /// the value of the last refresh.
    /// </summary>
    private List<string> Paging()
    {
        window.RefreshBindings();
        return new[] { "hasPaging", "currentPage", "totalPages", "enablePageDown", "enablePageUp" }.Select(window.Binding).ToList();
    }

    [Fact]
    public void GroupInitFindsTheHeaderPreviewAndPaginatedWindows()
    {
        Assert.NotNull(group.nonPagingHeaderWindow);
        Assert.NotNull(group.characterCosmeticWindow);
        Assert.IsType<XUiC_SonjasCharacterCosmeticsListWindow>(group.characterCosmeticListWindow);
    }

    [Fact]
    public void WindowInitWiresChildrenGridButtonsSearchAndCategories()
    {
        // The patch's static field should point at the window built for this test.
        Assert.Same(window, XUiC_SonjasCharacterCosmeticsListWindow.HarmonyPatches.cosmeticsListWindow);
        Assert.Same(window.paginatedCosmeticGrid, window.cosmeticGrid);
        Assert.Same(window, window.cosmeticGrid.Owner);
        // The copied controller Init ran the children's own Init.
        Assert.All(window.paginatedCosmeticGrid.entryList, entry => Assert.Same(window.cosmeticGrid, entry.Owner));
        Assert.Same(window.GetChildById("btnApply").GetChildByType<XUiC_SimpleButton>(), window.btnApply);
        Assert.NotNull(window.txtInput);

        Category("feet");
        Assert.Equal(EquipmentSlots.Feet, window.selectedSlot);
        // The grid has six entries per page; entries past the end of the feet list stay null.
        Assert.Equal(new[] { "armorTemLightBoots", null, null, null, null, null }, window.Entries());
    }

    [Fact]
    public void SearchKeepsItemsOfTheSlotWhoseNameContainsTheTextIgnoringCase()
    {
        // Upper-case text still finds the purple hat.
        Search("PURPLE");
        Assert.Equal("sampleHatPurple", window.Entries()[0]);
        Assert.Single(window.Entries(), name => name != null);
    }

    /// <summary>
    /// Each answer can be flipped between searches, and each Search filters again with the current
    /// answers.
    /// </summary>
    private class Store : EntitlementManager
    {
        public bool Available = true, Purchasable = true, Owned;
        public override bool IsAvailableOnPlatform(string prefabName) => Available;
        public override bool IsEntitlementPurchasable(string prefabName) => Purchasable;
        public override bool HasEntitlement(string prefabName) => Owned;
    }

    [Fact]
    public void FilterKeepsOnlyCosmeticsOfTheSlotThatAreOnThePlatformAndPurchasableOrOwned()
    {
        Search("a");
        // The real Iron helmet is no cosmetic, and the other slots' pieces stay out.
        Assert.DoesNotContain("sampleIronHelmet", window.Entries());
        Assert.DoesNotContain("armorTemLightOutfit", window.Entries());

        // Not purchasable and not owned hides the gold hat; owning it brings it back; being off
        // the platform hides it again even while owned.
        Store store = new Store { Purchasable = false };
        EntitlementManager.Instance = store;
        Search("gold");
        Assert.All(window.Entries(), Assert.Null);
        store.Owned = true;
        Search("gold");
        Assert.Equal("sampleHatGold", window.Entries()[0]);
        store.Available = false;
        Search("gold");
        Assert.All(window.Entries(), Assert.Null);
    }

    [Fact]
    public void CategoryChangeSetsTheTooltipClearsThePreviewAndRebuildsTheList()
    {
        window.Select("sampleHatRed");
        Category("Chest");
        // The stub's Localization returns keys unchanged, so the tooltip reads as its key.
        Assert.Equal("ttCosmeticsDisabledSlot", window.btnApply.Tooltip);
        Assert.Null(equipment.tempCosmeticSlot);
        Assert.Equal("armorTemLightOutfit", window.Entries()[0]);

        equipment.SetSlotItem((int)EquipmentSlots.Head, ItemClass.list.First(i => i.Name == "sampleIronHelmet"));
        Category("Head");
        Assert.Null(window.btnApply.Tooltip);
    }

    /// <summary>
    /// Null until EModelSDCS.GenerateMeshes runs, so null shows the model was never redrawn.
    /// </summary>
    private int[] Drawn() => ((EModelSDCS)window.xui.playerUI.entityPlayer.emodel).drawnCosmeticSlots;

    [Fact]
    public void ApplyWearsThePreviewedPieceAndRedraws()
    {
        window.Select("armorTemLightHelmet");
        window.btnApply.Press();
        // Slots follow the enum order Head, Chest, Hands, Feet.
        Assert.Equal(new[] { 488, 0, 0, 0 }, equipment.cosmeticSlots);
        Assert.Equal(new[] { 488, 0, 0, 0 }, Drawn());
    }

    [Fact]
    public void ApplyOnALockedPieceOpensTheStoreAndWearsNothing()
    {
        // The default store owns nothing, and IsUnlocked gives (false, CosmeticPack) for a piece
        // with a prefab it does not own, hence the store line naming CosmeticPack.
        Search("gold");
        window.Select("sampleHatGold");
        string log = TestGame.CaptureLog(window.btnApply.Press);
        Assert.Contains("Store opened for CosmeticPack", log);
        Assert.True(window.IsDirty);
        Assert.Equal(new[] { 0, 0, 0, 0 }, equipment.cosmeticSlots);
        Assert.Null(Drawn());

        // A free hat moved into the chosen entry neither unlocks the previewed one nor is applied.
        Search("red");
        window.btnApply.Press();
        Press("btnApplySet");
        Assert.Null(window.cosmeticGrid.SelectedEntry);
        Assert.Equal(new[] { 0, 0, 0, 0 }, equipment.cosmeticSlots);
    }

    [Fact]
    public void ApplySetWearsEveryCosmeticOfTheFirstArmorGroup()
    {
        window.Select("armorTemLightHelmet");
        Press("btnApplySet");
        Assert.Equal(new[] { 488, 489, 490, 491 }, equipment.cosmeticSlots);
        Assert.Equal(new[] { 488, 489, 490, 491 }, Drawn());
    }

    [Fact]
    public void ApplySetHidesEverySlotForTheMissingItemAndClearsThemForOtherItems()
    {
        window.Select("armorTemLightHelmet");
        Press("btnApplySet");
        // The preview is set directly here, without selecting any entry.
        equipment.tempCosmeticSlot = ItemClass.MissingItem;
        Press("btnApplySet");
        Assert.Equal(new[] { -1, -1, -1, -1 }, equipment.cosmeticSlots);

        equipment.tempCosmeticSlot = new ItemClass { Name = "plain" };
        Press("btnApplySet");
        Assert.Equal(new[] { 0, 0, 0, 0 }, equipment.cosmeticSlots);
    }

    [Fact]
    public void PagingBindingsFollowThePagesTurned()
    {
        // The head list has 8 pieces, so totalPages is (8 + 6 - 1) / 6 = 2, and page 2 shows the
        // last 2.
        Assert.Equal(new[] { "True", "1", "2", "False", "True" }, Paging());
        Page("pageUp");
        // Turning the page refreshed the bindings by itself.
        Assert.Equal("2", window.Binding("currentPage"));
        Assert.Equal(new[] { "sampleHatPurple", "sampleHatGold", null, null, null, null }, window.Entries());
        // Turning past the last page stays on page 2, since TurnPage clamps to totalPages - 1.
        Page("pageUp");
        Assert.Equal(new[] { "True", "2", "2", "True", "False" }, Paging());
        Page("pageDown");
        Assert.Equal("armorTemLightHelmet", window.Entries()[0]);
    }

    [Fact]
    public void PagingValuesBeforeInitAndOnFirstMiddleAndLastPage()
    {
        // This window never ran Init, yet each binding still gives a value.
        var unopened = new XUiC_SonjasCharacterCosmeticsListWindow();
        unopened.BindingList.AddRange(new[] { "hasPaging", "currentPage", "totalPages", "enablePageDown", "enablePageUp" }.Select(name => new BindingInfo { Controller = unopened, Name = name }));
        unopened.RefreshBindings();
        Assert.Equal(new[] { "False", "1", "1", "False", "False" }, unopened.BindingList.Select(b => b.Value));

        // 13 pieces make (13 + 5) / 6 = 3 pages.
        window.paginatedCosmeticGrid.SetCosmeticList(Enumerable.Repeat(ItemClass.MissingItem, 13).ToList(), EquipmentSlots.Head);
        Assert.Equal(new[] { "True", "1", "3", "False", "True" }, Paging());
        Page("pageUp");
        Assert.Equal(new[] { "True", "2", "3", "True", "True" }, Paging());
        Page("pageUp");
        Assert.Equal(new[] { "True", "3", "3", "True", "False" }, Paging());
        // A shorter list keeps the page in range.
        window.paginatedCosmeticGrid.SetCosmeticList(new List<ItemClass>(), EquipmentSlots.Head);
        Assert.Equal(new[] { "False", "1", "1", "False", "False" }, Paging());
    }

    [Fact]
    public void UnlockRefreshesTheSelectedEntrysListAndWindowAndRedrawsTheEntry()
    {
        window.Select("sampleHatRed");
        XUiC_CharacterCosmeticEntry entry = window.cosmeticGrid.SelectedEntry;
        // Marking every value stale shows whether the unlock refreshed the window.
        window.BindingList.ForEach(b => b.Value = "stale");
        entry.Equipment_CosmeticUnlocked("sampleHatRed");
        Assert.Equal("1", window.Binding("currentPage"));
        Assert.True(entry.IsDirty);
    }

    [Fact]
    public void UnlockIgnoresOtherEntriesAndRefreshesBindingsOnlyForTheSelectedOne()
    {
        List<XUiC_CharacterCosmeticEntry> entries = window.cosmeticGrid.entryList;
        window.cosmeticGrid.SelectedEntry = entries[0];
        window.BindingList.ForEach(b => b.Value = "stale");
        entries.ForEach(e => e.IsDirty = false);
        string[] names = entries.Select(e => e.ItemClass?.Name).ToArray();
        // Entry 2 becomes a Hide entry and entry 3 loses its item, so each is told of its old name
        // but is no longer a cosmetic item of that name.
        entries[2].entryType = XUiC_CharacterCosmeticEntry.EntryTypes.Hide;
        entries[3].ItemClass = null;
        entries[0].Equipment_CosmeticUnlocked("another");
        for (int i = 1; i < 4; i++)
        {
            entries[i].Equipment_CosmeticUnlocked(names[i]);
        }
        // Only entry 1 is a cosmetic item of that name, and it is not the selected one.
        Assert.Equal(new[] { false, true, false, false }, entries.Take(4).Select(e => e.IsDirty));
        Assert.Equal("stale", window.Binding("currentPage"));
    }

    [Fact]
    public void SetEquipSlotSwitchesTheWindowsCategoryAndIgnoresCount()
    {
        group.SetEquipSlot(EquipmentSlots.Hands);
        group.Update(0f);
        Assert.Equal(EquipmentSlots.Hands, window.selectedSlot);
        Assert.Equal("armorTemLightGloves", window.Entries()[0]);

        // Count is no slot, so the window keeps Hands.
        group.SetEquipSlot(EquipmentSlots.Count);
        Assert.Equal(EquipmentSlots.Hands, window.selectedSlot);
    }

    [Fact]
    public void SelectingAnEntryPreviewsItThroughTheWindowsRefreshBindings()
    {
        var setter = AccessTools.PropertySetter(typeof(XUiC_CharacterCosmeticList), "SelectedEntry");
        // Harmony reports the setter's current instructions, which must include a virtual call to
        // the mod window's RefreshBindings.
        Assert.Contains(PatchProcessor.GetCurrentInstructions(setter), i => i.opcode == OpCodes.Callvirt && Equals(i.operand, AccessTools.Method(typeof(XUiC_SonjasCharacterCosmeticsListWindow), "RefreshBindings")));

        window.Select("sampleHatGreen");
        Assert.Equal("sampleHatGreen", equipment.tempCosmeticSlot.Name);
        // Read without refreshing here, so the value was written when the selection was set.
        Assert.Equal("2", window.Binding("totalPages"));
    }
}
