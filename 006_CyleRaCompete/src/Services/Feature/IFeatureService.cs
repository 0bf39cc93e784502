/*
 * Activates feature items and announces each activation through FeatureItemActivated; the main
 * items form a set, so none of them repeats.
 */
using CyleRa.Compete.Navigation.Models;

namespace CyleRa.Compete.Services.Feature;

public interface IFeatureService
{
    void ActivateFeatureItem(FeatureItem featureItem);

    event EventHandler<FeatureItemEventArgs> FeatureItemActivated;

    ISet<FeatureItem> MainFeatureItems { get; }
    int GetMainFeatureIndex(FeatureItem item);
}
