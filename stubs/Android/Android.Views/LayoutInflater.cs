// Stand-in for Android's android.view.LayoutInflater (Mono.Android): builds view trees from the app's
// layout XML (include, merge, any loaded view class by name), asking a Factory2 first.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.StandIn;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        static readonly ConditionalWeakTable<Context, LayoutInflater> inflaters = new ConditionalWeakTable<Context, LayoutInflater>();
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
        static readonly HashSet<Assembly> scanned = new HashSet<Assembly>();

        protected LayoutInflater(Context context) => Context = context;

        protected LayoutInflater(LayoutInflater original, Context newContext) : this(newContext) => Factory2 = original.Factory2;

        public static LayoutInflater From(Context context)
        {
            lock (inflaters)
                return inflaters.GetValue(context, c => new LayoutInflater(c));
        }

        public Context Context { get; }

        /// <summary>Asked first for every tag; when it returns null the inflater makes the view itself.</summary>
        public IFactory2 Factory2 { get; set; }

        public virtual LayoutInflater CloneInContext(Context newContext) => new LayoutInflater(this, newContext);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var xml = ResourceTable.GetXml(resource)
                ?? throw new InflateException($"Binary XML file: no layout resource 0x{resource:x} ({ResourceTable.GetName(resource) ?? "unknown"}) in {ResourceTable.Directory}");
            if (xml.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot)
                    throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                InflateChildren(xml, root);
                return root;
            }
            var attrs = new XmlAttributeSet(xml);
            var view = CreateView(root, xml.Name.LocalName, attrs);
            var lp = root?.GenerateLayoutParams(attrs);
            if (root != null && !attachToRoot)
                view.LayoutParameters = lp;
            if (view is ViewGroup group)
                InflateChildren(xml, group);
            if (root != null && attachToRoot)
            {
                root.AddView(view, lp);
                return root;
            }
            return view;
        }

        void InflateChildren(XElement parentXml, ViewGroup parent)
        {
            foreach (var e in parentXml.Elements())
            {
                // Only requestFocus and include are handled apart here; a nested merge, tag or
                // blink element becomes a view through CreateView, whereas Android throws for
                // merge and treats tag and blink specially.
                switch (e.Name.LocalName)
                {
                    case "requestFocus":
                        parent.RequestFocus();
                        continue;
                    case "include":
                        Include(e, parent);
                        continue;
                }
                var attrs = new XmlAttributeSet(e);
                var view = CreateView(parent, e.Name.LocalName, attrs);
                if (view is ViewGroup group)
                    InflateChildren(e, group);
                parent.AddView(view, parent.GenerateLayoutParams(attrs));
            }
        }

        void Include(XElement include, ViewGroup parent)
        {
            var layout = (string)include.Attribute("layout");
            var xml = ResourceTable.GetXml(ResourceTable.Resolve(layout)) ?? throw new InflateException("You must specify a valid layout reference: " + layout);
            if (xml.Name.LocalName == "merge")
            {
                InflateChildren(xml, parent);
                return;
            }
            var includeAttrs = new XmlAttributeSet(include);
            var attrs = new XmlAttributeSet(xml);
            var view = CreateView(parent, xml.Name.LocalName, attrs);
            if (view is ViewGroup group)
                InflateChildren(xml, group);
            if (View.Attr(includeAttrs, "id") is string id)
                view.Id = ResourceTable.Resolve(id);
            var visibility = View.Attr(includeAttrs, "visibility");
            if (visibility != null)
                view.Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            parent.AddView(view, parent.GenerateLayoutParams(View.Attr(includeAttrs, "layout_width") != null ? includeAttrs : attrs));
        }

        View CreateView(View parent, string name, IAttributeSet attrs)
        {
            if (name == "view")
                name = attrs.GetAttributeValue(null, "class");
            return Factory2?.OnCreateView(parent, name, Context, attrs) ?? CreateViewFromTag(parent, name, Context, attrs);
        }

        /// <summary>Makes the view for a tag the normal way (the type's (Context, IAttributeSet) constructor),
        /// without asking the factory.</summary>
        public View CreateViewFromTag(View parent, string name, Context context, IAttributeSet attrs)
        {
            var type = FindViewType(name);
            if (type == null)
            {
                // Android throws an InflateException for an unknown class; this stub logs a
                // warning and inflates a FrameLayout in its place.
                Log.Warn("LayoutInflater", "Unknown view tag <" + name + "> at " + attrs.PositionDescription + ": shown as a FrameLayout");
                type = typeof(FrameLayout);
            }
            try
            {
                var ctor = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
                // Without a (Context, IAttributeSet) constructor this falls back to a (Context)
                // one; Android requires the two-argument constructor and fails the inflation
                // otherwise.
                return ctor != null ? (View)ctor.Invoke(new object[] { context, attrs }) : (View)Activator.CreateInstance(type, context);
            }
            catch (TargetInvocationException ex)
            {
                throw new InflateException($"Binary XML file {attrs.PositionDescription}: Error inflating class {name}", ex.InnerException);
            }
        }

        /// <summary>A tag's view class: a short Android.Widget/Views/Webkit name, or a full .NET, Java or
        /// [Register] name (case-insensitive, "com." dropped) in any loaded assembly.</summary>
        internal static Type FindViewType(string name)
        {
            lock (types)
            {
                if (types.TryGetValue(name, out var type))
                    return type;
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (!scanned.Add(assembly) || assembly.IsDynamic)
                        continue;
                    Type[] all;
                    try { all = assembly.GetTypes(); }
                    catch (ReflectionTypeLoadException ex) { all = ex.Types.Where(t => t != null).ToArray(); }
                    foreach (var t in all)
                    {
                        if (!typeof(View).IsAssignableFrom(t) || t.IsAbstract || t.IsGenericTypeDefinition)
                            continue;
                        types.TryAdd(t.FullName.Replace('+', '.'), t);
                        if (t.GetCustomAttribute<RegisterAttribute>(false) is RegisterAttribute register && register.Name.Contains('/'))
                            types.TryAdd(register.Name.Replace('/', '.'), t);
                        if (t.Assembly == typeof(View).Assembly && (t.Namespace == "Android.Widget" || t.Namespace == "Android.Views" || t.Namespace == "Android.Webkit"))
                            types.TryAdd(t.Name, t);
                    }
                }
                // Android matches a class name exactly and case-sensitively; here a name found
                // neither as given nor without a leading "com." resolves to null, and a hit is
                // cached under the name as asked.
                if (!types.TryGetValue(name, out type) && name.StartsWith("com.", StringComparison.OrdinalIgnoreCase))
                    types.TryGetValue(name.Substring(4), out type);
                if (type != null)
                    types[name] = type;
                return type;
            }
        }

        public interface IFactory2 : IJavaObject
        {
            View OnCreateView(View parent, string name, Context context, IAttributeSet attrs);
        }

        sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
        {
            readonly XElement element;
            readonly XAttribute[] attributes;

            public XmlAttributeSet(XElement element)
            {
                this.element = element;
                attributes = element.Attributes().Where(a => !a.IsNamespaceDeclaration).ToArray();
            }

            public int AttributeCount => attributes.Length;
            public string GetAttributeName(int index) => attributes[index].Name.LocalName;
            public string GetAttributeNamespace(int index) => attributes[index].Name.NamespaceName;
            public string GetAttributeValue(int index) => attributes[index].Value;
            public string GetAttributeValue(string namespaceURI, string name) => element.Attribute(XName.Get(name, namespaceURI ?? ""))?.Value;

            public int GetAttributeResourceValue(string namespaceURI, string attribute, int defaultValue) =>
                GetAttributeValue(namespaceURI, attribute) is string v && ResourceTable.Resolve(v) is int id && id != 0 ? id : defaultValue;

            public string PositionDescription => $"{element.Document?.BaseUri}<{element.Name.LocalName}>";
        }
    }

    public class InflateException : Exception
    {
        public InflateException(string message, Exception inner = null) : base(message, inner) { }
    }
}
