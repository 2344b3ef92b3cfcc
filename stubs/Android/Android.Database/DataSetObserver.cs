// Stand-in for Android's android.database.DataSetObserver (Mono.Android): told when an adapter's data changes.
namespace Android.Database
{
    public abstract class DataSetObserver : Java.Lang.Object
    {
        public virtual void OnChanged() { }
        public virtual void OnInvalidated() { }
    }
}
