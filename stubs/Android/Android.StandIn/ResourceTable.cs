// Part of the Android stand-in (no Android counterpart): resource names and ids from the generated Resource
// classes, and the Resources/<kind>/<name>.xml files copied beside the app.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace Android.StandIn
{
    /// <summary>Maps resource names to ids and back, and reads the resource files.</summary>
    public static class ResourceTable
    {
        static readonly object gate = new object();
        static readonly Dictionary<(string Kind, string Name), int> ids = new Dictionary<(string, string), int>();
        static readonly Dictionary<int, (string Kind, string Name)> names = new Dictionary<int, (string, string)>();
        static readonly Dictionary<string, XElement> files = new Dictionary<string, XElement>();
        static Dictionary<(string Kind, string Name), string> values;
        static int nextId = 0x7f7f0000;

        static readonly Dictionary<string, string> kinds = new Dictionary<string, string>
        {
            ["Attribute"] = "attr", ["Dimension"] = "dimen", ["Boolean"] = "bool", ["Animation"] = "anim", ["Styleable"] = null,
        };

        static ResourceTable() => Add(typeof(Android.Resource), "android:");

        /// <summary>The Resources folder the files are read from.</summary>
        public static string Directory { get; private set; } = Path.Combine(AppContext.BaseDirectory, "Resources");

        /// <summary>Reads the Resource classes of the app and of every assembly it references.</summary>
        public static void Load(Assembly app)
        {
            var dir = Path.Combine(Path.GetDirectoryName(app.Location) ?? AppContext.BaseDirectory, "Resources");
            if (System.IO.Directory.Exists(dir))
                Directory = dir;
            var seen = new HashSet<string>();
            var pending = new Stack<Assembly>();
            pending.Push(app);
            while (pending.Count > 0)
            {
                var assembly = pending.Pop();
                if (!seen.Add(assembly.FullName))
                    continue;
                foreach (var designer in assembly.GetCustomAttributes<Android.Runtime.ResourceDesignerAttribute>())
                    if (assembly.GetType(designer.FullName) is Type resource)
                        Add(resource, "");
                foreach (var name in assembly.GetReferencedAssemblies())
                    if (!name.Name.StartsWith("System") && !name.Name.StartsWith("Microsoft") && name.Name != "netstandard")
                        try { pending.Push(Assembly.Load(name)); } catch (IOException) { }
            }
        }

        static void Add(Type resource, string prefix)
        {
            lock (gate)
                foreach (var nested in resource.GetNestedTypes())
                {
                    var kind = kinds.TryGetValue(nested.Name, out var k) ? k : nested.Name.ToLowerInvariant();
                    if (kind == null)
                        continue;
                    foreach (var field in nested.GetFields(BindingFlags.Public | BindingFlags.Static))
                        if (field.FieldType == typeof(int))
                        {
                            int id = (int)field.GetValue(null);
                            ids[(prefix + kind, field.Name)] = id;
                            names.TryAdd(id, (prefix + kind, field.Name));
                        }
                }
        }

        /// <summary>The id of a resource, e.g. GetId("layout", "main"); 0 when there is none.</summary>
        public static int GetId(string kind, string name)
        {
            lock (gate)
                return ids.TryGetValue((kind, name.Replace('.', '_')), out var id) ? id : 0;
        }

        /// <summary>The name of a resource id, or null.</summary>
        public static string GetName(int id) { lock (gate) return names.TryGetValue(id, out var n) ? n.Name : null; }

        /// <summary>The kind of a resource id ("id", "layout", "string", ...), or null.</summary>
        public static string GetKind(int id) { lock (gate) return names.TryGetValue(id, out var n) ? n.Kind : null; }

        /// <summary>The id a reference names ("@+id/x", "@id/x", "@layout/x", "@android:id/home"); an id the
        /// Resource classes lack gets a new one, as aapt would give it.</summary>
        public static int Resolve(string reference)
        {
            var (kind, name) = Split(reference);
            if (kind == null)
                return int.TryParse(reference, out var n) ? n : 0;
            lock (gate)
            {
                if (ids.TryGetValue((kind, name), out var id))
                    return id;
                if (kind != "id")
                    return 0;
                id = nextId++;
                ids[(kind, name)] = id;
                names[id] = (kind, name);
                return id;
            }
        }

        /// <summary>A text attribute's value: "@string/x" is looked up, anything else is the literal text.</summary>
        public static string ResolveText(string raw)
        {
            if (raw == null || !raw.StartsWith("@"))
                return raw?.Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"");
            var (kind, name) = Split(raw);
            return GetValue(kind, name) ?? raw;
        }

        /// <summary>The text of a string resource, or null.</summary>
        public static string GetString(int id) => names.TryGetValue(id, out var n) ? GetValue(n.Kind, n.Name) : null;

        /// <summary>A value from Resources/values/*.xml (string, color, dimen, bool, integer), or null.</summary>
        public static string GetValue(string kind, string name)
        {
            lock (gate)
            {
                if (values == null)
                {
                    values = new Dictionary<(string, string), string>();
                    var folder = Path.Combine(Directory, "values");
                    if (System.IO.Directory.Exists(folder))
                        foreach (var file in System.IO.Directory.GetFiles(folder, "*.xml"))
                            foreach (var e in XDocument.Load(file).Root.Elements())
                                if (e.Attribute("name") is XAttribute a)
                                    values[(e.Name.LocalName == "item" ? (string)e.Attribute("type") : e.Name.LocalName, a.Value.Replace('.', '_'))] = e.Value;
                }
                if (!values.TryGetValue((kind, name), out var value))
                    return null;
                return value.StartsWith("@") ? ResolveText(value) : ResolveText(value.Trim('"'));
            }
        }

        /// <summary>The root element of Resources/&lt;kind&gt;/&lt;name&gt;.xml (layout, menu, drawable ...), or null.</summary>
        public static XElement GetXml(string kind, string name)
        {
            var path = Path.Combine(Directory, kind, name + ".xml");
            lock (gate)
            {
                if (!files.TryGetValue(path, out var root))
                    files[path] = root = File.Exists(path) ? XDocument.Load(path, LoadOptions.SetBaseUri | LoadOptions.SetLineInfo).Root : null;
                return root;
            }
        }

        /// <summary>The root element of the file a resource id names, or null.</summary>
        public static XElement GetXml(int id) { lock (gate) return names.TryGetValue(id, out var n) ? GetXml(n.Kind, n.Name) : null; }

        static (string Kind, string Name) Split(string reference)
        {
            if (reference == null || !reference.StartsWith("@") && !reference.StartsWith("?"))
                return (null, null);
            var body = reference.Substring(1).TrimStart('+');
            int slash = body.IndexOf('/');
            if (slash < 0)
                return (null, null);
            var kind = body.Substring(0, slash);
            return (kind, body.Substring(slash + 1).Replace('.', '_'));
        }
    }
}
