using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;

namespace Acars.Models.Client.Enums {
  /// <summary>
  /// Extension methods for <see cref="UserTheme"/>.
  /// </summary>
  [GeneratedCode("NetEscapades.EnumGenerators", "1.0.0-beta09")]
  public static class UserThemeExtensions {
    /// <summary>
    /// The number of members in the <see cref = "UserTheme"/> enum.
    /// </summary>
    public const int Length = 3;

    /// <summary>
    /// Converts the <paramref name="value"/> to its string representation.
    /// If the <paramref name="value"/> is not a defined value, calls <c>ToString()</c> instead.
    /// </summary>
    /// <param name="value">The value to convert to a string</param>
    /// <returns>The name of the enum value as a string.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static string ToStringFast(this Acars.Models.Client.Enums.UserTheme value)
      => value switch
      {
        Acars.Models.Client.Enums.UserTheme.System => nameof(Acars.Models.Client.Enums.UserTheme.System),
        Acars.Models.Client.Enums.UserTheme.Light => nameof(Acars.Models.Client.Enums.UserTheme.Light),
        Acars.Models.Client.Enums.UserTheme.Dark => nameof(Acars.Models.Client.Enums.UserTheme.Dark),
        _ => value.ToString(),
      };

    /// <summary>
    /// Indicates whether the <paramref name="value"/> is a valid <see cref="UserTheme"/> value.
    /// </summary>
    /// <param name="value">The value to check</param>
    /// <returns><see langword="true"/> if <paramref name="value"/> is a valid value; otherwise <see langword="false"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsDefined(Acars.Models.Client.Enums.UserTheme value)
      => value switch
      {
        Acars.Models.Client.Enums.UserTheme.System => true,
        Acars.Models.Client.Enums.UserTheme.Light => true,
        Acars.Models.Client.Enums.UserTheme.Dark => true,
        _ => false,
      };

    /// <summary>
    /// Indicates whether the value is a valid <see cref="UserTheme"/> value.
    /// </summary>
    /// <param name="name">The name of the enum value</param>
    /// <returns><see langword="true"/> if <paramref name="name"/> is a valid value; otherwise <see langword="false"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsDefined(string name) => IsDefined(name, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Indicates whether the value is a valid <see cref="UserTheme"/> value.
    /// </summary>
    /// <param name="name">The name of the enum value</param>
    /// <param name="allowMatchingMetadataAttribute">Also match on the <see cref="System.Runtime.Serialization.EnumMemberAttribute"/> <c>Value</c> or <see cref="System.ComponentModel.DescriptionAttribute"/> <c>Description</c></param>
    /// <returns><see langword="true"/> if <paramref name="name"/> is a valid value; otherwise <see langword="false"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsDefined(string name, bool allowMatchingMetadataAttribute)
    {
      if (allowMatchingMetadataAttribute) {
        switch (name) {
          case "System": return true;
          case "Light": return true;
          case "Dark": return true;
          default: break;
        }
      }

      return name switch
      {
        nameof(Acars.Models.Client.Enums.UserTheme.System) => true,
        nameof(Acars.Models.Client.Enums.UserTheme.Light) => true,
        nameof(Acars.Models.Client.Enums.UserTheme.Dark) => true,
        _ => false,
      };
    }

    /// <summary>
    /// Indicates whether the value is a valid <see cref="UserTheme"/> value.
    /// </summary>
    /// <param name="name">The name of the enum value</param>
    /// <returns><see langword="true"/> if <paramref name="name"/> is a valid value; otherwise <see langword="false"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsDefined(scoped in ReadOnlySpan<char> name) => IsDefined(name, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Indicates whether the value is a valid <see cref="UserTheme"/> value.
    /// </summary>
    /// <param name="name">The name of the enum value</param>
    /// <param name="allowMatchingMetadataAttribute">Also match on the <see cref="System.Runtime.Serialization.EnumMemberAttribute"/> <c>Value</c> or <see cref="System.ComponentModel.DescriptionAttribute"/> <c>Description</c></param>
    /// <returns><see langword="true"/> if <paramref name="name"/> is a valid value; otherwise <see langword="false"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsDefined(scoped in ReadOnlySpan<char> name, bool allowMatchingMetadataAttribute)
    {
      if (allowMatchingMetadataAttribute) {
        if (name.Equals("System", StringComparison.Ordinal)) { return true; }
        if (name.Equals("Light", StringComparison.Ordinal)) { return true; }
        if (name.Equals("Dark", StringComparison.Ordinal)) { return true; }
      }

      return name switch
      {
        nameof(Acars.Models.Client.Enums.UserTheme.System) => true,
        nameof(Acars.Models.Client.Enums.UserTheme.Light) => true,
        nameof(Acars.Models.Client.Enums.UserTheme.Dark) => true,
        _ => false,
      };
    }

