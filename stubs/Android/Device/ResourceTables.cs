// The stand-in device's view of the app's resources: the Resource classes' ids by name, layout XML and values XML.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Text;

namespace Android.Device
{
    static class ResourceTables
    {
        static readonly Dictionary<string, int> FrameworkIds = new Dictionary<string, int>
        {
            ["icon"] = 0x01020006,
            ["message"] = 0x0102000b,
            ["alertTitle"] = 0x01020016,
            ["positive"] = 0x01020019,
            ["negative"] = 0x0102001a,
            ["neutral"] = 0x0102001b,
        };

        static readonly object Lock = new object();
        static Assembly _app;
        static Dictionary<(string Kind, string Name), List<int>> _ids = new Dictionary<(string, string), List<int>>();
        static Dictionary<(string Kind, int Id), string> _names = new Dictionary<(string, int), string>();
        static readonly Dictionary<string, XDocument> Layouts = new Dictionary<string, XDocument>();
        static Dictionary<string, string> _values = new Dictionary<string, string>();
        static int _nextSyntheticId = 0x7e000001;

        internal static Assembly App => _app;

        /// <summary>
        /// Reads the ids of every nested class (Id, Layout, Drawable, Dimension...) of every type named Resource in the
        /// app's assembly, and the embedded values/dimens.xml.
        /// </summary>
        internal static void Load(Assembly app)
        {
            lock (Lock)
            {
                _app = app;
                _ids = new Dictionary<(string, string), List<int>>();
                _names = new Dictionary<(string, int), string>();
                Layouts.Clear();
                foreach (var pair in FrameworkIds)
                {
                    Add("Id", pair.Key, pair.Value);
                }
                foreach (var resource in LoadableTypes(app).Where(t => t.Name == "Resource"))
                {
                    foreach (var kind in resource.GetNestedTypes())
                    {
                        foreach (var field in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                        {
                            Add(kind.Name, field.Name, (int)field.GetValue(null));
                        }
                    }
                }
                _values = new Dictionary<string, string>();
                // Only values/dimens.xml is read, with no configuration qualifiers, unlike
                // Android, which merges every values folder and picks the variants that match the
                // device.
                using (var stream = app.GetManifestResourceStream("values/dimens.xml"))
                {
                    foreach (var element in stream == null ? Enumerable.Empty<XElement>() : XDocument.Load(stream).Root.Elements())
                    {
                        _values[element.Name.LocalName + "/" + (string)element.Attribute("name")] = element.Value.Trim();
                    }
                }
            }
        }

        internal static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null);
            }
        }

        static void Add(string kind, string name, int id)
        {
            if (!_ids.TryGetValue((kind, name), out var list))
            {
                _ids[(kind, name)] = list = new List<int>();
            }
            if (!list.Contains(id))
            {
                list.Add(id);
            }
            if (!_names.ContainsKey((kind, id)))
            {
                _names[(kind, id)] = name;
            }
        }

        internal static string Name(string kind, int id)
        {
            lock (Lock)
            {
                return _names.TryGetValue((kind, id), out var name) ? name : null;
            }
        }

        internal static IReadOnlyList<int> Ids(string kind, string name)
        {
            lock (Lock)
            {
                return _ids.TryGetValue((kind, name), out var list) ? list.ToArray() : Array.Empty<int>();
            }
        }

        /// <summary>
        /// The id of a resource by its type as written in XML or in GetIdentifier ("drawable", "id"...), 0 if none.
        /// </summary>
        internal static int Id(string type, string name) => Ids(Kind(type), name).FirstOrDefault();

        internal static int FrameworkId(string name) => FrameworkIds[name];

        static string Kind(string type) =>
            type == "dimen" ? "Dimension" : string.IsNullOrEmpty(type) ? type : char.ToUpperInvariant(type[0]) + type.Substring(1);

        /// <summary>
        /// "@+id/name" or "@id/name": the app's Resource.Id value, or a new id the device keeps the name of.
        /// </summary>
        internal static int ViewId(string reference)
        {
            var name = ReferenceName(reference);
            if (name == null)
            {
                return Views.View.NoId;
            }
            lock (Lock)
            {
                if (_ids.TryGetValue(("Id", name), out var list))
                {
                    return list[0];
                }
                // An id that a layout names but the Resource classes lack gets a number at run
                // time here, whereas Android's resource compiler assigns every @+id at build time.
                var id = _nextSyntheticId++;
                Add("Id", name, id);
                return id;
            }
        }

        /// <summary>
        /// "@drawable/name" gives "name"; a literal value is returned as it is.
        /// </summary>
        internal static string ReferenceName(string reference)
        {
            if (string.IsNullOrEmpty(reference))
            {
                return null;
            }
            var slash = reference.IndexOf('/');
            return reference.StartsWith("@") && slash > 0 ? reference.Substring(slash + 1) : reference;
        }

        internal static XDocument LayoutXml(string name)
        {
            lock (Lock)
            {
                if (!Layouts.TryGetValue(name, out var document))
                {
                    using (var stream = _app?.GetManifestResourceStream("layout/" + name + ".xml"))
                    {
                        document = stream == null ? null : XDocument.Load(stream, LoadOptions.SetLineInfo);
                    }
                    Layouts[name] = document;
                }
                return document;
            }
        }

        /// <summary>
        /// A literal text attribute with Android's escapes.
        /// </summary>
        internal static string Text(string value) => value?.Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"");

        internal static float? Dimension(int id)
        {
            var name = Name("Dimension", id);
            return name != null && _values.TryGetValue("dimen/" + name, out var value) ? ParseDimension(value) : null;
        }

        /// <summary>
        /// "12dp", "12dip", "12sp" or "12px" in pixels of the device (density 2); "@dimen/name" from values/dimens.xml.
        /// </summary>
        internal static float? ParseDimension(string value)
        {
            if (value == null)
            {
                return null;
            }
            if (value.StartsWith("@dimen/"))
            {
                return _values.TryGetValue("dimen/" + value.Substring(7), out var dimen) ? ParseDimension(dimen) : null;
            }
            var unit = new string(value.SkipWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray());
            if (!float.TryParse(value.Substring(0, value.Length - unit.Length), NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
            {
                return null;
            }
            // Every unit other than px is scaled like dp here, so sp ignores the font scale and
            // pt, in or mm are not converted by their own factors, unlike Android's TypedValue,
            // which converts each unit separately.
            return unit == "px" ? number : number * Util.DisplayMetrics.DeviceDensity;
        }

        internal static int? LayoutSize(string value) =>
            value == "match_parent" || value == "fill_parent" ? -1 : value == "wrap_content" ? -2 : (int?)ParseDimension(value);

        internal static InputTypes? InputType(string value)
        {
            if (value == null)
            {
                return null;
            }
            var result = InputTypes.Null;
            foreach (var part in value.Split('|'))
            {
                // Names not listed, including valid Android ones such as textUri, add no bits
                // here, whereas Android's resource compiler maps every valid name and rejects
                // unknown ones.
                result |= part.Trim() switch
                {
                    "text" => InputTypes.ClassText,
                    "textPassword" => InputTypes.ClassText | InputTypes.TextVariationPassword,
                    "textEmailAddress" => InputTypes.ClassText | InputTypes.TextVariationEmailAddress,
                    "textMultiLine" => InputTypes.ClassText | InputTypes.TextFlagMultiLine,
                    "textCapWords" => InputTypes.ClassText | InputTypes.TextFlagCapWords,
                    "number" => InputTypes.ClassNumber,
                    "numberDecimal" => InputTypes.ClassNumber | InputTypes.NumberFlagDecimal,
                    "phone" => InputTypes.ClassPhone,
                    "date" or "datetime" => InputTypes.ClassDatetime,
                    _ => InputTypes.Null,
                };
            }
            return result;
        }
    }
}
