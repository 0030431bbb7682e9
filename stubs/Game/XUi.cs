// Stand-in for the game's XUi: controllers, their bindings and the character cosmetics window
// group, with only the members that the mod and the example host call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

public delegate void XUiEvent_OnPressEventHandler(XUiController _sender, int _mouseButton);
public delegate void XUiEvent_InputOnChangedEventHandler(XUiController _sender, string _text, bool _changeFromCode);
public delegate void XUiEvent_CategoryChangedEventHandler(XUiC_CategoryEntry _categoryEntry);

public class LocalPlayerUI
{
    public EntityPlayerLocal entityPlayer = new EntityPlayerLocal();
}

public class XUiM_PlayerEquipment
{
    public Equipment Equipment;
}

public class XUi
{
    public LocalPlayerUI playerUI = new LocalPlayerUI();
    public XUiM_PlayerEquipment PlayerEquipment = new XUiM_PlayerEquipment();

    public XUi()
    {
        PlayerEquipment.Equipment = playerUI.entityPlayer.equipment;
    }
}

public class XUiWindowGroup
{
    public XUiController Controller;
}

// A "{name}" in a layout attribute, read through its controller's binding getter.
public class BindingInfo
{
    public XUiController Controller;
    public string Name;
    public string Value = "";

    public void RefreshValue()
    {
        string value = "";
        Controller.GetBindingValueInternal(ref value, Name);
        Value = value;
    }
}

public class XUiController
{
    public string ViewComponentId;
    public List<XUiController> Children = new List<XUiController>();
    public List<BindingInfo> BindingList = new List<BindingInfo>();
    public XUi xui;
    public XUiWindowGroup WindowGroup;
    public bool IsDirty;
    public string Tooltip;

    public virtual void Init()
    {
        foreach (XUiController child in Children)
        {
            child.Init();
        }
    }

    public virtual void Update(float _dt)
    {
        foreach (XUiController child in Children)
        {
            child.Update(_dt);
        }
    }

    // Depth first, below this controller.
    public T GetChildByType<T>() where T : XUiController
    {
        foreach (XUiController child in Children)
        {
            T found = child as T ?? child.GetChildByType<T>();
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    public XUiController GetChildById(string id)
    {
        foreach (XUiController child in Children)
        {
            XUiController found = child.ViewComponentId == id ? child : child.GetChildById(id);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    public void RefreshBindings()
    {
        foreach (BindingInfo binding in BindingList)
        {
            binding.RefreshValue();
        }
    }

    public virtual bool GetBindingValueInternal(ref string value, string bindingName) => false;
}

public class XUiC_SimpleButton : XUiController
{
    public event XUiEvent_OnPressEventHandler OnPressed;

    public void Press() => OnPressed?.Invoke(this, 0);
}

public class XUiC_TextInput : XUiController
{
    private string text = "";
    public event XUiEvent_InputOnChangedEventHandler OnChangeHandler;

    public string Text
    {
        get => text;
        set
        {
            text = value;
            OnChangeHandler?.Invoke(this, value, true);
        }
    }
}

public class XUiC_CategoryEntry : XUiController
{
    public string CategoryName;
}

public class XUiC_CategoryList : XUiController
{
    public event XUiEvent_CategoryChangedEventHandler CategoryChanged;

    // Chooses the entry of that name, ignoring case, and tells the listeners.
    public void SetCategory(string name)
    {
        XUiC_CategoryEntry entry = Children.OfType<XUiC_CategoryEntry>().FirstOrDefault(e => string.Equals(e.CategoryName, name, StringComparison.OrdinalIgnoreCase));
        if (entry != null)
        {
            CategoryChanged?.Invoke(entry);
        }
    }
}

public class XUiC_CharacterCosmeticEntry : XUiController
{
    public enum EntryTypes { CosmeticItem, Hide }

    public EntryTypes entryType;
    public ItemClass ItemClass;
    public XUiC_CharacterCosmeticList Owner;

    // Locked while the piece's prefab is not owned.
    public (bool, EntitlementSetEnum) IsUnlocked()
    {
        if (ItemClass?.SDCSData == null || EntitlementManager.Instance.HasEntitlement(ItemClass.SDCSData.PrefabName))
        {
            return (true, EntitlementSetEnum.None);
        }
        return (false, EntitlementSetEnum.CosmeticPack);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Equipment_CosmeticUnlocked(string itemName)
    {
        if (ItemClass?.GetItemName() == itemName)
        {
            RefreshBindings();
        }
    }
}

public class XUiC_CharacterCosmeticList : XUiController
{
    public XUiC_CharacterCosmeticsListWindow Owner;
    public List<XUiC_CharacterCosmeticEntry> entryList = new List<XUiC_CharacterCosmeticEntry>();
    private XUiC_CharacterCosmeticEntry selectedEntry;

    public override void Init()
    {
        base.Init();
        entryList = Children.OfType<XUiC_CharacterCosmeticEntry>().ToList();
        entryList.ForEach(entry => entry.Owner = this);
    }

    // Selecting an entry previews its piece.
    public XUiC_CharacterCosmeticEntry SelectedEntry
    {
        get => selectedEntry;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            selectedEntry = value;
            xui.PlayerEquipment.Equipment.tempCosmeticSlot = value?.ItemClass;
            Owner.RefreshBindings();
        }
    }
}

public class XUiC_CharacterCosmeticsListWindow : XUiController
{
    public XUiC_CategoryList categoryList;
    public XUiC_CharacterCosmeticList cosmeticGrid;
    public XUiC_SimpleButton btnApply;
    public XUiC_TextInput txtInput;
    public EquipmentSlots selectedSlot;
    public string filterText = "";

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool GetBindingValueInternal(ref string value, string bindingName) => base.GetBindingValueInternal(ref value, bindingName);
}

public class XUiC_WindowNonPagingHeader : XUiController
{
}

public class XUiC_CharacterCosmeticWindow : XUiController
{
}

public class XUiC_CharacterCosmeticWindowGroup : XUiController
{
    public XUiC_WindowNonPagingHeader nonPagingHeaderWindow;
    public XUiC_CharacterCosmeticWindow characterCosmeticWindow;
    public XUiC_CharacterCosmeticsListWindow characterCosmeticListWindow;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Init()
    {
        base.Init();
        nonPagingHeaderWindow = GetChildByType<XUiC_WindowNonPagingHeader>();
        characterCosmeticWindow = GetChildByType<XUiC_CharacterCosmeticWindow>();
        characterCosmeticListWindow = GetChildByType<XUiC_CharacterCosmeticsListWindow>();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetEquipSlot(EquipmentSlots equipSlot)
    {
        characterCosmeticListWindow.selectedSlot = equipSlot;
    }

    // The preview model is drawn by the renderer; nothing to reset in this stand-in.
    public void ResetPreview()
    {
    }
}
