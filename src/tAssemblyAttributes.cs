using System.Reflection;

namespace TagTracker
{
    /// <summary>
    /// The assembly's title, description, version and product, as the project file sets them.
    /// </summary>
    public static class tAssemblyAttributes
    {
        public static string AssemblyTitle
        {
            // GetCustomAttribute returns null when the assembly lacks that attribute, so this
            // getter and the other attribute getters throw then.
            get { return typeof(Program).Assembly.GetCustomAttribute<AssemblyTitleAttribute>().Title; }
        }
        public static string AssemblyDescription
        {
            get { return typeof(Program).Assembly.GetCustomAttribute<AssemblyDescriptionAttribute>().Description; }
        }
        public static string AssemblyVersion
        {
            get { return typeof(Program).Assembly.GetName().Version.ToString(); }
        }
        public static string AssemblyProduct
        {
            get { return typeof(Program).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product; }
        }
    }
}
