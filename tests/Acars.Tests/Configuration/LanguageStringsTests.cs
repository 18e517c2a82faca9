using System.Reflection;
using Acars.Configuration.Resources;

namespace Acars.Tests.Configuration;

public class LanguageStringsTests
{
    [Fact]
    public void Every_language_string_resolves_to_text()
    {
        var properties = typeof(LanguageStrings).GetProperties(BindingFlags.Public | BindingFlags.Static)
            .Where(p => p.PropertyType == typeof(string)).ToList();

        Assert.Equal(146, properties.Count);
        Assert.All(properties, p => Assert.False(string.IsNullOrWhiteSpace((string?)p.GetValue(null)), p.Name));
        Assert.Equal("Start Flight", LanguageStrings.Action_StartFlight);
    }
}
