// Stand-in for Android.Runtime: the ResourceDesigner attribute that names the app's Resource
// class, and a look-up of its constants by name and by value.
using System;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName) => FullName = fullName;

        public string FullName { get; }

        public bool IsApplication { get; set; }
    }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }

    /// <summary>
    /// The stand-in's own: the app's Resource constants, found through its ResourceDesigner attribute.
    /// </summary>
    public static class ResourceIds
    {
        static Type Resource(Assembly app) => app.GetType(app.GetCustomAttribute<ResourceDesignerAttribute>().FullName, true);

        /// <summary>
        /// The value of Resource.kind.name; kind is Id, Layout, Drawable or Style.
        /// </summary>
        public static int Value(Assembly app, string kind, string name)
        {
            FieldInfo field = Resource(app).GetNestedType(kind)?.GetField(name)
                ?? throw new ArgumentException($"No resource {kind}.{name}");
            return (int)field.GetRawConstantValue();
        }

        /// <summary>
        /// The name of the constant with this value, or null.
        /// </summary>
        public static string Name(Assembly app, int value) => Resource(app).GetNestedTypes()
            .SelectMany(kind => kind.GetFields())
            .FirstOrDefault(field => field.IsLiteral && (int)field.GetRawConstantValue() == value)?.Name;
    }
}
