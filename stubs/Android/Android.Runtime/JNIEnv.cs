// Stand-in for Mono.Android's Android.Runtime.JNIEnv (the Java VM behind the generated ticket-SDK
// binding): a table in this process. Java classes are managed types plugged in with Register, Java
// objects live behind handles, method and field ids name (class, name, signature), and each call is
// dispatched to the registered stand-in, or back into a managed Java.Lang.Object handed to Java.
// Java values: java.lang.String = string, boxed numbers = boxed int/long/double/float/bool,
// java.util.List = IList, java.util.Map = IDictionary, java.io.InputStream = Stream; objects of a
// registered type are Java objects of that class; managed objects handed to Java arrive as themselves.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
    public static class JNIEnv
    {
        sealed class Slot { }

        sealed class JClass
        {
            public string Name;
        }

        record Member(string Class, string Name, string Signature)
        {
            public override string ToString() => $"{Class}.{Name}{Signature}";
        }

        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        static readonly object sync = new object();
        static readonly Dictionary<string, Type> standIns = new Dictionary<string, Type>();
        static readonly Dictionary<Type, string> javaNames = new Dictionary<Type, string>();
        static readonly Dictionary<IntPtr, object> objects = new Dictionary<IntPtr, object>();
        static readonly Dictionary<object, IntPtr> handles = new Dictionary<object, IntPtr>(ReferenceEqualityComparer.Instance);
        static readonly Dictionary<object, WeakReference<Java.Lang.Object>> peers = new Dictionary<object, WeakReference<Java.Lang.Object>>(ReferenceEqualityComparer.Instance);
        static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr>();
        static readonly List<Member> members = new List<Member>();
        static readonly Dictionary<Member, IntPtr> memberIds = new Dictionary<Member, IntPtr>();
        static readonly Dictionary<Type, string> boxes = new Dictionary<Type, string> {
            [typeof(string)] = "String", [typeof(int)] = "Integer", [typeof(long)] = "Long",
            [typeof(double)] = "Double", [typeof(float)] = "Float", [typeof(bool)] = "Boolean",
        };
        static ILookup<string, Type> bindings;
        static int scanned;
        static bool jarsLoaded;
        static long last;

        /// <summary>Plugs in the managed stand-in of a Java class: its public constructors stand for
        /// &lt;init&gt;, its public methods (named as in Java) for the Java methods, its public static
        /// fields or properties for the static fields. Overloads are told apart by the signature's
        /// parameter count and the argument values.</summary>
        public static void Register(string className, Type javaSide)
        {
            lock (sync) {
                standIns[className] = javaSide;
                javaNames[javaSide] = className;
            }
        }

        /// <summary>Calls a Java method from the Java side (e.g. a listener's callback); the
        /// arguments and the result are Java values.</summary>
        public static unsafe object Invoke(object target, string name, string signature, params object[] args)
        {
            var (kinds, ret) = Parse(signature);
            var values = stackalloc JValue[kinds.Length];
            for (int i = 0; i < kinds.Length; i++)
                values[i] = kinds[i] == 'L' ? new JValue(Handle(args[i])) : JValue.From(args[i]);
            var self = Handle(target);
            var result = Call(self, GetMethodID(GetObjectClass(self), name, signature), values, false);
            for (int i = 0; i < kinds.Length; i++)
                if (kinds[i] == 'L')
                    DeleteLocalRef(values[i].l);
            return ret == 'L' ? Value((IntPtr)result) : result;
        }

        internal static object Value(IntPtr handle)
        {
            lock (sync)
                return handle == IntPtr.Zero ? null : objects.TryGetValue(handle, out var value) ? value
                    : throw new ArgumentException($"JNI handle 0x{handle:x} is not valid");
        }

        internal static IntPtr Handle(object value) => value is Java.Lang.Object o ? o.ToJni() : Add(value);

        internal static IntPtr Add(object value)
        {
            if (value == null)
                return IntPtr.Zero;
            lock (sync) {
                var shared = !(value is string || value.GetType().IsPrimitive);
                if (shared && handles.TryGetValue(value, out var handle))
                    return handle;
                handle = (IntPtr)(++last);
                objects[handle] = value;
                if (shared)
                    handles[value] = handle;
                return handle;
            }
        }

        internal static void Peer(Java.Lang.Object peer)
        {
            lock (sync) {
                if (!objects.TryGetValue(peer.Handle, out var value) || value == peer)
                    return;
                if (value is Slot) {
                    handles.Remove(value);
                    objects[peer.Handle] = peer;
                    handles[peer] = peer.Handle;
                } else
                    peers[value] = new WeakReference<Java.Lang.Object>(peer);
            }
        }

        internal static object ToJava(object value)
        {
            switch (value) {
            case Java.Lang.String s: return s.ToString();
            case Java.Lang.Integer i: return (int)i;
            case Java.Lang.Long l: return (long)l;
            case Java.Lang.Double d: return (double)d;
            case Java.Lang.Float f: return (float)f;
            case Java.Lang.Boolean b: return (bool)b;
            case Java.Lang.Object o: return Value(o.ToJni());
            case IDictionary d:
                var map = new Dictionary<object, object>();
                foreach (DictionaryEntry e in d)
                    map[ToJava(e.Key)] = ToJava(e.Value);
                return map;
            case IEnumerable e when !(value is string):
                return e.Cast<object>().Select(ToJava).ToList();
            default: return value;
            }
        }

        internal static object FromJava(object value, Type type)
        {
            if (value == null)
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type == typeof(string) || type.IsPrimitive)
                return Convert.ChangeType(value, type);
            if (type.IsInstanceOfType(value) && !typeof(IJavaObject).IsAssignableFrom(type))
                return value;
            var generic = type.IsGenericType ? type.GetGenericTypeDefinition() : null;
            var wrapper = generic == typeof(IList<>) ? typeof(JavaList<>) : generic == typeof(IDictionary<,>) ? typeof(JavaDictionary<,>) : null;
            if (wrapper != null)
                return Activator.CreateInstance(wrapper.MakeGenericType(type.GetGenericArguments()), Handle(value), JniHandleOwnership.DoNotTransfer);
            return GetObject(Handle(value), type);
        }

        internal static object GetObject(IntPtr handle, Type type)
        {
            var value = Value(handle);
            if (value == null || type.IsInstanceOfType(value))
                return value;
            if (boxes.ContainsKey(value.GetType()))
                return value switch {
                    string s => new Java.Lang.String(s),
                    int i => new Java.Lang.Integer(i),
                    long l => new Java.Lang.Long(l),
                    double d => new Java.Lang.Double(d),
                    float f => new Java.Lang.Float(f),
                    _ => (object)new Java.Lang.Boolean((bool)value),
                };
            lock (sync)
                if (peers.TryGetValue(value, out var weak) && weak.TryGetTarget(out var known) && type.IsInstanceOfType(known))
                    return known;
            var peerType = PeerType(value.GetType(), type)
                ?? throw new InvalidCastException($"No managed type for Java class {ClassOf(value)} as {type}");
            var peer = (Java.Lang.Object)Activator.CreateInstance(peerType, Any, null, new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
            peer.ToJni();
            return peer;
        }

        static Type PeerType(Type javaSide, Type type)
        {
            lock (sync) {
                var assemblies = AppDomain.CurrentDomain.GetAssemblies();
                if (assemblies.Length != scanned) {
                    scanned = assemblies.Length;
                    bindings = assemblies
                        .Where(a => a == typeof(JNIEnv).Assembly || a.GetReferencedAssemblies().Any(r => r.Name == typeof(JNIEnv).Assembly.GetName().Name))
                        .SelectMany(a => a.GetTypes())
                        .Select(t => (t, r: t.GetCustomAttribute<RegisterAttribute>(false)))
                        .Where(x => x.r != null && x.r.DoNotGenerateAcw && x.t.IsClass && !x.t.IsAbstract)
                        .ToLookup(x => x.r.Name, x => x.t);
                }
                for (var t = javaSide; t != null; t = t.BaseType)
                    if (javaNames.TryGetValue(t, out var name) && bindings[name].FirstOrDefault(type.IsAssignableFrom) is Type found)
                        return found;
            }
            return !type.IsAbstract ? type : type.Assembly.GetType(type.FullName + "Invoker");
        }

        static string ClassOf(object value)
        {
            switch (value) {
            case JClass: return "java/lang/Class";
            case Slot: return "java/lang/Object";
            case IJavaObject: return GetJniName(value.GetType());
            }
            if (boxes.TryGetValue(value.GetType(), out var box))
                return "java/lang/" + box;
            for (var t = value.GetType(); t != null; t = t.BaseType)
                lock (sync)
                    if (javaNames.TryGetValue(t, out var name))
                        return name;
            return value is IList ? "java/util/ArrayList" : value is IDictionary ? "java/util/HashMap" : value is Stream ? "java/io/InputStream" : "java/lang/Object";
        }

        static string JavaName(Type type)
        {
            lock (sync)
                return javaNames.TryGetValue(type, out var name) ? name : typeof(IJavaObject).IsAssignableFrom(type) ? GetJniName(type) : null;
        }

        static string ClassName(IntPtr jclass) => ((JClass)Value(jclass)).Name;

        static Type StandIn(string className)
        {
            lock (sync) {
                if (!jarsLoaded) {
                    jarsLoaded = true;
                    LoadJars();
                }
                return standIns.TryGetValue(className, out var type) ? type : null;
            }
        }

        /// <summary>The app's Java libraries: assemblies named *.Jar.dll beside the app (each stands in for a
        /// .jar a binding library carries) register their [JavaClass] types on first use.</summary>
        static void LoadJars()
        {
            foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "*.Jar.dll"))
                foreach (var type in Assembly.LoadFrom(file).GetTypes())
                    if (type.GetCustomAttribute<Android.StandIn.JavaClassAttribute>() is Android.StandIn.JavaClassAttribute java)
                        Register(java.Name, type);
        }

        static (char[] kinds, char ret) Parse(string signature)
        {
            var kinds = new List<char>();
            for (int i = 1; signature[i] != ')'; i++) {
                var kind = signature[i];
                while (signature[i] == '[')
                    i++;
                if (signature[i] == 'L')
                    i = signature.IndexOf(';', i);
                kinds.Add(kind == '[' ? 'L' : kind);
            }
            var ret = signature[signature.IndexOf(')') + 1];
            return (kinds.ToArray(), ret == '[' ? 'L' : ret);
        }

        static unsafe object[] Read(char[] kinds, JValue* args, Func<int, object, object> reference)
        {
            var values = new object[kinds.Length];
            for (int i = 0; i < kinds.Length; i++)
                values[i] = kinds[i] == 'L' ? reference(i, Value(args[i].l)) : args[i].Get(kinds[i]);
            return values;
        }

        static bool Fits(ParameterInfo[] parameters, object[] args)
        {
            if (parameters.Length != args.Length)
                return false;
            for (int i = 0; i < args.Length; i++) {
                var type = Nullable.GetUnderlyingType(parameters[i].ParameterType) ?? parameters[i].ParameterType;
                if (args[i] == null ? type.IsValueType && type == parameters[i].ParameterType : !type.IsInstanceOfType(args[i]))
                    return false;
            }
            return true;
        }

        static unsafe object CallStandIn(Type type, object target, Member member, JValue* args)
        {
            if (type == null)
                throw new TypeLoadException($"No stand-in is registered for Java class {member.Class} (calling {member.Name}{member.Signature})");
            var (kinds, ret) = Parse(member.Signature);
            var values = Read(kinds, args, (i, v) => v);
            var flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
            MethodBase method = member.Name == "<init>"
                ? type.GetConstructors().FirstOrDefault(c => Fits(c.GetParameters(), values))
                : type.GetMethods(flags).FirstOrDefault(m => m.Name == member.Name && Fits(m.GetParameters(), values));
            if (method == null)
                throw new MissingMethodException($"The stand-in {type} of Java class {member.Class} has no {member.Name}{member.Signature}");
            var result = method is ConstructorInfo ctor
                ? ctor.Invoke(BindingFlags.DoNotWrapExceptions, null, values, null)
                : method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, values, null);
            return ret == 'L' || method is ConstructorInfo ? Handle(result) : result;
        }

        static MethodInfo Managed(Type type, string name, string signature)
        {
            bool Is(MethodInfo m) => m.GetCustomAttribute<RegisterAttribute>() is RegisterAttribute r && r.Name == name && r.Signature == signature;
            bool Acw(Type t) => t != typeof(Java.Lang.Object) && t.GetCustomAttribute<RegisterAttribute>(false)?.DoNotGenerateAcw != true;
            foreach (var face in type.GetInterfaces()) {
                var map = type.GetInterfaceMap(face);
                for (int i = 0; i < map.InterfaceMethods.Length; i++)
                    if (Is(map.InterfaceMethods[i]) && Acw(map.TargetMethods[i].DeclaringType))
                        return map.TargetMethods[i];
            }
            for (var t = type; t != null && Acw(t); t = t.BaseType)
                foreach (var m in t.GetMethods(Any | BindingFlags.DeclaredOnly))
                    if (Is(m.GetBaseDefinition()))
                        return m;
            return null;
        }

        static unsafe object Call(IntPtr jobject, IntPtr jmethod, JValue* args, bool nonvirtual)
        {
            var member = MemberOf(jmethod);
            var target = Value(jobject) ?? throw new NullReferenceException($"Attempt to invoke {member} on a null object reference");
            var peer = target as Java.Lang.Object;
            if (peer == null && !nonvirtual)
                lock (sync)
                    if (peers.TryGetValue(target, out var weak))
                        weak.TryGetTarget(out peer);
            if (peer != null && Managed(peer.GetType(), member.Name, member.Signature) is MethodInfo managed) {
                var (kinds, ret) = Parse(member.Signature);
                var parameters = managed.GetParameters();
                var result = managed.Invoke(peer, BindingFlags.DoNotWrapExceptions, null, Read(kinds, args, (i, v) => FromJava(v, parameters[i].ParameterType)), null);
                return ret == 'L' ? Handle(ToJava(result)) : result;
            }
            if (target is IJavaObject)
                throw new MissingMethodException($"No stand-in for Java method {member} on {target.GetType()}");
            return CallStandIn(target.GetType(), target, member, args);
        }

        static unsafe object Call(IntPtr jobject, IntPtr jmethod, JValue[] args, bool nonvirtual)
        {
            fixed (JValue* p = args)
                return Call(jobject, jmethod, p, nonvirtual);
        }

        static unsafe object CallStatic(IntPtr jclass, IntPtr jmethod, JValue[] args)
        {
            fixed (JValue* p = args)
                return CallStatic(jclass, jmethod, p);
        }

        static unsafe object CallStatic(IntPtr jclass, IntPtr jmethod, JValue* args)
        {
            var member = MemberOf(jmethod);
            return CallStandIn(StandIn(member.Class), null, member, args);
        }

        static Member MemberOf(IntPtr id)
        {
            lock (sync)
                return members[(int)id - 1];
        }

        static IntPtr Id(IntPtr jclass, string name, string signature)
        {
            var member = new Member(ClassName(jclass), name, signature);
            lock (sync) {
                if (!memberIds.TryGetValue(member, out var id)) {
                    members.Add(member);
                    memberIds[member] = id = (IntPtr)members.Count;
                }
                return id;
            }
        }

        static object Static(IntPtr jfieldID, object value, bool set)
        {
            var member = MemberOf(jfieldID);
            var type = StandIn(member.Class) ?? throw new TypeLoadException($"No stand-in is registered for Java class {member.Class} (field {member.Name})");
            var field = type.GetField(member.Name, BindingFlags.Public | BindingFlags.Static);
            var property = type.GetProperty(member.Name, BindingFlags.Public | BindingFlags.Static);
            if (field == null && property == null)
                throw new MissingFieldException($"The stand-in {type} of Java class {member.Class} has no field {member.Name}");
            if (set) {
                if (field != null) field.SetValue(null, value); else property.SetValue(null, value);
            }
            return field != null ? field.GetValue(null) : property.GetValue(null);
        }

        static unsafe IntPtr NewObject(string className, string signature, JValue* args) =>
            (IntPtr)CallStandIn(StandIn(className), null, new Member(className, "<init>", signature), args);

        public static IntPtr FindClass(string classname)
        {
            lock (sync) {
                if (!classes.TryGetValue(classname, out var jclass))
                    classes[classname] = jclass = Handle(new JClass { Name = classname });
                return jclass;
            }
        }

        public static IntPtr FindClass(string className, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = FindClass(className);
            return cachedJniClassHandle;
        }

        public static string GetJniName(Type type) =>
            type.GetCustomAttribute<RegisterAttribute>(false)?.Name ?? (type.Namespace == null ? "" : type.Namespace.ToLowerInvariant().Replace('.', '/') + "/") + type.Name;

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => Id(kls, name, signature);
        public static IntPtr GetStaticMethodID(IntPtr jclass, string name, string signature) => Id(jclass, name, signature);
        public static IntPtr GetStaticFieldID(IntPtr jclass, string name, string sig) => Id(jclass, name, sig);
        public static IntPtr GetObjectClass(IntPtr jobject) => FindClass(ClassOf(Value(jobject)));
        public static string GetClassNameFromInstance(IntPtr jobject) => ClassOf(Value(jobject)).Replace('/', '.');

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
        {
            var value = Value(obj);
            var name = ClassName(clazz);
            if (value == null)
                return false;
            if (name == "java/lang/Object" || name == ClassOf(value))
                return true;
            var types = new List<Type>(value.GetType().GetInterfaces());
            for (var t = value.GetType(); t != null; t = t.BaseType)
                types.Add(t);
            return types.Any(t => JavaName(t) == name);
        }

        public static IntPtr NewString(string text) => Handle(text);
        /// <summary>
        /// NewGlobalRef hands back the very handle it was given. The real JNIEnv creates a separate
        /// global reference, which stays valid on its own until DeleteGlobalRef frees it.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr jobject) => jobject;
        /// <summary>
        /// This stub frees nothing here, so the handle and its table entry stay valid afterwards.
        /// In Mono.Android, DeleteGlobalRef releases the global reference, and the handle must not
        /// be used again.
        /// </summary>
        public static void DeleteGlobalRef(IntPtr jobject) { }

        /// <summary>
        /// Only handles to strings and boxed primitives are removed from the table; a handle to any
        /// other object stays valid after this call. In real JNI, every deleted local reference
        /// becomes invalid. Add gives strings and primitives a fresh handle on each call, so
        /// removing one such entry never affects another caller's handle.
        /// </summary>
        public static void DeleteLocalRef(IntPtr jobject)
        {
            lock (sync)
                if (objects.TryGetValue(jobject, out var value) && boxes.ContainsKey(value.GetType()))
                    objects.Remove(jobject);
        }

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var text = (string)Value(value);
            if (transfer == JniHandleOwnership.TransferLocalRef)
                DeleteLocalRef(value);
            return text;
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value) => Handle(ToJava(value));

        public static unsafe IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) =>
            NewObject(ClassName(jclass), MemberOf(constructorId).Signature, constructorParameters);

        public static unsafe IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
            fixed (JValue* args = constructorParameters)
                return StartCreateInstance(jclass, constructorId, args);
        }

        public static unsafe IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters)
        {
            for (var t = type; t != typeof(Java.Lang.Object); t = t.BaseType)
                if (t.GetCustomAttribute<RegisterAttribute>(false) is RegisterAttribute r && r.DoNotGenerateAcw)
                    return NewObject(r.Name, jniCtorSignature, constructorParameters);
            return Add(new Slot());
        }

        public static unsafe IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters)
        {
            fixed (JValue* args = constructorParameters)
                return StartCreateInstance(type, jniCtorSignature, args);
        }

        public static unsafe IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature, params JValue[] constructorParameters)
        {
            fixed (JValue* args = constructorParameters)
                return StandIn(jniClassName) != null ? NewObject(jniClassName, jniCtorSignature, args) : Add(new Slot());
        }

        public static unsafe void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters) { }
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) { }
        public static unsafe void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) { }
        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) { }

        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, parms, false);
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Call(jobject, jmethod, parms, false);
        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (IntPtr)Call(jobject, jmethod, parms, false);
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => (IntPtr)Call(jobject, jmethod, parms, false);
        public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (bool)Call(jobject, jmethod, parms, false);
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => (bool)Call(jobject, jmethod, parms, false);
        public static unsafe int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Convert.ToInt32(Call(jobject, jmethod, parms, false));
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Convert.ToInt32(Call(jobject, jmethod, parms, false));
        public static unsafe long CallLongMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Convert.ToInt64(Call(jobject, jmethod, parms, false));
        public static long CallLongMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Convert.ToInt64(Call(jobject, jmethod, parms, false));
        public static unsafe double CallDoubleMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Convert.ToDouble(Call(jobject, jmethod, parms, false));
        public static double CallDoubleMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Convert.ToDouble(Call(jobject, jmethod, parms, false));

        public static unsafe void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, parms, true);
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Call(jobject, jmethod, parms, true);
        public static unsafe IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (IntPtr)Call(jobject, jmethod, parms, true);
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (IntPtr)Call(jobject, jmethod, parms, true);
        public static unsafe bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (bool)Call(jobject, jmethod, parms, true);
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (bool)Call(jobject, jmethod, parms, true);
        public static unsafe int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Convert.ToInt32(Call(jobject, jmethod, parms, true));
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Convert.ToInt32(Call(jobject, jmethod, parms, true));
        public static unsafe long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Convert.ToInt64(Call(jobject, jmethod, parms, true));
        public static long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Convert.ToInt64(Call(jobject, jmethod, parms, true));
        public static unsafe double CallNonvirtualDoubleMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Convert.ToDouble(Call(jobject, jmethod, parms, true));
        public static double CallNonvirtualDoubleMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Convert.ToDouble(Call(jobject, jmethod, parms, true));

        public static unsafe void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => CallStatic(jclass, jmethod, parms);
        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallStatic(jclass, jmethod, parms);
        public static unsafe IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => (IntPtr)CallStatic(jclass, jmethod, parms);
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (IntPtr)CallStatic(jclass, jmethod, parms);
        public static unsafe bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => (bool)CallStatic(jclass, jmethod, parms);
        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (bool)CallStatic(jclass, jmethod, parms);
        public static unsafe int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => Convert.ToInt32(CallStatic(jclass, jmethod, parms));
        public static int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Convert.ToInt32(CallStatic(jclass, jmethod, parms));

        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID) => Handle(Static(jfieldID, null, false));
        public static bool GetStaticBooleanField(IntPtr jclass, IntPtr jfieldID) => (bool)Static(jfieldID, null, false);
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, bool val) => Static(jfieldID, val, true);
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, IntPtr val) => Static(jfieldID, Value(val), true);
    }
}
