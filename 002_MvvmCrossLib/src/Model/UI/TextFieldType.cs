namespace MvvmCrossLib.Model.UI
{
    public enum TextFieldType
    {
        FLAT,
        Password
    }
}
