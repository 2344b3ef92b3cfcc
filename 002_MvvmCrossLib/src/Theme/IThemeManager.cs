using System;

namespace MvvmCrossLib.Theme
{
    public interface IThemeManager
    {
        IThemeManager Apply<TKey>(TKey view, string typeViewName, string controlName, string typeControl) where TKey : class;
        bool SetThemeFromBundle(Type appType, string fileName);
    }
}
