namespace MvvmCrossLib.Theme
{
    /// <summary>
    /// Platform part of the theme: holds the current theme and styles views with it.
    /// </summary>
    public interface IThemeManagerPlatform
    {
        Theme Current { get; }
        void Apply<TKey>(TKey view, string typeViewName, string controlName, string typeControl) where TKey : class;
        void Apply<TKey>(TKey view, string styleName = "") where TKey : class;
        void SetTheme(Theme theme);
    }
}
