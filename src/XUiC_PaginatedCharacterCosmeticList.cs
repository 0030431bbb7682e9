/*
 * The cosmetics grid of XUiC_SonjasCharacterCosmeticsListWindow, split into pages: the list's
 * entries show one page of the filtered items at a time, and the pageDown and pageUp buttons of
 * its layout turn the pages.
 */
using System;
using System.Collections.Generic;

public class XUiC_PaginatedCharacterCosmeticList : XUiC_CharacterCosmeticList
{
    private List<ItemClass> cosmeticList = new List<ItemClass>();

    // Counted from 0.
    private int currentPage;

    public override void Init()
    {
        base.Init();
        ((XUiC_SimpleButton)GetChildById("pageDown")).OnPressed += (_sender, _mouseButton) => TurnPage(-1);
        ((XUiC_SimpleButton)GetChildById("pageUp")).OnPressed += (_sender, _mouseButton) => TurnPage(1);
    }

    public void SetCosmeticList(List<ItemClass> list, EquipmentSlots slot)
    {
        cosmeticList = list;
        currentPage = Math.Min(currentPage, GetTotalPages() - 1);
        FillEntries();
    }

    public bool HasMultiplePages() => GetTotalPages() > 1;

    public int GetCurrentPage() => currentPage + 1;

    public int GetTotalPages() => Math.Max(1, (cosmeticList.Count + entryList.Count - 1) / entryList.Count);

    private void TurnPage(int step)
    {
        currentPage = Math.Max(0, Math.Min(currentPage + step, GetTotalPages() - 1));
        FillEntries();
        Owner.RefreshBindings();
    }

    // Entries past the end of the list show nothing.
    private void FillEntries()
    {
        for (int i = 0; i < entryList.Count; i++)
        {
            int index = currentPage * entryList.Count + i;
            ItemClass item = index < cosmeticList.Count ? cosmeticList[index] : null;
            // An entry given another piece is no longer the chosen one, so Apply never checks one
            // piece and wears the previewed other.
            if (entryList[i] == SelectedEntry && entryList[i].ItemClass != item)
            {
                SelectedEntry = null;
            }
            entryList[i].ItemClass = item;
            entryList[i].IsDirty = true;
        }
    }
}
