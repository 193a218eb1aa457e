// The stand-in device's layout inflater: Android layout XML (contract 3 of the brief) to view objects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Device
{
    static class Inflater
    {
        static readonly object Lock = new object();
        static Assembly _indexed;
        static Dictionary<string, Type> _byFullName;
        static ILookup<string, Type> _bySimpleName;

        internal static View Inflate(Context context, int resource, ViewGroup root, bool attachToRoot)
        {
            var name = ResourceTables.Name("Layout", resource)
                ?? throw new Content.Res.Resources.NotFoundException("Resource ID #0x" + resource.ToString("x"));
            var document = ResourceTables.LayoutXml(name)
                ?? throw new InflateException("layout/" + name + ".xml is not embedded in the app", null);
            var element = document.Root;
            if (element.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot)
                {
                    throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true", null);
                }
                InflateChildren(context, element, root, name);
                return root;
            }
            var view = CreateView(context, element, name);
            var attrs = new XmlAttributeSet(element);
            var lp = root?.GenerateLayoutParams(attrs);
            if (lp != null && !attachToRoot)
            {
                view.LayoutParameters = lp;
            }
            InflateChildren(context, element, view as ViewGroup, name);
            view.FinishInflate();
            if (root != null && attachToRoot)
            {
                root.AddView(view, lp);
                return root;
            }
            return view;
        }

        static void InflateChildren(Context context, XElement element, ViewGroup parent, string file)
        {
            if (element.HasElements && parent == null)
            {
                throw new InflateException(Where(element, file) + "only a ViewGroup can hold child views", null);
            }
            foreach (var child in element.Elements())
            {
                switch (child.Name.LocalName)
                {
                    // Skipped in this stub, whereas Android's inflater gives focus to the
                    // enclosing view for a requestFocus tag.
                    case "requestFocus":
                        break;
                    case "include":
                        Include(context, child, parent, file);
                        break;
                    default:
                        var view = CreateView(context, child, file);
                        var lp = parent.GenerateLayoutParams(new XmlAttributeSet(child));
                        InflateChildren(context, child, view as ViewGroup, file);
                        view.FinishInflate();
                        parent.AddView(view, lp);
                        break;
                }
            }
        }

        /// <summary>
        /// &lt;include layout="@layout/x"/&gt;: x's views go into the parent; the include's id, visibility and
        /// layout size (when it gives both) replace those of x's root.
        /// </summary>
        static void Include(Context context, XElement include, ViewGroup parent, string file)
        {
            var name = ResourceTables.ReferenceName((string)include.Attribute("layout"));
            var document = (name == null ? null : ResourceTables.LayoutXml(name))
                ?? throw new InflateException(Where(include, file) + "<include /> of a layout that is not embedded: " + name, null);
            var root = document.Root;
            if (root.Name.LocalName == "merge")
            {
                InflateChildren(context, root, parent, name);
                return;
            }
            var view = CreateView(context, root, name);
            var includeAttrs = new XmlAttributeSet(include);
            var sized = includeAttrs["layout_width"] != null && includeAttrs["layout_height"] != null;
            var lp = parent.GenerateLayoutParams(sized ? includeAttrs : new XmlAttributeSet(root));
            InflateChildren(context, root, view as ViewGroup, name);
            view.FinishInflate();
            if (includeAttrs["id"] != null)
            {
                view.Id = ResourceTables.ViewId(includeAttrs["id"]);
            }
            if (includeAttrs["visibility"] != null)
            {
                view.Visibility = includeAttrs["visibility"] == "gone" ? ViewStates.Gone : includeAttrs["visibility"] == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            }
            parent.AddView(view, lp);
        }

        static View CreateView(Context context, XElement element, string file)
        {
            var tag = element.Name.LocalName == "view" ? (string)element.Attribute("class") : element.Name.LocalName;
            var type = ResolveType(tag) ?? throw new InflateException(Where(element, file) + "Error inflating class " + tag + ": no such view class", null);
            View view;
            try
            {
                view = (View)Activator.CreateInstance(type, context, new XmlAttributeSet(element));
            }
            catch (Exception ex)
            {
                var inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                throw new InflateException(Where(element, file) + "Error inflating class " + tag + ": " + inner.GetType().Name + ": " + inner.Message, inner);
            }
            return view;
        }

        static string Where(XElement element, string file) => "layout/" + file + ".xml line " + ((IXmlLineInfo)element).LineNumber + ": ";

        /// <summary>
        /// A tag without a dot is a view of Android.Widget, Android.Views or Android.Webkit; a dotted tag is a class by
        /// its full name, Java names PascalCased per package segment; failing either, the one view class of that simple name.
        /// </summary>
        internal static Type ResolveType(string tag)
        {
            if (string.IsNullOrEmpty(tag))
            {
                return null;
            }
            Index();
            if (!tag.Contains('.'))
            {
                // Android's phone inflater tries android.widget., android.webkit. and
                // android.app., then android.view., but this list has no Android.App.
                var framework = new[] { "Android.Widget.", "Android.Views.", "Android.Webkit." }
                    .Select(ns => _byFullName.TryGetValue(ns + tag, out var t) ? t : null).FirstOrDefault(t => t != null);
                if (framework != null)
                {
                    return framework;
                }
            }
            var pascal = string.Join(".", tag.Split('.').Select(s => s.Length == 0 ? s : char.ToUpperInvariant(s[0]) + s.Substring(1)));
            if (_byFullName.TryGetValue(tag, out var type) || _byFullName.TryGetValue(pascal, out type))
            {
                return type;
            }
            // A last lookup by simple name has no Android counterpart. On Android a dotted tag
            // must name the class exactly, or inflation fails with a ClassNotFoundException.
            var simple = _bySimpleName[tag.Substring(tag.LastIndexOf('.') + 1)].ToList();
            return simple.Count == 1 ? simple[0] : null;
        }

        static void Index()
        {
            lock (Lock)
            {
                var app = ResourceTables.App ?? typeof(View).Assembly;
                if (_indexed == app)
                {
                    return;
                }
                var assemblies = new List<Assembly> { app, typeof(View).Assembly };
                foreach (var reference in app.GetReferencedAssemblies())
                {
                    try
                    {
                        assemblies.Add(Assembly.Load(reference));
                    }
                    catch (Exception)
                    {
                    }
                }
                var views = assemblies.Distinct().SelectMany(ResourceTables.LoadableTypes)
                    .Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract && !t.IsNested).ToList();
                _byFullName = views.GroupBy(t => t.FullName).ToDictionary(g => g.Key, g => g.First());
                _bySimpleName = views.ToLookup(t => t.Name);
                _indexed = app;
            }
        }
    }
}
