/*
 * Recognizes which template time series the recent samples match. Each sample goes into a circular
 * window sized to the average template length. Once the window is full, every InputOverlap-th
 * sample triggers a dynamic-time-warp comparison of the window against every template. The
 * per-template DtwOutputInfo and similarity are kept in arrays indexed like Templates, and
 * TryMakePrediction reads those arrays to choose the best template. The preprocessing options are
 * applied the same way to the window and the templates, and preprocessed templates are cached
 * until an option setter clears them.
 */
namespace CyleRa.Compete.Library.DataProcessing
{
    using CyleRa.Compete.Library.DataProcessing;
    using System;
    using System.Linq;

    public class ContinuousDynamicTimeWarp
    {
        /// <summary>
        /// Counts only samples that arrive while the window is full; Flush and Reset leave it
        /// unchanged, so the comparison cadence keeps its phase across them.
        /// </summary>
        protected int inputSampleCounter;

        protected bool useNormalization;
        protected bool useCentering;
        protected bool useStandardization;
        protected bool useSmoothing;

        /// <summary>
        /// Lazily filled cache with one slot per template; null means every entry must be
        /// recomputed under the current options.
        /// </summary>
        protected TimeSeries[] preprocessedTemplates;
        protected DtwOutputInfo[] dtwOutput;
        /// <summary>
        /// Similarity per template from the latest comparison; all 0 before the first comparison
        /// and NaN after Reset.
        /// </summary>
        protected double[] dtwSimilarity;

        public TimeSeries[] Templates { get; } // fixed for life of the instance
        public bool UseNormalization
        {
            get => useNormalization;
            set
            {
                useNormalization = value;
                preprocessedTemplates = null; // force re-computation
            }
        }
        public bool UseCentering
        {
            get => useCentering;
            set
            {
                useCentering = value;
                preprocessedTemplates = null; // force re-computation
            }
        }
        public bool UseStandardization
        {
            get => useStandardization;
            set
            {
                useStandardization = value;
                preprocessedTemplates = null; // force re-computation
            }
        }
        public bool UseSmoothing
        {
            get => useSmoothing;
            set
            {
                useSmoothing = value;
                preprocessedTemplates = null; // force re-computation
            }
        }
        public ITimeSeriesFilter SmoothingFilter { get; set; }
        /// <summary>
        /// The constructor sets NaN, and TestSimilarity fails on NaN, so no prediction is made
        /// until a number is assigned.
        /// </summary>
        public double SimilarityRejectionThreshold { get; set; }
        public int? CurrentPrediction { get; protected set; }
        /// <summary>
        /// With no prediction the index -1 fails the range checks, so this and the info property
        /// give null.
        /// </summary>
        public TimeSeries CurrentPredictedTemplate => GetTemplate(CurrentPrediction ?? -1);
        public DtwOutputInfo CurrentPredictedTemplateInfo => GetTimeSeriesInfo(CurrentPrediction ?? -1);

        protected DynamicTimeWarp DTW { get; }
        protected CircularBuffer<Vector> InputBuffer { get; }

        // overlap is defined as a fraction of the buffer size
        protected int InputOverlap => Math.Max(1, InputBuffer.Size / 8);

        protected int TemplateCount => Templates?.Length ?? 0;
        /// <summary>
        /// Read from the first template only; the constructor has already checked that all
        /// templates agree.
        /// </summary>
        protected int TemplateDimensions => Templates?.FirstOrDefault()?.Dimensions ?? 0;
        protected bool UsePreprocessing => UseNormalization || UseCentering || UseStandardization || UseSmoothing;

        #region Construction
        public ContinuousDynamicTimeWarp(TimeSeries[] templates)
        {
            Templates = templates ?? throw new ArgumentNullException(nameof(templates));
            if (templates.Length == 0) { throw new ArgumentException($"`{nameof(templates)}` must contain one or more elements"); }
            if (!HasConsistentDimensions(templates)) { throw new ArgumentException($"dimensions in `{nameof(templates)}` is inconsistent"); }

            // default configuration
            UseNormalization = false;
            UseCentering = false;
            UseStandardization = false;
            UseSmoothing = false;
            SimilarityRejectionThreshold = Double.NaN;

            DTW = new DynamicTimeWarp(new EuclideanDistanceVector());
            // The window length is the integer mean of the template lengths, e.g. lengths 40, 50
            // and 62 give 50, which makes InputOverlap 50 / 8 = 6.
            InputBuffer = new CircularBuffer<Vector>(GetAverageLength(templates));
            preprocessedTemplates = null;
            dtwOutput = new DtwOutputInfo[templates.Length];
            dtwSimilarity = new double[templates.Length];
        }
        #endregion Construction


