using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;

namespace Acars.Client.Windows.ViewModels.Controls;

/// <summary>
/// Minimal, testable projection used to render profile switcher rows.
/// </summary>
public record ProfileListItem(string Id, string Name);

/// <summary>
/// Reconciles a UI-bound observable collection to a desired snapshot without replacing the collection reference.
/// </summary>
public static class ProfileListReconciler
{
    /// <summary>
    /// Reconciles the current collection to the desired snapshot.
    /// Removes missing items and appends new ones while preserving the same collection instance.
    /// </summary>
    public static void Reconcile(ObservableCollection<ProfileListItem> current, IReadOnlyList<ProfileListItem> desired)
    {
        // Matching is by Id only, so an item whose Name changed but whose Id is unchanged stays as
        // it was.
        var desiredIds = desired.Select(p => p.Id).ToHashSet();
        
        // Remove items that are no longer in the desired state
        for (var i = current.Count - 1; i >= 0; i--)
        {
            // The loop runs backwards so RemoveAt does not shift the indices still to be visited.
            if (!desiredIds.Contains(current[i].Id))
            {
                current.RemoveAt(i);
            }
        }
        
        // Add new items from desired state
        var currentIds = current.Select(p => p.Id).ToHashSet();
        foreach (var item in desired)
        {
            // currentIds is not updated inside this loop, so a new Id listed twice in desired is
            // added twice. New items go at the end, not at their position in desired.
            if (!currentIds.Contains(item.Id))
            {
                current.Add(item);
            }
        }
    }
}
