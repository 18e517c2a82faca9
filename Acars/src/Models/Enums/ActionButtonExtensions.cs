namespace Acars.Models.Enums;

using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

/// <summary>
/// Extension methods for <see cref="ActionButton"/>
/// </summary>
[GeneratedCode("NetEscapades.EnumGenerators", "1.0.0-beta09")]
#if EXTENSION_CLASS
file
#else
public 
#endif
static class ActionButtonExtensions
{
	public const int Length = 5;
	
		/// <summary>
		/// Returns the string representation of the <see cref="ActionButton"/> value.
		/// </summary>
		public static string ToStringFast(this ActionButton value) =>
			value switch
			{
				ActionButton.None => nameof(ActionButton.None),
				ActionButton.StartFlight => nameof(ActionButton.StartFlight),
				ActionButton.CancelFlight => nameof(ActionButton.CancelFlight),
				ActionButton.EndFlight => nameof(ActionButton.EndFlight),
				ActionButton.File => nameof(ActionButton.File),
				_ => value.ToString(),
			};

		/// <summary>
		/// Returns a value indicating whether the specified value has a constant defined.
		/// </summary>
		
		public static bool IsDefined(ActionButton value) =>
			value switch
			{
				ActionButton.None => true,
				ActionButton.StartFlight => true,
				ActionButton.CancelFlight => true,
				ActionButton.EndFlight => true,
				ActionButton.File => true,
				_ => false,
			};

		/// <summary>
		/// Returns a value indicating whether the specified name has a constant defined.
		/// </summary>
		
		public static bool IsDefined(string name)
			=> IsDefined(name, false);

		/// <summary>
		/// Returns a value indicating whether the specified name has a constant defined.
		/// </summary>
		/// <param name="name">The name of the constant.</param>
		/// <param name="allowMatchingMetadataAttribute">
		/// Whether to allow matching of any member to its associated <see cref="EnumMemberAttribute"/>
		/// </param>
		
		public static bool IsDefined(string name, bool allowMatchingMetadataAttribute)
		{
			 
			return name switch
			{
				nameof(ActionButton.None) => true,
				nameof(ActionButton.StartFlight) => true,
				nameof(ActionButton.CancelFlight) => true,
				nameof(ActionButton.EndFlight) => true,
				nameof(ActionButton.File) => true,
				_ => false,
			};
		}

		/// <summary>
		/// Returns a value indicating whether the specified name has a constant defined.
		/// </summary>
		
		public static bool IsDefined(in ReadOnlySpan<char> name)
			=> IsDefined(in name, false);

		/// <summary>
		/// Returns a value indicating whether the specified name has a constant defined.
		/// </summary>
		/// <param name="name">The name of the constant.</param>
		/// <param name="allowMatchingMetadataAttribute">
		/// Whether to allow matching of any member to its associated <see cref="EnumMemberAttribute"/>
		/// </param>
		
		public static bool IsDefined(in ReadOnlySpan<char> name, bool allowMatchingMetadataAttribute)
		{
			 
			return name switch
			{
				_ when name.Equals(nameof(ActionButton.None), StringComparison.Ordinal) => true,
				_ when name.Equals(nameof(ActionButton.StartFlight), StringComparison.Ordinal) => true,
				_ when name.Equals(nameof(ActionButton.CancelFlight), StringComparison.Ordinal) => true,
				_ when name.Equals(nameof(ActionButton.EndFlight), StringComparison.Ordinal) => true,
				_ when name.Equals(nameof(ActionButton.File), StringComparison.Ordinal) => true,
				_ => false,
			};
		}

		/// <summary>
		/// Retrieves an enumerated constant that has the specified name.
		/// </summary>
		/// <param name="name">
		/// The name of the enumerated constant to retrieve.
		/// This method uses ordinal (case-sensitive) matching.
		/// </param>
		public static ActionButton Parse([NotNullWhen(true)] string name)
		{
			 
			if (!TryParse(name, out ActionButton __result, false, false))
			{
				return ThrowValueNotFound(name);
			}
			return __result;
		} 