        #region API
        public bool ProcessSample(Vector sample)
        {
            if (sample.Dimensions != TemplateDimensions) { throw new ArgumentException($"dimensions of `{nameof(sample)}` ({sample.Dimensions}) is inconsistent with the template dimensions ({TemplateDimensions})"); }

            InputBuffer.Write(sample);
            // Nothing is compared until the window is full. After that the post-incremented
            // counter lets only every InputOverlap-th sample through: with an overlap of 6,
            // comparisons run on the first full sample and then on every sixth one.
            if (!InputBuffer.Full) { return false; }

            // Proceed only when we are ready to process a new input buffer
            if (inputSampleCounter++ % InputOverlap != 0) { return false; }

            TimeSeries tsI = null;
            var tsJ = new TimeSeries(InputBuffer);
            // The window is preprocessed anew on each comparison, while the templates come from
            // the cache.
            if (UsePreprocessing) { tsJ = GetPreprocessedTimeSeries(tsJ); }

            EnumerateTemplates((i, template) => {
                tsI = template;
                if (UsePreprocessing) { tsI = GetPreprocessedTemplate(i); }

                var timeSeriesInfo = DTW.ComputeDtwOutput(tsI, tsJ);
                double templateSimilarity = DynamicTimeWarp.ComputeSimilarity(timeSeriesInfo);
                dtwOutput[i] = timeSeriesInfo;
                dtwSimilarity[i] = templateSimilarity;
            });

            return true;
        }

        public bool TryMakePrediction()
        {
            int templateIndex = -1;
            double similarity = 0;
            // Starting below any real value lets the first non-NaN similarity win. NaN entries
            // never compare greater, so after Reset templateIndex stays -1. Ties keep the earlier
            // template because the comparison is strict.
            double maxSimilarity = double.MinValue;
            EnumerateTemplates((i, template) => {
                similarity = dtwSimilarity[i];
                if (similarity > maxSimilarity)
                {
                    templateIndex = i;
                    maxSimilarity = similarity;
                }
            });

            // Both a winner and a passing threshold are needed; otherwise any earlier prediction
            // is cleared.
            if (templateIndex != -1 && TestSimilarity(maxSimilarity)) { CurrentPrediction = templateIndex; }
            else { CurrentPrediction = null; }

            return CurrentPrediction != null;
        }

        /// <summary>
        /// Only the window is emptied; stored similarities stay, so TryMakePrediction answers from
        /// the last comparison until the window refills.
        /// </summary>
        public void Flush()
        {
            InputBuffer.Clear();
        }

        public void Reset()
        {
            Flush();
            EnumerateTemplates((i, template) =>
            {
                dtwOutput[i] = null;
                dtwSimilarity[i] = double.NaN;
            });
        }
        #endregion API


        #region Implementation
        protected bool TestSimilarity(double similarity)
        {
            // Passes when the similarity reaches the threshold, e.g. 0.7 against 0.6 passes and
            // 0.5 fails; a NaN in either value always fails.
            return !Double.IsNaN(similarity) && !Double.IsNaN(SimilarityRejectionThreshold) && similarity >= SimilarityRejectionThreshold;
        }
        protected void EnumerateTemplates(Action<int, TimeSeries> enumeratorBlock)
        {
            for (var i = 0; i < TemplateCount; ++i) { enumeratorBlock?.Invoke(i, GetTemplate(i)); }
        }

        protected TimeSeries GetTemplate(int index)
        {
            if (index < 0 || index >= TemplateCount) { return null; }
            return Templates[index];
        }

        protected TimeSeries GetPreprocessedTemplate(int index)
        {
            if (index < 0 || index >= TemplateCount) { return null; }
            // The array is recreated after an option setter cleared it, so each template is
            // preprocessed on first use under the current options.
            if (preprocessedTemplates == null) { preprocessedTemplates = new TimeSeries[TemplateCount]; }

            var result = preprocessedTemplates[index];
            if (result == null)
            {
                result = GetPreprocessedTimeSeries(GetTemplate(index));
                preprocessedTemplates[index] = result;
            }

            return result;
        }

        protected DtwOutputInfo GetTimeSeriesInfo(int index)
        {
            if (index < 0 || index >= TemplateCount) { return null; }
            return dtwOutput[index];
        }

        protected TimeSeries GetPreprocessedTimeSeries(TimeSeries timeSeries)
        {
            if (timeSeries == null) { return null; }

            // Steps run in the fixed order normalize, standardize, demean, smooth, each on the
            // previous output; a null SmoothingFilter leaves the series as is.
            if (UseNormalization) { timeSeries = Statistics.Normalize(timeSeries); }
            if (UseStandardization) { timeSeries = Statistics.Standardize(timeSeries); }
            if (UseCentering) { timeSeries = Statistics.Demean(timeSeries); }
            if (UseSmoothing) { timeSeries = (SmoothingFilter?.TransformData(timeSeries) ?? timeSeries); }

            return timeSeries;
        }

        private bool HasConsistentDimensions(TimeSeries[] timeSeries)
        {
            var dimensions = -1;
            foreach (var ts in timeSeries ?? new TimeSeries[0])
            {
                if (dimensions == -1) { dimensions = ts.Dimensions; }
                if (dimensions != ts.Dimensions)
                {
                    dimensions = -1;
                    break;
                }
            }

            // True only when every template has the same dimension count and that count is at
            // least 1; a mismatch resets to -1 and fails.
            return dimensions >= 1;
        }

        private int GetAverageLength(TimeSeries[] timeSeries)
        {
            var result = 0;
            var templateCount = (timeSeries?.Length ?? 0);
            if (templateCount > 0)
            {
                foreach (var ts in timeSeries) { result += ts.Count; }
                // Integer division truncates, e.g. lengths 10 and 15 give 12.
                result /= templateCount;
            }

            return result;
        }
        #endregion Implementation
    }
}
