/*
 * Pairs an input mask with a prefix; AlertOptionItem uses it for its text field.
 */
namespace MvvmCrossLib.Model.UI
{
    public class MaskFilter
    {
        public string Mask { get; set; }
        public string Prefix { get; set; }
    }
}