		/// <summary>
		/// Retrieves an enumerated constant that has the specified name.
		/// </summary>
		/// <param name="name">
		/// The name of the enumerated constant to retrieve.
		/// </param>
		/// <param name="ignoreCase">
		/// Whether to ignore casing when checking for matches. Uses <see cref="System.StringComparer.OrdinalIgnoreCase"/>
		/// </param>
		public static ActionButton Parse([NotNullWhen(true)] string name, bool ignoreCase)
		{
			 
			if (!TryParse(name, out ActionButton __result, ignoreCase, false))
			{
				return ThrowValueNotFound(name);
			}
			return __result;
		} 

		/// <summary>
		/// Retrieves an enumerated constant that has the specified name.
		/// </summary>
		/// <param name="name">
		/// The name of the enumerated constant to retrieve.
		/// </param>
		/// <param name="ignoreCase">
		/// Whether to ignore casing when checking for matches. Uses <see cref="System.StringComparer.OrdinalIgnoreCase"/>
		/// </param>
		/// <param name="allowMatchingMetadataAttribute">
		/// Whether to allow matching of any member to its associated <see cref="EnumMemberAttribute"/>
		/// </param>
		public static ActionButton Parse([NotNullWhen(true)] string name, bool ignoreCase, bool allowMatchingMetadataAttribute)
		{
			 
			if (!TryParse(name, out ActionButton __result, ignoreCase, allowMatchingMetadataAttribute))
			{
				return ThrowValueNotFound(name);
			}
			return __result;
		}

		
		[DoesNotReturn]
		private static ActionButton ThrowValueNotFound(string name)
		{
			throw new ArgumentException($"Requested value '{name}' was not found.");
		}

		/// <summary>
		/// Retrieves an enumerated constant that has the specified name.
		/// </summary>
		/// <param name="name">
		/// The name of the enumerated constant to retrieve.
		/// </param>
		/// <param name="value">
		/// When this method returns, contains an object of type <see cref="ActionButton"/> whose value is represented by the specified name.
		/// If the name parameter matches the name of a constant defined in ActionButton, the value parameter is set to the
		/// underlying value of the corresponding constant.
		/// If the name parameter is <see langword="null" />, or is not the name of a defined constant, the method sets the parameter to the default value.
		/// This parameter is passed uninitialized.
		/// </param>
		/// <returns>
		/// <see langword="true" /> if the name parameter is the name of a defined constant on the enumeration;
		/// otherwise, <see langword="false" />.
		/// </returns>
		public static bool TryParse([NotNullWhen(true)] string name, out ActionButton value)
			=> TryParse(name, out value, false, false);
		
		/// <summary>
		/// Retrieves an enumerated constant that has the specified name.
		/// </summary>
		/// <param name="name">
		/// The name of the enumerated constant to retrieve.
		/// </param>
		/// <param name="ignoreCase">
		/// Whether to ignore casing when checking for matches. Uses <see cref="System.StringComparer.OrdinalIgnoreCase"/>.
		/// </param>
		/// <param name="value">
		/// When this method returns, contains an object of type <see cref="ActionButton"/> whose value is represented by the specified name.
		/// If the name parameter matches the name of a constant defined in ActionButton, the value parameter is set to the
		/// underlying value of the corresponding constant.
		/// If the name parameter is <see langword="null" />, or is not the name of a defined constant, the method sets the parameter to the default value.
		/// This parameter is passed uninitialized.
		/// </param>
		/// <returns>
		/// <see langword="true" /> if the name parameter is the name of a defined constant on the enumeration;
		/// otherwise, <see langword="false" />.
		/// </returns>
		public static bool TryParse([NotNullWhen(true)] string name, out ActionButton value, bool ignoreCase)
			=> TryParse(name, out value, ignoreCase, false);
		
