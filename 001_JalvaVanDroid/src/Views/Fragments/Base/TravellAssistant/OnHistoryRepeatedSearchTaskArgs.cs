/*
 * Delegate types for a repeated search cell's delete and enable events, both keyed by tag.
 */
namespace JalvaVan.Droid.Views.Fragments.Base.TravellAssistant
{
    public delegate void DeleteActionDelegate(int tag);
    public delegate void EnableDelegate(bool on, int tag);

}
