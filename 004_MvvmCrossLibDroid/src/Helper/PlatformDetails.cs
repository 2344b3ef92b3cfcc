/*
 * Identifies the running platform as Android, both as the enum value and as the lowercase name.
 */
using MvvmCrossLib.Helper;
using MvvmCrossLib.Helper.Logs.TheWatchOwl;

namespace MvvmCrossLib.Droid.Helper {
	public class PlatformDetails : IPlatformDetails {
		public OsEnum Os => OsEnum.Android;

		public string GetNameOS() {
			return "android";
		}
	}
}
