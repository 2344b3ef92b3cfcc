/*
 * Holds one assignable, parameterless callback field, OnCallEndAction.
 */
namespace JalvaVan.Services.Sinch
{
    public class SinchDelegate
    {
        public delegate void SinchActionDelegate();
        public SinchActionDelegate OnCallEndAction;
    }
}