    /// <summary>
    /// Retrieves an <see cref="Acars.Models.Client.Enums.UserTheme"/> based on the name.
    /// </summary>
    /// <param name="name">The name of the enum value</param>
    /// <returns>The <see cref="Acars.Models.Client.Enums.UserTheme"/> value</returns>
    /// <exception cref="ArgumentException">An enum value with this name could not be found</exception>
    public static Acars.Models.Client.Enums.UserTheme Parse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name)
      => !TryParse(name, out Acars.Models.Client.Enums.UserTheme value)
        ? global::Acars.Models.Client.Enums.UserThemeExtensions.ThrowValueNotFound(name)
        : value;

    /// <summary>
    /// Retrieves an <see cref="Acars.Models.Client.Enums.UserTheme"/> based on the name.
    /// </summary>
    /// <param name="name">The name of the enum value</param>
    /// <param name="ignoreCase">Should the comparison be case-insensitive</param>
    /// <returns>The <see cref="Acars.Models.Client.Enums.UserTheme"/> value</returns>
    /// <exception cref="ArgumentException">An enum value with this name could not be found</exception>
    public static Acars.Models.Client.Enums.UserTheme Parse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, bool ignoreCase)
      => !TryParse(name, out Acars.Models.Client.Enums.UserTheme value, ignoreCase: ignoreCase)
        ? global::Acars.Models.Client.Enums.UserThemeExtensions.ThrowValueNotFound(name)
        : value;

    /// <summary>
    /// Retrieves an <see cref="Acars.Models.Client.Enums.UserTheme"/> based on the name.
    /// </summary>
    /// <param name="name">The name of the enum value</param>
    /// <param name="ignoreCase">Should the comparison be case-insensitive</param>
    /// <param name="allowMatchingMetadataAttribute">Also match on the <see cref="System.Runtime.Serialization.EnumMemberAttribute"/> <c>Value</c> or <see cref="System.ComponentModel.DescriptionAttribute"/> <c>Description</c></param>
    /// <returns>The <see cref="Acars.Models.Client.Enums.UserTheme"/> value</returns>
    /// <exception cref="ArgumentException">An enum value with this name could not be found</exception>
    public static Acars.Models.Client.Enums.UserTheme Parse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, bool ignoreCase, bool allowMatchingMetadataAttribute)
      => !TryParse(name, out Acars.Models.Client.Enums.UserTheme value, ignoreCase: ignoreCase, allowMatchingMetadataAttribute: allowMatchingMetadataAttribute)
        ? global::Acars.Models.Client.Enums.UserThemeExtensions.ThrowValueNotFound(name)
        : value;

    [System.Diagnostics.CodeAnalysis.DoesNotReturn]
    private static Acars.Models.Client.Enums.UserTheme ThrowValueNotFound(string name) => throw new System.ArgumentException($"Requested value '{name}' was not found.");

    /// <summary>
    /// Retrieves an <see cref="Acars.Models.Client.Enums.UserTheme"/> based on the name.
    /// </summary>
    /// <param name="name">The name of the enum value</param>
    /// <param name="value">When this method returns, the <see cref="Acars.Models.Client.Enums.UserTheme"/> value corresponding to <paramref name="name"/>, if it is found; otherwise, the default value.</param>
    /// <returns><see langword="true"/> if the <paramref name="name"/> has a corresponding <see cref="Acars.Models.Client.Enums.UserTheme"/> value; otherwise <see langword="false"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Acars.Models.Client.Enums.UserTheme value)
      => TryParse(name, out value, ignoreCase: false);

    /// <summary>
    /// Retrieves an <see cref="Acars.Models.Client.Enums.UserTheme"/> based on the name.
    /// </summary>
    /// <param name="name">The name of the enum value</param>
    /// <param name="value">When this method returns, the <see cref="Acars.Models.Client.Enums.UserTheme"/> value corresponding to <paramref name="name"/>, if it is found; otherwise, the default value.</param>
    /// <param name="ignoreCase">Should the comparison be case-insensitive</param>
    /// <returns><see langword="true"/> if the <paramref name="name"/> has a corresponding <see cref="Acars.Models.Client.Enums.UserTheme"/> value; otherwise <see langword="false"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Acars.Models.Client.Enums.UserTheme value, bool ignoreCase)
      => TryParse(name, out value, ignoreCase: ignoreCase, false);

    /// <summary>
    /// Retrieves an <see cref="Acars.Models.Client.Enums.UserTheme"/> based on the name.
    /// </summary>
    /// <param name="name">The name of the enum value</param>
    /// <param name="value">When this method returns, the <see cref="Acars.Models.Client.Enums.UserTheme"/> value corresponding to <paramref name="name"/>, if it is found; otherwise, the default value.</param>
    /// <param name="ignoreCase">Should the comparison be case-insensitive</param>
    /// <param name="allowMatchingMetadataAttribute">Also match on the <see cref="System.Runtime.Serialization.EnumMemberAttribute"/> <c>Value</c> or <see cref="System.ComponentModel.DescriptionAttribute"/> <c>Description</c></param>
    /// <returns><see langword="true"/> if the <paramref name="name"/> has a corresponding <see cref="Acars.Models.Client.Enums.UserTheme"/> value; otherwise <see langword="false"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Acars.Models.Client.Enums.UserTheme value, bool ignoreCase, bool allowMatchingMetadataAttribute)
      => ignoreCase
        ? TryParseIgnoreCase(name, out value, allowMatchingMetadataAttribute)
        : TryParseWithCase(name, out value, allowMatchingMetadataAttribute);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static bool TryParseIgnoreCase([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Acars.Models.Client.Enums.UserTheme value, bool allowMatchingMetadataAttribute)
    {
      if (allowMatchingMetadataAttribute) {
        switch (name) {
          case string candidate when candidate.Equals("System", StringComparison.OrdinalIgnoreCase): value = Acars.Models.Client.Enums.UserTheme.System; return true;
          case string candidate when candidate.Equals("Light", StringComparison.OrdinalIgnoreCase): value = Acars.Models.Client.Enums.UserTheme.Light; return true;
          case string candidate when candidate.Equals("Dark", StringComparison.OrdinalIgnoreCase): value = Acars.Models.Client.Enums.UserTheme.Dark; return true;
          default: break;
        }
      }

      switch (name) {
        case string candidate when candidate.Equals(nameof(Acars.Models.Client.Enums.UserTheme.System), StringComparison.OrdinalIgnoreCase): value = Acars.Models.Client.Enums.UserTheme.System; return true;
        case string candidate when candidate.Equals(nameof(Acars.Models.Client.Enums.UserTheme.Light), StringComparison.OrdinalIgnoreCase): value = Acars.Models.Client.Enums.UserTheme.Light; return true;
        case string candidate when candidate.Equals(nameof(Acars.Models.Client.Enums.UserTheme.Dark), StringComparison.OrdinalIgnoreCase): value = Acars.Models.Client.Enums.UserTheme.Dark; return true;
        case var candidate when int.TryParse(name, out var underlyingValue): value = (Acars.Models.Client.Enums.UserTheme)underlyingValue; return true;
        default: break;
      }

      value = default;
      return false;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static bool TryParseWithCase([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Acars.Models.Client.Enums.UserTheme value, bool allowMatchingMetadataAttribute)
    {
      if (allowMatchingMetadataAttribute) {
        switch (name) {
          case "System": value = Acars.Models.Client.Enums.UserTheme.System; return true;
          case "Light": value = Acars.Models.Client.Enums.UserTheme.Light; return true;
          case "Dark": value = Acars.Models.Client.Enums.UserTheme.Dark; return true;
          default: break;
        }
      }

      switch (name) {
        case nameof(Acars.Models.Client.Enums.UserTheme.System): value = Acars.Models.Client.Enums.UserTheme.System; return true;
        case nameof(Acars.Models.Client.Enums.UserTheme.Light): value = Acars.Models.Client.Enums.UserTheme.Light; return true;
        case nameof(Acars.Models.Client.Enums.UserTheme.Dark): value = Acars.Models.Client.Enums.UserTheme.Dark; return true;
        case var candidate when int.TryParse(name, out var underlyingValue): value = (Acars.Models.Client.Enums.UserTheme)underlyingValue; return true;
        default: break;
      }

      value = default;
      return false;
    }

    /// <summary>
    /// Retrieves an <see cref="Acars.Models.Client.Enums.UserTheme"/> based on the name.
    /// </summary>
    /// <param name="name">The name of the enum value</param>
    /// <returns>The <see cref="Acars.Models.Client.Enums.UserTheme"/> value</returns>
    /// <exception cref="ArgumentException">An enum value with this name could not be found</exception>
    public static Acars.Models.Client.Enums.UserTheme Parse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] scoped in ReadOnlySpan<char> name)
      => !TryParse(name, out Acars.Models.Client.Enums.UserTheme value)
        ? global::Acars.Models.Client.Enums.UserThemeExtensions.ThrowValueNotFound(name.ToString())
        : value;

    /// <summary>
    /// Retrieves an <see cref="Acars.Models.Client.Enums.UserTheme"/> based on the name.
    /// </summary>
    /// <param name="name">The name of the enum value</param>
    /// <param name="ignoreCase">Should the comparison be case-insensitive</param>
    /// <returns>The <see cref="Acars.Models.Client.Enums.UserTheme"/> value</returns>
    /// <exception cref="ArgumentException">An enum value with this name could not be found</exception>
    public static Acars.Models.Client.Enums.UserTheme Parse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] scoped in ReadOnlySpan<char> name, bool ignoreCase)
      => !TryParse(name, out Acars.Models.Client.Enums.UserTheme value, ignoreCase: ignoreCase)
        ? global::Acars.Models.Client.Enums.UserThemeExtensions.ThrowValueNotFound(name.ToString())
        : value;

    /// <summary>
    /// Retrieves an <see cref="Acars.Models.Client.Enums.UserTheme"/> based on the name.
    /// </summary>
    /// <param name="name">The name of the enum value</param>
    /// <param name="ignoreCase">Should the comparison be case-insensitive</param>
    /// <param name="allowMatchingMetadataAttribute">Also match on the <see cref="System.Runtime.Serialization.EnumMemberAttribute"/> <c>Value</c> or <see cref="System.ComponentModel.DescriptionAttribute"/> <c>Description</c></param>
    /// <returns>The <see cref="Acars.Models.Client.Enums.UserTheme"/> value</returns>
    /// <exception cref="ArgumentException">An enum value with this name could not be found</exception>
    public static Acars.Models.Client.Enums.UserTheme Parse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] scoped in ReadOnlySpan<char> name, bool ignoreCase, bool allowMatchingMetadataAttribute)
      => !TryParse(name, out Acars.Models.Client.Enums.UserTheme value, ignoreCase: ignoreCase, allowMatchingMetadataAttribute: allowMatchingMetadataAttribute)
        ? global::Acars.Models.Client.Enums.UserThemeExtensions.ThrowValueNotFound(name.ToString())
        : value;

    /// <summary>
    /// Retrieves an <see cref="Acars.Models.Client.Enums.UserTheme"/> based on the name.
    /// </summary>
    /// <param name="name">The name of the enum value</param>
    /// <param name="value">When this method returns, the <see cref="Acars.Models.Client.Enums.UserTheme"/> value corresponding to <paramref name="name"/>, if it is found; otherwise, the default value.</param>
    /// <returns><see langword="true"/> if the <paramref name="name"/> has a corresponding <see cref="Acars.Models.Client.Enums.UserTheme"/> value; otherwise <see langword="false"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] scoped in ReadOnlySpan<char> name, out Acars.Models.Client.Enums.UserTheme value)
      => TryParse(name, out value, ignoreCase: false);

    /// <summary>
    /// Retrieves an <see cref="Acars.Models.Client.Enums.UserTheme"/> based on the name.
    /// </summary>
    /// <param name="name">The name of the enum value</param>
    /// <param name="value">When this method returns, the <see cref="Acars.Models.Client.Enums.UserTheme"/> value corresponding to <paramref name="name"/>, if it is found; otherwise, the default value.</param>
    /// <param name="ignoreCase">Should the comparison be case-insensitive</param>
    /// <returns><see langword="true"/> if the <paramref name="name"/> has a corresponding <see cref="Acars.Models.Client.Enums.UserTheme"/> value; otherwise <see langword="false"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] scoped in ReadOnlySpan<char> name, out Acars.Models.Client.Enums.UserTheme value, bool ignoreCase)
      => TryParse(name, out value, ignoreCase: ignoreCase, false);

    /// <summary>
    /// Retrieves an <see cref="Acars.Models.Client.Enums.UserTheme"/> based on the name.
    /// </summary>
    /// <param name="name">The name of the enum value</param>
    /// <param name="result">When this method returns, the <see cref="Acars.Models.Client.Enums.UserTheme"/> value corresponding to <paramref name="name"/>, if it is found; otherwise, the default value.</param>
    /// <param name="ignoreCase">Should the comparison be case-insensitive</param>
    /// <param name="allowMatchingMetadataAttribute">Also match on the <see cref="System.Runtime.Serialization.EnumMemberAttribute"/> <c>Value</c> or <see cref="System.ComponentModel.DescriptionAttribute"/> <c>Description</c></param>
    /// <returns><see langword="true"/> if the <paramref name="name"/> has a corresponding <see cref="Acars.Models.Client.Enums.UserTheme"/> value; otherwise <see langword="false"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] scoped in ReadOnlySpan<char> name, out Acars.Models.Client.Enums.UserTheme result, bool ignoreCase, bool allowMatchingMetadataAttribute)
      => ignoreCase
        ? TryParseIgnoreCase(name, out result, allowMatchingMetadataAttribute)
        : TryParseWithCase(name, out result, allowMatchingMetadataAttribute);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static bool TryParseIgnoreCase([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] scoped in ReadOnlySpan<char> name, out Acars.Models.Client.Enums.UserTheme result, bool allowMatchingMetadataAttribute)
    {
      if (allowMatchingMetadataAttribute) {
        switch (name) {
          case var candidate when candidate.Equals("System", StringComparison.OrdinalIgnoreCase): result = Acars.Models.Client.Enums.UserTheme.System; return true;
          case var candidate when candidate.Equals("Light", StringComparison.OrdinalIgnoreCase): result = Acars.Models.Client.Enums.UserTheme.Light; return true;
          case var candidate when candidate.Equals("Dark", StringComparison.OrdinalIgnoreCase): result = Acars.Models.Client.Enums.UserTheme.Dark; return true;
          default: break;
        }
      }

      switch (name) {
        case var candidate when candidate.Equals(nameof(Acars.Models.Client.Enums.UserTheme.System), StringComparison.OrdinalIgnoreCase): result = Acars.Models.Client.Enums.UserTheme.System; return true;
        case var candidate when candidate.Equals(nameof(Acars.Models.Client.Enums.UserTheme.Light), StringComparison.OrdinalIgnoreCase): result = Acars.Models.Client.Enums.UserTheme.Light; return true;
        case var candidate when candidate.Equals(nameof(Acars.Models.Client.Enums.UserTheme.Dark), StringComparison.OrdinalIgnoreCase): result = Acars.Models.Client.Enums.UserTheme.Dark; return true;
        case var candidate when int.TryParse(name, out var underlyingValue): result = (Acars.Models.Client.Enums.UserTheme)underlyingValue; return true;
        default: break;
      }

      result = default;
      return false;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static bool TryParseWithCase([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] scoped in ReadOnlySpan<char> name, out Acars.Models.Client.Enums.UserTheme result, bool allowMatchingMetadataAttribute)
    {
      if (allowMatchingMetadataAttribute) {
        switch (name) {
          case var candidate when candidate.Equals("System", StringComparison.Ordinal): result = Acars.Models.Client.Enums.UserTheme.System; return true;
          case var candidate when candidate.Equals("Light", StringComparison.Ordinal): result = Acars.Models.Client.Enums.UserTheme.Light; return true;
          case var candidate when candidate.Equals("Dark", StringComparison.Ordinal): result = Acars.Models.Client.Enums.UserTheme.Dark; return true;
          default: break;
        }
      }

      switch (name) {
        case var candidate when candidate.Equals(nameof(Acars.Models.Client.Enums.UserTheme.System), StringComparison.Ordinal): result = Acars.Models.Client.Enums.UserTheme.System; return true;
        case var candidate when candidate.Equals(nameof(Acars.Models.Client.Enums.UserTheme.Light), StringComparison.Ordinal): result = Acars.Models.Client.Enums.UserTheme.Light; return true;
        case var candidate when candidate.Equals(nameof(Acars.Models.Client.Enums.UserTheme.Dark), StringComparison.Ordinal): result = Acars.Models.Client.Enums.UserTheme.Dark; return true;
        case var candidate when int.TryParse(name, out var underlyingValue): result = (Acars.Models.Client.Enums.UserTheme)underlyingValue; return true;
        default: break;
      }

      result = default;
      return false;
    }

    /// <summary>
    /// Retrieves the names of the constants in a specified enum.
    /// </summary>
    /// <remarks>
    /// Note: This copies the defined names, so each call to <see cref="GetNames()"/> creates a new array.
    /// </remarks>
    /// <returns>A new string array where each element is a name of a constant in enumType.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static string[] GetNames()
      => new string[]
      {
        "System",
        "Light",
        "Dark",
      };

    /// <summary>
    /// Retrieves an array of the values of the constants in a specified enum.
    /// </summary>
    /// <returns>An array that contains the values. The elements of the array are sorted by the binary values of the enumeration constants.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Acars.Models.Client.Enums.UserTheme[] GetValues()
      => new Acars.Models.Client.Enums.UserTheme[]
      {
        Acars.Models.Client.Enums.UserTheme.System,
        Acars.Models.Client.Enums.UserTheme.Light,
        Acars.Models.Client.Enums.UserTheme.Dark,
      };
  }
}
