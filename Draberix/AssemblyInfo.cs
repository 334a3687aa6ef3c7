using System.Reflection;

/// <summary>
/// The running program's title, product and version, from its assembly attributes.
/// </summary>
public class AssemblyInfo
{
    private readonly Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();

    private T Atributo<T>() where T : System.Attribute
    {
        return (T)System.Attribute.GetCustomAttribute(assembly, typeof(T));
    }

    public string Title => Atributo<AssemblyTitleAttribute>()?.Title ?? assembly.GetName().Name;
    public string Product => Atributo<AssemblyProductAttribute>()?.Product ?? "";
    public string Version => assembly.GetName().Version.ToString();
}
