namespace MvvmCrossLib.Helper
{
    public interface IPlatformDetails
    {
    }
}
