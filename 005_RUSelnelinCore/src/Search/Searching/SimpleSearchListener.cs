/*
 * Exposes a Java search-listener class to C# as an abstract base whose four callbacks (cancel,
 * error, progress, success) can be overridden. Calls run in two directions. From C#, each virtual
 * method caches a JNI method ID and invokes the Java method on the wrapped handle. From Java, the
 * runtime reaches the static n_ methods through the delegates returned by the Get...Handler
 * methods; these rebuild managed objects from JNI references and call the C# method. The class
 * reference, method IDs and delegates live in static fields that are filled on first use, and the
 * invoker subclass lets a Java instance without a managed peer be wrapped even though the base is
 * abstract.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Search.Searching {

	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.search.searching']/class[@name='SimpleSearchListener']"
	[global::Android.Runtime.Register ("ru/selnelin/core/search/searching/SimpleSearchListener", DoNotGenerateAcw=true)]
	public abstract partial class SimpleSearchListener : global::Java.Lang.Object, global::RU.Selnelin.Core.Search.Searching.ISearchListener {
		/// <summary>
		/// Global class reference that FindClass fills on the first read of class_ref and reuses
		/// afterwards; new hides the base class field of the same name.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/search/searching/SimpleSearchListener", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together let each method tell whether this object is
		/// exactly the bound type or a C# subclass, which selects virtual or nonvirtual JNI
		/// dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SimpleSearchListener); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer states whether this wrapper takes over the given
		/// reference.
		/// </summary>
		protected SimpleSearchListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.search.searching']/class[@name='SimpleSearchListener']/constructor[@name='SimpleSearchListener' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public SimpleSearchListener ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means a peer is already attached, for example when Java
			// created the object, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// A C# subclass has its own Java counterpart type, so the instance is created from the
			// runtime type with the no-argument signature instead of this class's constructor ID.
			if (GetType () != typeof (SimpleSearchListener)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// SetHandle runs between the two creation steps, so the managed peer is attached
			// before FinishCreateInstance runs the Java constructor.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Created once by GetOnCanceledHandler; that method is named in the Register attribute on
		/// OnCanceled, which is how the runtime finds the delegate when it binds the Java method to
		/// managed code.
		/// </summary>
		static Delegate cb_onCanceled;
#pragma warning disable 0169
		static Delegate GetOnCanceledHandler ()
		{
			if (cb_onCanceled == null)
				cb_onCanceled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCanceled);
			return cb_onCanceled;
		}

		/// <summary>
		/// Entry point from Java: it resolves the managed peer of native__this without taking
		/// ownership of the reference, then calls the virtual OnCanceled, so any C# override runs.
		/// </summary>
		static void n_OnCanceled (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Searching.SimpleSearchListener __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Searching.SimpleSearchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnCanceled ();
		}
#pragma warning restore 0169

		static IntPtr id_onCanceled;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.searching']/class[@name='SimpleSearchListener']/method[@name='onCanceled' and count(parameter)=0]"
		[Register ("onCanceled", "()V", "GetOnCanceledHandler")]
		public virtual unsafe void OnCanceled ()
		{
			if (id_onCanceled == IntPtr.Zero)
				id_onCanceled = JNIEnv.GetMethodID (class_ref, "onCanceled", "()V");
			// If the object is exactly the bound type, an ordinary virtual call runs the Java
			// method. For a C# subclass the call is nonvirtual against ThresholdClass, so a base
			// call from an override reaches the Java implementation instead of dispatching back
			// into the override and recursing.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onCanceled);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onCanceled", "()V"));
		}

		static Delegate cb_onError_IILjava_lang_Throwable_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnError_IILjava_lang_Throwable_Ljava_lang_String_Handler ()
		{
			if (cb_onError_IILjava_lang_Throwable_Ljava_lang_String_ == null)
				cb_onError_IILjava_lang_Throwable_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIILL_V) n_OnError_IILjava_lang_Throwable_Ljava_lang_String_);
			return cb_onError_IILjava_lang_Throwable_Ljava_lang_String_;
		}

		/// <summary>
		/// errorCode and responseCode arrive as plain ints; the throwable and the search id arrive
		/// as JNI references and become a Throwable wrapper and a .NET string before OnError runs.
		/// </summary>
		static void n_OnError_IILjava_lang_Throwable_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int errorCode, int responseCode, IntPtr native_throwable, IntPtr native_searchId)
		{
			global::RU.Selnelin.Core.Search.Searching.SimpleSearchListener __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Searching.SimpleSearchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Throwable? throwable = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_throwable, JniHandleOwnership.DoNotTransfer);
			string? searchId = JNIEnv.GetString (native_searchId, JniHandleOwnership.DoNotTransfer)!;
			__this.OnError (errorCode, responseCode, throwable!, searchId!);
		}
#pragma warning restore 0169

		static IntPtr id_onError_IILjava_lang_Throwable_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.searching']/class[@name='SimpleSearchListener']/method[@name='onError' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.Throwable'] and parameter[4][@type='java.lang.String']]"
		[Register ("onError", "(IILjava/lang/Throwable;Ljava/lang/String;)V", "GetOnError_IILjava_lang_Throwable_Ljava_lang_String_Handler")]
		public virtual unsafe void OnError (int errorCode, int responseCode, global::Java.Lang.Throwable? throwable, string searchId)
		{
			if (id_onError_IILjava_lang_Throwable_Ljava_lang_String_ == IntPtr.Zero)
				id_onError_IILjava_lang_Throwable_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onError", "(IILjava/lang/Throwable;Ljava/lang/String;)V");
			// The search id is copied into a new Java string local reference, which the finally
			// block deletes whether or not the call throws.
			IntPtr native_searchId = JNIEnv.NewString (searchId);
			try {
				// Arguments are packed on the stack in Java parameter order: two ints, the
				// throwable, then the string.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (errorCode);
				__args [1] = new JValue (responseCode);
				__args [2] = new JValue (throwable);
				__args [3] = new JValue (native_searchId);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onError_IILjava_lang_Throwable_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onError", "(IILjava/lang/Throwable;Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_searchId);
			}
		}

		static Delegate cb_onProgressUpdate_I;
#pragma warning disable 0169
		static Delegate GetOnProgressUpdate_IHandler ()
		{
			if (cb_onProgressUpdate_I == null)
				cb_onProgressUpdate_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnProgressUpdate_I);
			return cb_onProgressUpdate_I;
		}

		static void n_OnProgressUpdate_I (IntPtr jnienv, IntPtr native__this, int progress)
		{
			global::RU.Selnelin.Core.Search.Searching.SimpleSearchListener __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Searching.SimpleSearchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnProgressUpdate (progress);
		}
#pragma warning restore 0169

		static IntPtr id_onProgressUpdate_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.searching']/class[@name='SimpleSearchListener']/method[@name='onProgressUpdate' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onProgressUpdate", "(I)V", "GetOnProgressUpdate_IHandler")]
		public virtual unsafe void OnProgressUpdate (int progress)
		{
			if (id_onProgressUpdate_I == IntPtr.Zero)
				id_onProgressUpdate_I = JNIEnv.GetMethodID (class_ref, "onProgressUpdate", "(I)V");
			// progress is passed as a Java int exactly as given; no range check is made on this
			// side.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (progress);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onProgressUpdate_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onProgressUpdate", "(I)V"), __args);
		}

		static Delegate cb_onSuccess_Lru_selnelin_core_search_object_SearchData_;
#pragma warning disable 0169
		static Delegate GetOnSuccess_Lru_selnelin_core_search_object_SearchData_Handler ()
		{
			if (cb_onSuccess_Lru_selnelin_core_search_object_SearchData_ == null)
				cb_onSuccess_Lru_selnelin_core_search_object_SearchData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Lru_selnelin_core_search_object_SearchData_);
			return cb_onSuccess_Lru_selnelin_core_search_object_SearchData_;
		}

		static void n_OnSuccess_Lru_selnelin_core_search_object_SearchData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_searchData)
		{
			global::RU.Selnelin.Core.Search.Searching.SimpleSearchListener __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Searching.SimpleSearchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// SearchData is looked up without taking ownership; the ! operator does no run-time
			// check, so a null Java argument reaches OnSuccess as null.
			global::RU.Selnelin.Core.Search.Object.SearchData? searchData = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (native_searchData, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (searchData!);
		}
#pragma warning restore 0169

		static IntPtr id_onSuccess_Lru_selnelin_core_search_object_SearchData_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.searching']/class[@name='SimpleSearchListener']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='ru.selnelin.core.search.object.SearchData']]"
		[Register ("onSuccess", "(Lru/selnelin/core/search/object/SearchData;)V", "GetOnSuccess_Lru_selnelin_core_search_object_SearchData_Handler")]
		public virtual unsafe void OnSuccess (global::RU.Selnelin.Core.Search.Object.SearchData searchData)
		{
			if (id_onSuccess_Lru_selnelin_core_search_object_SearchData_ == IntPtr.Zero)
				id_onSuccess_Lru_selnelin_core_search_object_SearchData_ = JNIEnv.GetMethodID (class_ref, "onSuccess", "(Lru/selnelin/core/search/object/SearchData;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (searchData);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onSuccess_Lru_selnelin_core_search_object_SearchData_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onSuccess", "(Lru/selnelin/core/search/object/SearchData;)V"), __args);
		}

	}

	[global::Android.Runtime.Register ("ru/selnelin/core/search/searching/SimpleSearchListener", DoNotGenerateAcw=true)]
	internal partial class SimpleSearchListenerInvoker : global::RU.Selnelin.Core.Search.Searching.SimpleSearchListener {

		/// <summary>
		/// Lets the runtime wrap a Java instance of this class that has no managed peer, since the
		/// abstract base itself cannot be instantiated.
		/// </summary>
		public SimpleSearchListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning the invoker's own type makes GetType() equal ThresholdType, so calls on
		/// wrapped Java instances use ordinary virtual dispatch to the Java object's methods.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SimpleSearchListenerInvoker); }
		}
	}

}
