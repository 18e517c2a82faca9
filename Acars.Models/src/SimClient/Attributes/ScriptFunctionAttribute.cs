/*
 * Tags fields only with a name string, read back through NameValue.
 */
namespace Acars.Models.SimClient.Attributes;

[AttributeUsage(AttributeTargets.Field)]
public class ScriptFunctionAttribute : Attribute
{
    public ScriptFunctionAttribute(string name)
    {
        NameValue = name;
    }

    public string? NameValue { get; set; }
}
