#nullable enable
using System;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRa.Compete.CoursePlay.ViewModels;

/// <summary>
/// Defines the <see cref="RoundScoringInputViewModel" />
/// </summary>
public class RoundScoringInputViewModel : BaseViewModel
{
    #region Constants

    protected const int DefaultPutts = 2;

    /// <summary>
    /// Putts may be at most one less than the strokes; for example, 5 strokes allow up to 4 putts.
    /// </summary>
    protected const int PuttsLimitOffset = -1;

    /// <summary>
    /// Penalties may be at most three less than the strokes; for example, 5 strokes allow up to 2
    /// penalties, and 3 or fewer strokes allow none.
    /// </summary>
    protected const int PenaltiesLimitOffset = -3;

    #endregion
    #region Properties

    /// <summary>
    /// Gets the ViewManager
    /// </summary>
    public IRoundScoringInputViewManager ViewManager { get; }

    /// <summary>
    /// Gets the ScoreChangeContext 
    /// </summary>
    protected virtual HoleScoreChange ScoreChangeContext => ViewManager.ScoreChangeContext;

    /// <summary>
    /// Gets the Strokes
    /// </summary>
    public int? Strokes => ConstrainValue(ScoreChangeContext.Strokes, StrokesLimit);

    /// <summary>
    /// Gets the Putts
    /// </summary>
    public int? Putts => ConstrainValue(ScoreChangeContext.Putts, PuttsLimit, DefaultPutts);

    /// <summary>
    /// Gets the Penalties
    /// </summary>
    public int? Penalties => ConstrainValue(ScoreChangeContext.Penalties, PenaltiesLimit);

    /// <summary>
    /// Gets the Fairway
    /// </summary>
    public FairwayHit? Fairway => ScoreChangeContext.Fairway;

    /// <summary>
    /// Gets the StrokesLimit
    /// </summary>
    public int StrokesLimit => 12;

    /// <summary>
    /// Gets the PuttsLimit
    /// </summary>
    public int PuttsLimit => Math.Max(0, Strokes.GetValueOrDefault() + PuttsLimitOffset);

    /// <summary>
    /// Gets the PenaltiesLimit
    /// </summary>
    public int PenaltiesLimit => Math.Max(0, Strokes.GetValueOrDefault() + PenaltiesLimitOffset);

    /// <summary>
    /// Gets the HoleNumber
    /// </summary>
    public int HoleNumber => ScoreChangeContext.HoleNumber;

    /// <summary>
    /// Gets the HolePar
    /// </summary>
    public int HolePar => ScoreChangeContext.HolePar;

    /// <summary>
    /// Gets the HoleHandicap
    /// </summary>
    public int HoleHandicap => ScoreChangeContext.HoleHandicap;

    /// <summary>
    /// Gets the HoleInfoText
    /// </summary>
    public virtual string HoleInfoText => $"Hole {HoleNumber}  •  Par {HolePar}  •  Handicap {HoleHandicap}";

    /// <summary>
    /// Gets whether the DrivingAccuracy fields are for par three
    /// </summary>
    public bool DrivingAccuracyHidden => HolePar <= 3;

    #endregion
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="RoundScoringInputViewModel"/> class.
    /// </summary>
    /// <param name="viewManager">The <see cref="IRoundScoringInputViewManager"/></param>
    public RoundScoringInputViewModel(IRoundScoringInputViewManager viewManager) : base(viewManager)
    {
        ViewManager = viewManager ?? throw new ArgumentNullException(nameof(viewManager));
    }

    #endregion
    #region Methods

    /// <summary>
    /// Initialize this ScoringInput
    /// </summary>
    public void Initialize()
    {
        // Every other member reads the context through the view manager, so it must be present
        // before anything else runs.
        if (ScoreChangeContext is null)
        {
            throw new ArgumentException("ScoreChangeContext cannot be null");
        }

        // scorecard is an old round, default dataset
        if (!ScoreChangeContext.HasScore())
        {
            // With no score yet, the hole starts at par with two putts, so the limits below come
            // from par.
            ScoreChangeContext.Strokes = ScoreChangeContext.HolePar;
            ScoreChangeContext.Putts = DefaultPutts;
        }

        RunOnUiThread(() =>
        {
            ViewManager.UpdateUi();
            ViewManager.UpdateStrokeScoreLimit();
            ViewManager.UpdateOtherScoreLimits();
            ViewManager.RestoreStrokeScoreValue();
            ViewManager.RestoreOtherScoreValues();
            ViewManager.RestoreFairwayValue();
        });
    }

    /// <summary>
    /// Sets the Strokes value and updates the Putts and Penalties limits.
    /// </summary>
    /// <param name="strokes"></param>
    public void SetStrokes(int? strokes)
    {
        // Only an upper bound is applied; values below zero pass through unchanged.
        ScoreChangeContext.Strokes = ConstrainValue(strokes, StrokesLimit);

        RunOnUiThread(() =>
        {
            ViewManager.UpdateOtherScoreLimits();
            ViewManager.RestoreOtherScoreValues();
        });

        // Writing the getters back stores putts and penalties cut down to the new limits; for
        // example, dropping strokes from 6 to 3 cuts 4 putts to 2. Unset putts become 2 here.
        ScoreChangeContext.Putts = Putts;
        ScoreChangeContext.Penalties = Penalties;
    }

    /// <summary>
    /// Sets the Putts value
    /// </summary>
    /// <param name="putts"></param>
    public void SetPutts(int? putts)
    {
        // Unlike the Putts getter, a null entry stays null instead of falling back to two.
        ScoreChangeContext.Putts = ConstrainValue(putts, PuttsLimit, default);
    }

    /// <summary>
    /// Sets the Penalties value
    /// </summary>
    /// <param name="penalties"></param>
    public void SetPenalties(int? penalties)
    {
        ScoreChangeContext.Penalties = ConstrainValue(penalties, PenaltiesLimit);
    }

    /// <summary>
    /// Sets the Fairway
    /// </summary>
    /// <param name="fairway"></param>
    public void SetFairway(FairwayHit? fairway)
    {
        ScoreChangeContext.Fairway = fairway;
    }

    /// <summary>
    /// Constrains a proposed value based on a limit
    /// </summary>
    /// <param name="value">the proposed value</param>
    /// <param name="limit">the maximum to allow</param>
    /// <param name="default">the default to use if not provided</param>
    /// <returns></returns>
    protected int? ConstrainValue(int? value, int limit, int? @default = default)
    {
        // Min only caps the value from above; a null value returns the given default, which is
        // null unless one is passed.
        return value is null ? @default : System.Math.Min(value.Value, limit);
    }

    #endregion
}
