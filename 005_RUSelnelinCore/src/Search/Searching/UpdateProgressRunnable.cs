/*
 * Wraps a Java Runnable that is built from a search duration, an inner search listener and an
 * Android Handler, and exposes its Canceled flag, CancelSearch and Run to C#. The nested
 * OnUpdateRunnable wraps a second Runnable built from an outer UpdateProgressRunnable and a
 * progress value. Each C# member forwards to its Java method through a lazily cached method ID.
 * Static n_ callbacks, reached through the Get...Handler delegates, let Java invoke C# overrides.
 * Apart from the ProgressMaxValue constant, the wrappers keep only static JNI caches; all timing
 * and cancel state lives in the Java objects.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Search.Searching {

	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.search.searching']/class[@name='UpdateProgressRunnable']"
	[global::Android.Runtime.Register ("ru/selnelin/core/search/searching/UpdateProgressRunnable", DoNotGenerateAcw=true)]
	public partial class UpdateProgressRunnable : global::Java.Lang.Object, global::Java.Lang.IRunnable {

		// Metadata.xml XPath field reference: path="/api/package[@name='ru.selnelin.core.search.searching']/class[@name='UpdateProgressRunnable']/field[@name='PROGRESS_MAX_VALUE']"
		[Register ("PROGRESS_MAX_VALUE")]
		public const int ProgressMaxValue = (int) 1000;
		/// <summary>
		/// Global reference to the Java class, looked up once through class_ref and reused by every
		/// method ID lookup below.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/search/searching/UpdateProgressRunnable", ref java_class_handle);
			}
		}

		/// <summary>
		/// This pair marks the exact bound type; each member compares GetType() with ThresholdType
		/// to pick virtual or nonvirtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (UpdateProgressRunnable); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer states whether this wrapper takes over the
		/// reference.
		/// </summary>
		protected UpdateProgressRunnable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID for the Java constructor (int, SelnelinInnerSearchListener, Handler).
		/// </summary>
		static IntPtr id_ctor_ILru_selnelin_core_search_searching_SelnelinInnerSearchListener_Landroid_os_Handler_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.search.searching']/class[@name='UpdateProgressRunnable']/constructor[@name='UpdateProgressRunnable' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='ru.selnelin.core.search.searching.SelnelinInnerSearchListener'] and parameter[3][@type='android.os.Handler']]"
		[Register (".ctor", "(ILru/selnelin/core/search/searching/SelnelinInnerSearchListener;Landroid/os/Handler;)V", "")]
		public unsafe UpdateProgressRunnable (int searchDuration, global::RU.Selnelin.Core.Search.Searching.ISelnelinInnerSearchListener? listener, global::Android.OS.Handler? updateHandler)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creation is skipped when a Java peer already exists, such as when Java activated
			// this object.
			if (Handle != IntPtr.Zero)
				return;

			// Arguments are marshalled once, before the branch, so both creation paths pass the
			// same three values: the duration as a Java int and the listener and handler as object
			// references.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (searchDuration);
			__args [1] = new JValue (listener);
			__args [2] = new JValue (updateHandler);
			// A C# subclass is created through its own Java type with the full three-argument
			// signature and returns from inside this branch, so the KeepAlive calls at the end run
			// only on the direct path.
			if (GetType () != typeof (UpdateProgressRunnable)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(ILru/selnelin/core/search/searching/SelnelinInnerSearchListener;Landroid/os/Handler;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(ILru/selnelin/core/search/searching/SelnelinInnerSearchListener;Landroid/os/Handler;)V", __args);
				return;
			}

			if (id_ctor_ILru_selnelin_core_search_searching_SelnelinInnerSearchListener_Landroid_os_Handler_ == IntPtr.Zero)
				id_ctor_ILru_selnelin_core_search_searching_SelnelinInnerSearchListener_Landroid_os_Handler_ = JNIEnv.GetMethodID (class_ref, "<init>", "(ILru/selnelin/core/search/searching/SelnelinInnerSearchListener;Landroid/os/Handler;)V");
			// The handle is attached between StartCreateInstance and FinishCreateInstance, so the
			// managed peer exists before the Java constructor body runs.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_ILru_selnelin_core_search_searching_SelnelinInnerSearchListener_Landroid_os_Handler_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_ILru_selnelin_core_search_searching_SelnelinInnerSearchListener_Landroid_os_Handler_, __args);
			// These calls keep the listener and handler wrappers reachable until the Java
			// constructor has returned, so their JNI references stay valid while it reads them.
			global::System.GC.KeepAlive (listener);
			global::System.GC.KeepAlive (updateHandler);
		}

		/// <summary>
		/// Created once by GetIsCanceledHandler, which the getter's Register attribute names so the
		/// runtime can bind isCanceled to managed code.
		/// </summary>
		static Delegate cb_isCanceled;
#pragma warning disable 0169
		static Delegate GetIsCanceledHandler ()
		{
			if (cb_isCanceled == null)
				cb_isCanceled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsCanceled);
			return cb_isCanceled;
		}

		/// <summary>
		/// Reached from Java for a C# subclass: it reads the virtual Canceled property, so an
		/// override supplies the value and the base getter falls back to the Java isCanceled.
		/// </summary>
		static bool n_IsCanceled (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Searching.UpdateProgressRunnable __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Searching.UpdateProgressRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Canceled;
		}
#pragma warning restore 0169

		static Delegate cb_setCanceled_Z;
#pragma warning disable 0169
		static Delegate GetSetCanceled_ZHandler ()
		{
			if (cb_setCanceled_Z == null)
				cb_setCanceled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetCanceled_Z);
			return cb_setCanceled_Z;
		}

		/// <summary>
		/// Counterpart of n_IsCanceled for setCanceled: the JNI boolean becomes the value assigned
		/// to Canceled.
		/// </summary>
		static void n_SetCanceled_Z (IntPtr jnienv, IntPtr native__this, bool canceled)
		{
			global::RU.Selnelin.Core.Search.Searching.UpdateProgressRunnable __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Searching.UpdateProgressRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Canceled = canceled;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and the setter have separate cached IDs, each filled on first use of its own
		/// accessor.
		/// </summary>
		static IntPtr id_isCanceled;
		static IntPtr id_setCanceled_Z;
		// Metadata.xml XPath property reference: path="/api/package[@name='ru.selnelin.core.search.searching']/class[@name='UpdateProgressRunnable']/property[@name='Canceled']"
		public virtual unsafe bool Canceled {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.searching']/class[@name='UpdateProgressRunnable']/method[@name='isCanceled' and count(parameter)=0]"
			[Register ("isCanceled", "()Z", "GetIsCanceledHandler")]
			get {
				if (id_isCanceled == IntPtr.Zero)
					id_isCanceled = JNIEnv.GetMethodID (class_ref, "isCanceled", "()Z");
				// Exact bound type: a virtual Java call. C# subclass: a nonvirtual call to
				// isCanceled on ThresholdClass, so an override that calls base reaches Java
				// instead of looping back into itself.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isCanceled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isCanceled", "()Z"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.searching']/class[@name='UpdateProgressRunnable']/method[@name='setCanceled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setCanceled", "(Z)V", "GetSetCanceled_ZHandler")]
			set {
				if (id_setCanceled_Z == IntPtr.Zero)
					id_setCanceled_Z = JNIEnv.GetMethodID (class_ref, "setCanceled", "(Z)V");
				// The value is passed as a Java boolean in a one-element stack array.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setCanceled_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCanceled", "(Z)V"), __args);
			}
		}

		static Delegate cb_cancelSearch;
#pragma warning disable 0169
		static Delegate GetCancelSearchHandler ()
		{
			if (cb_cancelSearch == null)
				cb_cancelSearch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelSearch);
			return cb_cancelSearch;
		}

		/// <summary>
		/// Bridge from Java's cancelSearch: it resolves the peer without taking ownership of the
		/// reference and calls the virtual CancelSearch.
		/// </summary>
		static void n_CancelSearch (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Searching.UpdateProgressRunnable __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Searching.UpdateProgressRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CancelSearch ();
		}
#pragma warning restore 0169

		static IntPtr id_cancelSearch;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.searching']/class[@name='UpdateProgressRunnable']/method[@name='cancelSearch' and count(parameter)=0]"
		[Register ("cancelSearch", "()V", "GetCancelSearchHandler")]
		public virtual unsafe void CancelSearch ()
		{
			if (id_cancelSearch == IntPtr.Zero)
				id_cancelSearch = JNIEnv.GetMethodID (class_ref, "cancelSearch", "()V");
			// Same dispatch rule as the other members. CancelSearch and the Canceled setter are
			// separate Java methods, and nothing in this wrapper ties one to the other.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_cancelSearch);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "cancelSearch", "()V"));
		}

		static Delegate cb_run;
#pragma warning disable 0169
		static Delegate GetRunHandler ()
		{
			if (cb_run == null)
				cb_run = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Run);
			return cb_run;
		}

		/// <summary>
		/// Reached when Java calls run() on an instance of a C# subclass; it forwards to the
		/// virtual Run.
		/// </summary>
		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Searching.UpdateProgressRunnable __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Searching.UpdateProgressRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Run ();
		}
#pragma warning restore 0169

		static IntPtr id_run;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.searching']/class[@name='UpdateProgressRunnable']/method[@name='run' and count(parameter)=0]"
		[Register ("run", "()V", "GetRunHandler")]
		public virtual unsafe void Run ()
		{
			if (id_run == IntPtr.Zero)
				id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
			// A nonvirtual call for subclasses keeps a base.Run() from an override from
			// dispatching back into that override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_run);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "run", "()V"));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.search.searching']/class[@name='UpdateProgressRunnable.OnUpdateRunnable']"
		[global::Android.Runtime.Register ("ru/selnelin/core/search/searching/UpdateProgressRunnable$OnUpdateRunnable", DoNotGenerateAcw=true)]
		public partial class OnUpdateRunnable : global::Java.Lang.Object, global::Java.Lang.IRunnable {
			/// <summary>
			/// The nested class keeps its own class reference and caches, looked up by the JNI name
			/// that uses $ to separate the inner class from its outer class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("ru/selnelin/core/search/searching/UpdateProgressRunnable$OnUpdateRunnable", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// The threshold pair belongs to the nested type alone, so a subclass of the outer
			/// class does not affect dispatch here.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (OnUpdateRunnable); }
			}

			protected OnUpdateRunnable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached ID of the two-argument Java constructor, which takes the outer
			/// UpdateProgressRunnable first and the progress int second.
			/// </summary>
			static IntPtr id_ctor_Lru_selnelin_core_search_searching_UpdateProgressRunnable_I;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.search.searching']/class[@name='UpdateProgressRunnable.OnUpdateRunnable']/constructor[@name='UpdateProgressRunnable.OnUpdateRunnable' and count(parameter)=2 and parameter[1][@type='ru.selnelin.core.search.searching.UpdateProgressRunnable'] and parameter[2][@type='int']]"
			[Register (".ctor", "(Lru/selnelin/core/search/searching/UpdateProgressRunnable;I)V", "")]
			public unsafe OnUpdateRunnable (global::RU.Selnelin.Core.Search.Searching.UpdateProgressRunnable? __self, int progress)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Creation is skipped when a Java peer is already attached.
				if (Handle != IntPtr.Zero)
					return;

				// The outer instance is passed explicitly as the first argument, the slot in which
				// a Java inner-class constructor receives its enclosing object.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (__self);
				__args [1] = new JValue (progress);
				if (GetType () != typeof (OnUpdateRunnable)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";I)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";I)V", __args);
					return;
				}

				if (id_ctor_Lru_selnelin_core_search_searching_UpdateProgressRunnable_I == IntPtr.Zero)
					id_ctor_Lru_selnelin_core_search_searching_UpdateProgressRunnable_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Lru/selnelin/core/search/searching/UpdateProgressRunnable;I)V");
				// As in the outer class, the handle is attached between the two creation steps.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lru_selnelin_core_search_searching_UpdateProgressRunnable_I, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lru_selnelin_core_search_searching_UpdateProgressRunnable_I, __args);
				// Keeps the outer wrapper reachable through the constructor call so its reference
				// stays valid; progress is passed by value and needs no such step.
				global::System.GC.KeepAlive (__self);
			}

			/// <summary>
			/// Separate from the outer class's cb_run and id_run, so each class binds its own run
			/// method.
			/// </summary>
			static Delegate cb_run;
#pragma warning disable 0169
			static Delegate GetRunHandler ()
			{
				if (cb_run == null)
					cb_run = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Run);
				return cb_run;
			}

			/// <summary>
			/// Bridge from Java's run() on this nested Runnable to the virtual C# Run.
			/// </summary>
			static void n_Run (IntPtr jnienv, IntPtr native__this)
			{
				global::RU.Selnelin.Core.Search.Searching.UpdateProgressRunnable.OnUpdateRunnable __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Searching.UpdateProgressRunnable.OnUpdateRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Run ();
			}
#pragma warning restore 0169

			static IntPtr id_run;
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.searching']/class[@name='UpdateProgressRunnable.OnUpdateRunnable']/method[@name='run' and count(parameter)=0]"
			[Register ("run", "()V", "GetRunHandler")]
			public virtual unsafe void Run ()
			{
				if (id_run == IntPtr.Zero)
					id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
				// Same virtual or nonvirtual choice as the outer Run, using this nested type's
				// threshold pair.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_run);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "run", "()V"));
			}

		}

	}
}
