// Stand-in of the framework's view injection: [InjectView] properties are filled from a view tree by id.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Views;

namespace Bss.Droid.Cheeseknife
{
    [AttributeUsage(AttributeTargets.Property)]
    public class InjectViewAttribute : Attribute
    {
        public InjectViewAttribute(int id)
        {
            Id = id;
        }

        public int Id { get; }
    }

    public static class Cheeseknife
    {
        static readonly ConcurrentDictionary<Type, (PropertyInfo Property, int Id)[]> Members = new ConcurrentDictionary<Type, (PropertyInfo, int)[]>();

        /// <summary>
        /// Reads the [InjectView] members of every class of the app's assembly once, ahead of the first Inject.
        /// </summary>
        public static void Initialize()
        {
            foreach (var type in Android.App.Application.Context.GetType().Assembly.GetTypes().Where(t => t.IsClass && !t.ContainsGenericParameters))
            {
                MembersOf(type);
            }
        }

        /// <summary>
        /// Sets each [InjectView] property of the target (its own and its base classes', any access) to the view
        /// under root with that id, or null when root holds none.
        /// </summary>
        public static void Inject(object target, View root)
        {
            foreach (var (property, id) in MembersOf(target.GetType()))
            {
                property.SetValue(target, root.FindViewById(id));
            }
        }

        static (PropertyInfo Property, int Id)[] MembersOf(Type type) => Members.GetOrAdd(type, t =>
        {
            var members = new List<(PropertyInfo, int)>();
            for (var current = t; current != null && current != typeof(object); current = current.BaseType)
            {
                foreach (var property in current.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var attribute = property.GetCustomAttribute<global::Bss.Droid.Cheeseknife.InjectViewAttribute>();
                    if (attribute != null && property.CanWrite)
                    {
                        members.Add((property, attribute.Id));
                    }
                }
            }
            return members.ToArray();
        });

        /// <summary>
        /// The attribute under the class name, for [Cheeseknife.InjectView(id)].
        /// </summary>
        [AttributeUsage(AttributeTargets.Property)]
        public sealed class InjectViewAttribute : global::Bss.Droid.Cheeseknife.InjectViewAttribute
        {
            public InjectViewAttribute(int id) : base(id)
            {
            }
        }
    }
}