		/// <summary>
		/// Retrieves an enumerated constant that has the specified name.
		/// </summary>
		/// <param name="name">
		/// The name of the enumerated constant to retrieve.
		/// </param>
		/// <param name="ignoreCase">
		/// Whether to ignore casing when checking for matches. Uses <see cref="System.StringComparer.OrdinalIgnoreCase"/>.
		/// </param>
		/// <param name="value">
		/// When this method returns, contains an object of type <see cref="ActionButton"/> whose value is represented by the specified name.
		/// If the name parameter matches the name of a constant defined in ActionButton, the value parameter is set to the
		/// underlying value of the corresponding constant.
		/// If the name parameter is <see langword="null" />, or is not the name of a defined constant, the method sets the parameter to the default value.
		/// This parameter is passed uninitialized.
		/// </param>
		/// <param name="allowMatchingMetadataAttribute">
		/// Whether to allow matching of any member to its associated <see cref="EnumMemberAttribute"/>
		/// </param>
		/// <returns>
		/// <see langword="true" /> if the name parameter is the name of a defined constant on the enumeration;
		/// otherwise, <see langword="false" />.
		/// </returns>
		public static bool TryParse(
			[NotNullWhen(true)] 			string name,
			out ActionButton value,
			bool ignoreCase,
			bool allowMatchingMetadataAttribute)
		{
			if (!ignoreCase)
			{
				return TryParseWithCase(name, out value, allowMatchingMetadataAttribute);
			}
			return TryParseIgnoreCase(name, out value, allowMatchingMetadataAttribute);

		}
		
		private static bool TryParseIgnoreCase(
			[NotNullWhen(true)] 			string name,
			out ActionButton value,
			bool allowMatchingMetadataAttribute)
		{
			switch (name)
			{
				case var _ when string.Equals(name, nameof(ActionButton.None), StringComparison.OrdinalIgnoreCase):
					value = ActionButton.None;
					return true;
				case var _ when string.Equals(name, nameof(ActionButton.StartFlight), StringComparison.OrdinalIgnoreCase):
					value = ActionButton.StartFlight;
					return true;
				case var _ when string.Equals(name, nameof(ActionButton.CancelFlight), StringComparison.OrdinalIgnoreCase):
					value = ActionButton.CancelFlight;
					return true;
				case var _ when string.Equals(name, nameof(ActionButton.EndFlight), StringComparison.OrdinalIgnoreCase):
					value = ActionButton.EndFlight;
					return true;
				case var _ when string.Equals(name, nameof(ActionButton.File), StringComparison.OrdinalIgnoreCase):
					value = ActionButton.File;
					return true;
				case var _ when int.TryParse(name, out  int val):
					value = (ActionButton)val;
					return true;
				default:
					value = default;
					return false;
			}
		}
		
		private static bool TryParseWithCase(
			[NotNullWhen(true)] 			string name,
			out ActionButton value,
			bool allowMatchingMetadataAttribute)
		{
			switch (name)
			{
				case nameof(ActionButton.None):
					value = ActionButton.None;
					return true;
				case nameof(ActionButton.StartFlight):
					value = ActionButton.StartFlight;
					return true;
				case nameof(ActionButton.CancelFlight):
					value = ActionButton.CancelFlight;
					return true;
				case nameof(ActionButton.EndFlight):
					value = ActionButton.EndFlight;
					return true;
				case nameof(ActionButton.File):
					value = ActionButton.File;
					return true;
				case var _ when int.TryParse(name, out  int val):
					value = (ActionButton)val;
					return true;
				default:
					value = default;
					return false;
			}
		}
		/// <summary>
		/// Retrieves an enumerated constant that has the specified name.
		/// </summary>
		/// <param name="name">
		/// The name of the enumerated constant to retrieve.
		/// </param>
		public static ActionButton Parse([NotNullWhen(true)] in ReadOnlySpan<char> name)
		{
			
			if (!TryParse(name, out ActionButton __result, false, false))
			{
				return ThrowValueNotFound(name.ToString());
			}
			return __result;
		}

