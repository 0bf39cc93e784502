/*
 * Backs the screen where a player sets a per-stage stake for one side game and hands the finished
 * challenge back to whoever built the shared CreateSideGameChallengeItem. The item comes from the
 * data container at construction, and the stake lives in an integer currency formatter that starts
 * at 5. Single taps go through AddAmount, which clamps the stake to 1..999 and refreshes the view.
 * A press-and-hold starts a background loop that calls AddAmount every 200 ms with a growing step.
 * SaveChallenge multiplies the stake by the stage count, passes the configuration to the item's
 * callback and closes the view.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Library.ValueFormatters;
using CyleRa.Compete.Services.DataContainer.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Compete.Social.Models;
using CyleRa.Compete.Util;
using Golf.Abstractions.Models.Money;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    public class CreateSideGameChallengeViewModel : BaseViewModel
    {
        protected ICreateSideGameChallengeViewManager ViewManager => BaseViewManager as ICreateSideGameChallengeViewManager;

        protected IntegerCurrencyValueFormatter AmountValueFormatter { get; }

        protected CreateSideGameChallengeItem CreateChallengeItem { get; }
        protected SideGameTemplateVariantItem SideGameVariantItem => CreateChallengeItem?.SideGameItem;

        public SideGameChallengeType ChallengeType => CreateChallengeItem.ChallengeType;
        public string ChallengeTypeText => ChallengeType.GetName();
        public string GameIconUrl => SideGameVariantItem?.IconUrl;
        public string GameNameText => SideGameVariantItem?.DisplayName;
        public string GameVariantNameText => SideGameVariantItem?.Name;
        public IList<CustomerProfileViewItem> GolferItems => CreateChallengeItem?.GolferItems;
        /// <summary>
        /// Zero when the item, its side game, its data or its stage list is missing, which also
        /// makes TotalAmount zero.
        /// </summary>
        public int NumberOfStages => CreateChallengeItem?.SideGameItem?.Data?.StageNames?.Count ?? 0;
        public string StagesCountText => string.Format(TextResource.CreateChallengeStagesCountText, NumberOfStages);
        /// <summary>
        /// The stake is truncated to an int and multiplied by the stage count, so 3 stages at 5
        /// gives 15. This total, not the per-stage value, is what gets saved.
        /// </summary>
        public int TotalAmount => NumberOfStages * (int)ChallengeAmountValue;
        public string TotalAmountText => TotalAmount.ToString();
        /// <summary>
        /// The formatter stores the value as a float, so reads and writes both pass through a float
        /// cast.
        /// </summary>
        public decimal ChallengeAmountValue { get => (decimal)AmountValueFormatter.FloatValue; set => AmountValueFormatter.FloatValue = (float)value; }
        public string ChallengeAmountText => AmountValueFormatter.StringValue;
        
        public bool IsChallengeValid => ChallengeAmountValue > 0.0m;

        public bool PrimaryActionEnabled => IsChallengeValid;

        /// <summary>
        /// True while a hold loop should keep going. StopIncrementValues clears it, and so does the
        /// loop itself when it reaches a limit.
        /// </summary>
        protected bool incrementalRunning;
        /// <summary>
        /// Bumped on each start, so a loop still waiting in its delay from an earlier hold sees a
        /// different value and exits instead of running alongside the new loop.
        /// </summary>
        protected int incrementGeneration;
        protected int step;
        protected bool direction = true;
        /// <summary>
        /// Step sizes for the hold loop, chosen by IncrementValue.
        /// </summary>
        protected int[] intervalValues = new int[] { 1, 2, 5, 10, 15, 25, 50, 100, 200 };

        public CreateSideGameChallengeViewModel(ICreateSideGameChallengeViewManager viewManager, IDataContainer dataContainer) : base(viewManager)
        {
            CreateChallengeItem = dataContainer.Get<CreateSideGameChallengeItem>();
            // No currency symbol, at most four integer digits, no fraction digits, and a starting
            // stake of 5.
            AmountValueFormatter = new IntegerCurrencyValueFormatter(string.Empty)
            {
                MaximumIntegerDigits = 4,
                FractionDigits = 0,
                FloatValue = 5
            };
        }

        public void Initialize()
        {
            RunOnUiThread(() =>
            {
                ViewManager.UpdateUi();
                ViewManager.UpdateAmountValue();
                ViewManager.UpdatePrimaryAction();
            });
        }

        public void SaveChallenge()
        {
            // Ignored while a hold loop is still changing the amount, so the total can't be saved
            // mid-change.
            if (incrementalRunning)
            {
                return;
            }

            if (IsChallengeValid)
            {
                RoundChallengeConfiguration config = new RoundChallengeConfiguration() {
                    SideGameTemplateVariantId = SideGameVariantItem.TemplateVariantId,
                    ChallengeTitle = GameNameText,
                    ChallengeSubTitle = GameVariantNameText,
                    CurrencyCode = Currency.USD,
                    ChallengeAmount = TotalAmount
                };
                // The callback, if set, receives the item together with the configuration. The
                // view closes whether or not a callback is set.
                CreateChallengeItem.SaveChallenge?.Invoke(CreateChallengeItem, config);
                RunOnUiThread(ViewManager.CloseView);
            }
        }

        /// <summary>
        /// value may be negative. After adding, the amount is clamped to 1..999, so 3 + (-5) ends
        /// at 1.
        /// </summary>
        public void AddAmount(int value)
        {
            AmountValueFormatter.FloatValue += value;

            // Verify min amount is 1
            if (AmountValueFormatter.FloatValue < 1)
            {
                AmountValueFormatter.FloatValue = 1;
            }

            // Verify max amount is 999
            else if (AmountValueFormatter.FloatValue > 999)
            {
                AmountValueFormatter.FloatValue = 999;
            }

            RunOnUiThread(() =>
            {
                ViewManager.UpdateAmountValue();
                ViewManager.UpdatePrimaryAction();
            });
        }

        protected int directionValue => direction ? 1 : -1;

        /// <summary>
        /// Every five steps move on to the next interval: steps 0–4 add 1, steps 5–9 add 2 and
        /// steps 10–14 add 5.
        /// </summary>
        protected int IncrementValue(int step) => intervalValues[Math.Min(step / 5, 9)];

        /// <summary>
        /// Does nothing while a loop is already running, so repeated presses don't start a second
        /// loop.
        /// </summary>
        public void StartIncrementValues(bool direction)
        {
            if (!incrementalRunning)
            {
                incrementalRunning = true;
                incrementGeneration++;
                step = 0;
                this.direction = direction;
                Task.Run(IncrementValues);
            }
        }

        /// <summary>
        /// Only clears the flag. The loop ends after its current 200 ms delay.
        /// </summary>
        public void StopIncrementValues()
        {
             incrementalRunning = false;
             step = 0;
        }

        protected async Task IncrementValues()
        {
            // Captures the generation so that a later start ends this loop.
            var generation = incrementGeneration;
            do
            {
                var value = IncrementValue(step) * directionValue;
                AddAmount(value);
                ++step;

                // Stops on its own at either limit and also clears the running flag, so
                // SaveChallenge is accepted again.
                if (AmountValueFormatter.FloatValue == 999 || AmountValueFormatter.FloatValue == 1)
                {
                    incrementalRunning = false;
                    break;
                }

                await Task.Delay(200);
            }
            while (incrementalRunning && generation == incrementGeneration);
        }
    }
}
