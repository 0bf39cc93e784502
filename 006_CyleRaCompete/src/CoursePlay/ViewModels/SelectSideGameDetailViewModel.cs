/*
 * Detail screen for one side game template taken from the data container. The user picks one of
 * its variants, shown as checkable items, and adds it. Choosing a variant rebuilds the item list
 * so the checked decoration follows the selection, then asks the view to redraw. Name and
 * description prefer the variant's text over the template's.
 */
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.ViewManagers;
using System.Collections.Generic;
using System.Linq;
using CyleRa.Compete.Services.DataContainer.Interfaces;

namespace CyleRa.Compete.CoursePlay.ViewModels;

public class SelectSideGameDetailViewModel : BaseViewModel
{
    protected ISelectSideGameDetailViewManager? ViewManager => BaseViewManager as ISelectSideGameDetailViewManager;

    public SideGameTemplateItem SideGameItem { get; }

    public SideGameTemplateVariantItem? SelectedVariant { get; protected set; }

    public IList<SelectSideGameVariantItem>? VariantSelectionItems { get; protected set; }

    public string IconUrl => SideGameItem?.IconUrl;

    /// <summary>
    /// Falls back to the template name when no variant is selected or the variant has no display
    /// name.
    /// </summary>
    public string NameText => SelectedVariant?.DisplayName
                              ?? SideGameItem?.Name;

    public string DescriptionText => SelectedVariant?.ShortDescription
                                     ?? SideGameItem?.ShortDescription;

    public string DetailsText => SelectedVariant?.StageDetails;

    /// <summary>
    /// Adding requires a selected variant.
    /// </summary>
    public bool AddSideGameEnabled => SelectedVariant != null;

    public SelectSideGameDetailViewModel(ISelectSideGameDetailViewManager viewManager, IDataContainer dataContainer) : base(viewManager)
    {
        SideGameItem = dataContainer.Get<SideGameTemplateItem>();
    }

    public void Initialize()
    {
        // Keeps an existing selection; otherwise it picks the first variant, or stays null when
        // there are none.
        SelectedVariant ??= SideGameItem?.Variants?.FirstOrDefault();
        
        UpdateVariantOptions();

        // force a view update
        RunOnUiThread(ViewManager.UpdateUi);
    }

    public void AddSideGame()
    {
        // The selected variant's click action performs the add. With no variant selected, the view
        // still closes.
        SelectedVariant?.TriggerOnClick(false);

        RunOnUiThread(ViewManager.CloseView);
    }

    protected void UpdateVariantOptions()
    {
        // Rebuilt from scratch so each item's checked state matches the current selection. It is
        // null when the template has no variant list.
        VariantSelectionItems = SideGameItem.Variants?.Select(GetSelectionItem).ToList();
    }

    protected SelectSideGameVariantItem GetSelectionItem(SideGameTemplateVariantItem sideGameVariantItem)
    {
        // The item equal to SelectedVariant under == is checked. When no variant is selected, none
        // is.
        var variantSelected = SelectedVariant == sideGameVariantItem;

        var selectionItem = new SelectSideGameVariantItem
        {
            Data = sideGameVariantItem,
            Clickable = true,
            Click = () => OnSideGameVariantSelected(sideGameVariantItem)
        };

        selectionItem.SetCheckedDecoration(variantSelected);

        return selectionItem;
    }

    protected void OnSideGameVariantSelected(SideGameTemplateVariantItem sideGameVariantItem)
    {
        // Items fix their checked state when created, so the list must be rebuilt after this
        // assignment.
        SelectedVariant = sideGameVariantItem;

        UpdateVariantOptions();

        // force a view update
        RunOnUiThread(ViewManager.UpdateUi);
    }
}