		/// <summary>
		/// Retrieves an enumerated constant that has the specified name.
		/// </summary>
		/// <param name="name">
		/// The name of the enumerated constant to retrieve.
		/// </param>
		/// <param name="ignoreCase">
		/// Whether to ignore casing when checking for matches. Uses <see cref="System.StringComparer.OrdinalIgnoreCase"/>
		/// </param>
		public static ActionButton Parse([NotNullWhen(true)] in ReadOnlySpan<char> name, bool ignoreCase)
		{
			
			if (!TryParse(name, out ActionButton __result, ignoreCase, false))
			{
				return ThrowValueNotFound(name.ToString());
			}
			return __result;
		}

		/// <summary>
		/// Retrieves an enumerated constant that has the specified name.
		/// </summary>
		/// <param name="name">
		/// The name of the enumerated constant to retrieve.
		/// </param>
		/// <param name="ignoreCase">
		/// Whether to ignore casing when checking for matches. Uses <see cref="System.StringComparer.OrdinalIgnoreCase"/>
		/// </param>
		/// <param name="allowMatchingMetadataAttribute">
		/// Whether to allow matching of any member to its associated <see cref="EnumMemberAttribute"/>
		/// </param>
		public static ActionButton Parse([NotNullWhen(true)] in ReadOnlySpan<char> name, bool ignoreCase, bool allowMatchingMetadataAttribute)
		{
			
			if (!TryParse(name, out ActionButton __result, ignoreCase, allowMatchingMetadataAttribute))
			{
				return ThrowValueNotFound(name.ToString());
			}
			return __result;
		}

		/// <summary>
		/// Retrieves an enumerated constant that has the specified name.
		/// </summary>
		/// <param name="name">
		/// The name of the enumerated constant to retrieve.
		/// </param>
		/// <param name="value">
		/// When this method returns, contains an object of type <see cref="ActionButton"/> whose value is represented by the specified name.
		/// If the name parameter matches the name of a constant defined in ActionButton, the value parameter is set to the
		/// underlying value of the corresponding constant.
		/// If the name parameter is <see langword="null" />, or is not the name of a defined constant, the method sets the parameter to the default value.
		/// This parameter is passed uninitialized.
		/// </param>
		/// <returns>
		/// <see langword="true" /> if the name parameter is the name of a defined constant on the enumeration;
		/// otherwise, <see langword="false" />.
		/// </returns>
		public static bool TryParse([NotNullWhen(true)] in ReadOnlySpan<char> name, out ActionButton value)
			=> TryParse(in name, out value, false, false);
		
		/// <summary>
		/// Retrieves an enumerated constant that has the specified name.
		/// </summary>
		/// <param name="name">
		/// The name of the enumerated constant to retrieve.
		/// </param>
		/// <param name="ignoreCase">
		/// Whether to ignore casing when checking for matches. Uses <see cref="System.StringComparer.OrdinalIgnoreCase"/>
		/// </param>
		/// <param name="value">
		/// When this method returns, contains an object of type <see cref="ActionButton"/> whose value is represented by the specified name.
		/// If the name parameter matches the name of a constant defined in ActionButton, the value parameter is set to the
		/// underlying value of the corresponding constant.
		/// If the name parameter is <see langword="null" />, or is not the name of a defined constant, the method sets the parameter to the default value.
		/// This parameter is passed uninitialized.
		/// </param>
		/// <returns>
		/// <see langword="true" /> if the name parameter is the name of a defined constant on the enumeration;
		/// otherwise, <see langword="false" />.
		/// </returns>
		public static bool TryParse([NotNullWhen(true)] in ReadOnlySpan<char> name, out ActionButton value, bool ignoreCase)
			=> TryParse(in name, out value, ignoreCase, false);

