using MvvmCross;
using MvvmCross.ViewModels;
using MvvmCrossLib.Theme;
using Oximeters.ViewModels;

namespace Oximeters
{
    /// <summary>The example's core: its theme (theme.json, shipped in the assembly) and its first screen.</summary>
    public class App : MvxApplication
    {
        public override void Initialize()
        {
            Mvx.IoCProvider.Resolve<IThemeManager>().SetThemeFromBundle(typeof(App), "Oximeters.theme.json");
            RegisterAppStart<SignInViewModel>();
        }
    }
}
