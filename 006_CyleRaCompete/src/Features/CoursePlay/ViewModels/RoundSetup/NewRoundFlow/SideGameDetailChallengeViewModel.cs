/*
 * Drives the detail screen for one side game, where the user picks a variant and sets a challenge
 * amount for each stage. The side game comes from the data container at construction. Initialize
 * chooses the starting variant (the stored selection in edit mode, otherwise the first variant)
 * and builds the option list. Selecting an option rebuilds the list so its checked state follows
 * SelectedVariant. AddSideGameAndChallenge writes the per-stage amount onto the chosen variant,
 * fires its click action and closes the view.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.DataContainer.Interfaces;
using CyleRa.Compete.Util;
using System.Collections.Generic;
using System.Linq;

namespace CyleRa.Compete.Features.CoursePlay.ViewModels.RoundSetup.NewRoundFlow
{
    public class SideGameDetailChallengeViewModel : BaseViewModel
    {
        /// <summary>
        /// The base view manager cast to this screen's interface; it is null if the manager passed
        /// in does not implement it.
        /// </summary>
        protected new ISideGameDetailChallengeViewManager ViewManager => BaseViewManager as ISideGameDetailChallengeViewManager;

        public SideGameTemplateItem SideGameItem { get; }

        public SideGameTemplateVariantItem SelectedVariant { get; protected set; }

        public IList<SelectSideGameVariantItem> VariantSelectionItems { get; protected set; }

        public string IconUrl => SideGameItem?.IconUrl;

        public string NameText => SelectedVariant?.DisplayName ?? SideGameItem?.Name;

        public string DescriptionText => SelectedVariant?.ShortDescription ?? SideGameItem?.ShortDescription;

        public string DetailsText => SelectedVariant?.StageDetails;

        public bool AddSideGameEnabled => SelectedVariant != null;

        /// <summary>
        /// One stage for each stage name of the selected variant; 0 when there is no variant or no
        /// stage data.
        /// </summary>
        public int NumberOfStages => this.SelectedVariant?.Data?.StageNames?.Count ?? 0;

        protected bool HasChallenge => ChallengeAmountValue > 0;

        public int ChallengeAmountValue { get; set; }

        public string TotalAmountDescriptionText => string.Format(TextResource.ChallengeTotalAmountDescription, ChallengeAmountValue, NumberOfStages);

        /// <summary>
        /// Example: 5 per stage with 3 stages gives a total of 15.
        /// </summary>
        public int TotalChallengeAmountValue => ChallengeAmountValue * NumberOfStages;

        /// <summary>
        /// The button text switches to the challenge wording once a positive per-stage amount is
        /// set.
        /// </summary>
        public string PrimaryActionText => !HasChallenge ? TextResource.SideGamePrimaryAction : TextResource.GamesChallengesPrimaryAction;

        public bool EditMode { get; set; }

        public SideGameDetailChallengeViewModel(ISideGameDetailChallengeViewManager viewManager, IDataContainer dataContainer)
            : base(viewManager)
        {
            SideGameItem = dataContainer.Get<SideGameTemplateItem>();
        }

        public void Initialize()
        {
            if(EditMode)
            {
                // In edit mode the variant marked Selected and its saved per-stage amount are
                // restored; without such a variant the amount is reset to 0.
                SelectedVariant = SideGameItem.Variants.FirstOrDefault(x => x.Selected);
                ChallengeAmountValue = SelectedVariant?.ChallengeAmountByStage ?? 0;
            }
            else if(SelectedVariant == null)
            {
                SelectedVariant = SideGameItem?.Variants?.FirstOrDefault();
            }

            UpdateVariantOptions();

            RunOnUiThread(ViewManager.UpdateSideGameUi);
        }

        protected void UpdateVariantOptions()
        {
            // The whole list is rebuilt so that only the item matching SelectedVariant carries the
            // checked decoration.
            VariantSelectionItems = SideGameItem.Variants?.Select(GetSelectionItem)?.ToList();
        }

        protected SelectSideGameVariantItem GetSelectionItem(SideGameTemplateVariantItem sideGameVariantItem)
        {
            var selected = SelectedVariant == sideGameVariantItem;

            var item = new SelectSideGameVariantItem
            {
                Data = sideGameVariantItem,
                Clickable = true,
                Click = () => OnSideGameVariantSelected(sideGameVariantItem),
            };

            item.SetCheckedDecoration(selected);

            return item;
        }

        protected void OnSideGameVariantSelected(SideGameTemplateVariantItem sideGameVariantItem)
        {
            SelectedVariant = sideGameVariantItem;
            UpdateVariantOptions();
            RunOnUiThread(ViewManager.UpdateSideGameUi);
        }

        public void UpdateChallengeAmount(int value)
        {
            ChallengeAmountValue = value;
            // Only the total-amount view is refreshed, because the variant list does not depend on
            // the amount.
            RunOnUiThread(ViewManager.UpdateTotalAmountView);
        }

        public void AddSideGameAndChallenge()
        {
            // The amount is stored before TriggerOnClick so that whatever handles the click sees
            // the per-stage amount.
            SelectedVariant.ChallengeAmountByStage = ChallengeAmountValue;

            SelectedVariant?.TriggerOnClick();

            RunOnUiThread(ViewManager.CloseView);
        }
    }
}
