/*
 * Exposes a Java interface to .NET as IAdsService, which declares no members of its own.
 * IAdsServiceInvoker wraps a Java object that implements it. On construction, the invoker checks
 * that the handle really is an instance of the Java interface. It also holds a global reference to
 * the object's runtime class and releases that reference in Dispose.
 */
using System;
using Android.Runtime;
namespace RU.Selnelin.Core.Ads.Ads
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='ru.selnelin.core.ads.ads']/interface[@name='AdsService']"
    [global::Android.Runtime.Register ("ru/selnelin/core/ads/ads/AdsService", DoNotGenerateAcw=true)]
    public partial interface IAdsService : IJavaObject
    {
    }

    [global::Android.Runtime.Register ("ru/selnelin/core/ads/ads/AdsService", DoNotGenerateAcw=true)]
    internal class IAdsServiceInvoker : global::Java.Lang.Object, IAdsService, global::System.IDisposable {
    	/// <summary>
    	/// Resolved once, when the type is initialised, and used only by Validate for the instance
    	/// check.
    	/// </summary>
    	static IntPtr java_class_ref = JNIEnv.FindClass ("ru/selnelin/core/ads/ads/AdsService");

    	protected override IntPtr ThresholdClass {
    		get { return class_ref; }
    	}

    	protected override global::System.Type ThresholdType {
    		get { return typeof (IAdsServiceInvoker); }
    	}

    	/// <summary>
    	/// Global reference to the wrapped object's own class; set by the constructor and zero
    	/// again after Dispose.
    	/// </summary>
    	IntPtr class_ref;

    	public new static IAdsService GetObject (IntPtr handle, JniHandleOwnership transfer)
    	{
    		return global::Java.Lang.Object.GetObject<IAdsService> (handle, transfer);
    	}

    	/// <summary>
    	/// Runs before the base constructor takes the handle. A Java object of some other type
    	/// therefore throws InvalidCastException naming its actual class instead of being wrapped.
    	/// </summary>
    	static IntPtr Validate (IntPtr handle)
    	{
    		if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
    			throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
    					JNIEnv.GetClassNameFromInstance (handle), "ru.selnelin.core.ads.ads.AdsService"));
    		return handle;
    	}

    	protected override void Dispose (bool disposing)
    	{
    		// The zero check and the reset below make a repeated Dispose skip the delete.
    		if (class_ref != IntPtr.Zero)
    			JNIEnv.DeleteGlobalRef (class_ref);
    		class_ref = IntPtr.Zero;
    		base.Dispose (disposing);
    	}

    	public IAdsServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
    	{
    		// Local references last only for the current native frame, so the class is kept as a
    		// global reference and the local one is freed straight away.
    		IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
    		class_ref = JNIEnv.NewGlobalRef (local_ref);
    		JNIEnv.DeleteLocalRef (local_ref);
    	}

    }

}