		/// <summary>
		/// Retrieves an enumerated constant that has the specified name.
		/// </summary>
		/// <param name="name">
		/// The name of the enumerated constant to retrieve.
		/// </param>
		/// <param name="ignoreCase">
		/// Whether to ignore casing when checking for matches. Uses <see cref="System.StringComparer.OrdinalIgnoreCase"/>
		/// </param>
		/// <param name="allowMatchingMetadataAttribute">
		/// Whether to allow matching of any member to its associated <see cref="EnumMemberAttribute"/>
		/// </param>
		/// <param name="result">
		/// When this method returns, contains an object of type <see cref="ActionButton"/> whose value is represented by the specified name.
		/// If the name parameter matches the name of a constant defined in ActionButton, the value parameter is set to the
		/// underlying value of the corresponding constant.
		/// If the name parameter is <see langword="null" />, or is not the name of a defined constant, the method sets the parameter to the default value.
		/// This parameter is passed uninitialized.
		/// </param>
		/// <returns>
		/// <see langword="true" /> if the name parameter is the name of a defined constant on the enumeration;
		/// otherwise, <see langword="false" />.
		/// </returns>
		public static bool TryParse(
			[NotNullWhen(true)]			in ReadOnlySpan<char> name,
			out ActionButton result,
			bool ignoreCase,
			bool allowMatchingMetadataAttribute)
		{
			if (!ignoreCase)
			{
				return TryParseWithCase(in name, out result, allowMatchingMetadataAttribute);
			}
			return TryParseIgnoreCase(in name, out result, allowMatchingMetadataAttribute);

		}

		private static bool TryParseIgnoreCase(
			[NotNullWhen(true)]			in ReadOnlySpan<char> name,
			out ActionButton result,
			bool allowMatchingMetadataAttribute)
		{
			switch (name)
			{
				case var _ when name.Equals(nameof(ActionButton.None), StringComparison.OrdinalIgnoreCase):
					result = ActionButton.None;
					return true;
				case var _ when name.Equals(nameof(ActionButton.StartFlight), StringComparison.OrdinalIgnoreCase):
					result = ActionButton.StartFlight;
					return true;
				case var _ when name.Equals(nameof(ActionButton.CancelFlight), StringComparison.OrdinalIgnoreCase):
					result = ActionButton.CancelFlight;
					return true;
				case var _ when name.Equals(nameof(ActionButton.EndFlight), StringComparison.OrdinalIgnoreCase):
					result = ActionButton.EndFlight;
					return true;
				case var _ when name.Equals(nameof(ActionButton.File), StringComparison.OrdinalIgnoreCase):
					result = ActionButton.File;
					return true;
				case var _ when int.TryParse(name, out  int val):
					result = (ActionButton)val;
					return true;
				default:
					result = default;
					return false;
			}
		}
		
		private static bool TryParseWithCase(
			[NotNullWhen(true)]			in ReadOnlySpan<char> name,
			out ActionButton result,
			bool allowMatchingMetadataAttribute)
		{
			switch (name)
			{
				case var _ when name.Equals(nameof(ActionButton.None), StringComparison.Ordinal):
					result = ActionButton.None;
					return true;
				case var _ when name.Equals(nameof(ActionButton.StartFlight), StringComparison.Ordinal):
					result = ActionButton.StartFlight;
					return true;
				case var _ when name.Equals(nameof(ActionButton.CancelFlight), StringComparison.Ordinal):
					result = ActionButton.CancelFlight;
					return true;
				case var _ when name.Equals(nameof(ActionButton.EndFlight), StringComparison.Ordinal):
					result = ActionButton.EndFlight;
					return true;
				case var _ when name.Equals(nameof(ActionButton.File), StringComparison.Ordinal):
					result = ActionButton.File;
					return true;
				case var _ when int.TryParse(name, out  int val):
					result = (ActionButton)val;
					return true;
				default:
					result = default;
					return false;
			}
		}
		
		/// <summary>
		/// Retrieves an array of the values of the constants in a specified enumeration.
		/// </summary>
		public static ActionButton[] GetValues()
			=> new ActionButton[]
			{
				ActionButton.None,
				ActionButton.StartFlight,
				ActionButton.CancelFlight,
				ActionButton.EndFlight,
				ActionButton.File,
			};

		/// <summary>
		/// Retrieves an array of the names of the constants in a specified enumeration.
		/// </summary>
		public static string[] GetNames()
			=> new string[]
			{
				nameof(ActionButton.None),
				nameof(ActionButton.StartFlight),
				nameof(ActionButton.CancelFlight),
				nameof(ActionButton.EndFlight),
				nameof(ActionButton.File),
			};
}
