/*
 * Declares the callback properties a repeated-search history cell exposes, and the delegate type
 * used for showing a task's results.
 */
using JalvaVan.Models.RepeatedTask;

namespace JalvaVan.Droid.Views.Fragments.Base.TravellAssistant
{
    public interface IBaseHistoryRepeatedSearchCell
    {
        ShowResultsDelegate OnShowResults { get; set; }
        DeleteActionDelegate OnDeleteAction { get; set; }
        EnableDelegate OnEnable { get; set; }
    }
    /// <summary>
    /// Handlers receive the repeated task whose results should be shown and return nothing.
    /// </summary>
    public delegate void ShowResultsDelegate(JalvaVan.Models.RepeatedTask.RepeatedTask task);
}
