namespace Acars.Models.Enums;

using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

/// <summary>
/// Extension methods for <see cref="NotificationAudioFiles"/>
/// </summary>
[GeneratedCode("NetEscapades.EnumGenerators", "1.0.0-beta09")]
#if EXTENSION_CLASS
file
#else
public 
#endif
static class NotificationAudioFilesExtensions
{
	public const int Length = 2;
	
		/// <summary>
		/// Returns the string representation of the <see cref="NotificationAudioFiles"/> value.
		/// </summary>
		public static string ToStringFast(this NotificationAudioFiles value) =>
			value switch
			{
				NotificationAudioFiles.Notification_Chime => "chime.wav",
				NotificationAudioFiles.Notification_HiLowChime => "hilo_chime.wav",
				_ => value.ToString(),
			};

		/// <summary>
		/// Returns a value indicating whether the specified value has a constant defined.
		/// </summary>
		
		public static bool IsDefined(NotificationAudioFiles value) =>
			value switch
			{
				NotificationAudioFiles.Notification_Chime => true,
				NotificationAudioFiles.Notification_HiLowChime => true,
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
			var _ = false;
			if (allowMatchingMetadataAttribute)
			{
				_ = name switch
			{
				"chime.wav" => true,
				"hilo_chime.wav" => true,
				_ => false,
			};			}

			if (_)
			{
				return _;
			}
			
			return name switch
			{
				nameof(NotificationAudioFiles.Notification_Chime) => true,
				nameof(NotificationAudioFiles.Notification_HiLowChime) => true,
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
			var _ = false;
			if (allowMatchingMetadataAttribute)
			{
				_ = name switch
			{
				_ when name.Equals("chime.wav", StringComparison.Ordinal) => true,
				_ when name.Equals("hilo_chime.wav", StringComparison.Ordinal) => true,
				_ => false,
			};			}

			if (_)
			{
				return _;
			}
			
			return name switch
			{
				_ when name.Equals(nameof(NotificationAudioFiles.Notification_Chime), StringComparison.Ordinal) => true,
				_ when name.Equals(nameof(NotificationAudioFiles.Notification_HiLowChime), StringComparison.Ordinal) => true,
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
		public static NotificationAudioFiles Parse([NotNullWhen(true)] string name)
		{
			 
			if (!TryParse(name, out NotificationAudioFiles __result, false, false))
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
		public static NotificationAudioFiles Parse([NotNullWhen(true)] string name, bool ignoreCase)
		{
			 
			if (!TryParse(name, out NotificationAudioFiles __result, ignoreCase, false))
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
		public static NotificationAudioFiles Parse([NotNullWhen(true)] string name, bool ignoreCase, bool allowMatchingMetadataAttribute)
		{
			 
			if (!TryParse(name, out NotificationAudioFiles __result, ignoreCase, allowMatchingMetadataAttribute))
			{
				return ThrowValueNotFound(name);
			}
			return __result;
		}

		
		[DoesNotReturn]
		private static NotificationAudioFiles ThrowValueNotFound(string name)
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
		/// When this method returns, contains an object of type <see cref="NotificationAudioFiles"/> whose value is represented by the specified name.
		/// If the name parameter matches the name of a constant defined in NotificationAudioFiles, the value parameter is set to the
		/// underlying value of the corresponding constant.
		/// If the name parameter is <see langword="null" />, or is not the name of a defined constant, the method sets the parameter to the default value.
		/// This parameter is passed uninitialized.
		/// </param>
		/// <returns>
		/// <see langword="true" /> if the name parameter is the name of a defined constant on the enumeration;
		/// otherwise, <see langword="false" />.
		/// </returns>
		public static bool TryParse([NotNullWhen(true)] string name, out NotificationAudioFiles value)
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
		/// When this method returns, contains an object of type <see cref="NotificationAudioFiles"/> whose value is represented by the specified name.
		/// If the name parameter matches the name of a constant defined in NotificationAudioFiles, the value parameter is set to the
		/// underlying value of the corresponding constant.
		/// If the name parameter is <see langword="null" />, or is not the name of a defined constant, the method sets the parameter to the default value.
		/// This parameter is passed uninitialized.
		/// </param>
		/// <returns>
		/// <see langword="true" /> if the name parameter is the name of a defined constant on the enumeration;
		/// otherwise, <see langword="false" />.
		/// </returns>
		public static bool TryParse([NotNullWhen(true)] string name, out NotificationAudioFiles value, bool ignoreCase)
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
		/// When this method returns, contains an object of type <see cref="NotificationAudioFiles"/> whose value is represented by the specified name.
		/// If the name parameter matches the name of a constant defined in NotificationAudioFiles, the value parameter is set to the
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
			out NotificationAudioFiles value,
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
			out NotificationAudioFiles value,
			bool allowMatchingMetadataAttribute)
		{
			if (allowMatchingMetadataAttribute)
			{
				switch (name)
			{
				case var _ when string.Equals(name, "chime.wav", StringComparison.OrdinalIgnoreCase):
					value = NotificationAudioFiles.Notification_Chime;
					return true;
				case var _ when string.Equals(name, "hilo_chime.wav", StringComparison.OrdinalIgnoreCase):
					value = NotificationAudioFiles.Notification_HiLowChime;
					return true;
			}			}
			
			switch (name)
			{
				case var _ when string.Equals(name, nameof(NotificationAudioFiles.Notification_Chime), StringComparison.OrdinalIgnoreCase):
					value = NotificationAudioFiles.Notification_Chime;
					return true;
				case var _ when string.Equals(name, nameof(NotificationAudioFiles.Notification_HiLowChime), StringComparison.OrdinalIgnoreCase):
					value = NotificationAudioFiles.Notification_HiLowChime;
					return true;
				case var _ when int.TryParse(name, out  int val):
					value = (NotificationAudioFiles)val;
					return true;
				default:
					value = default;
					return false;
			}
		}
		
		private static bool TryParseWithCase(
			[NotNullWhen(true)] 			string name,
			out NotificationAudioFiles value,
			bool allowMatchingMetadataAttribute)
		{
			if (allowMatchingMetadataAttribute)
			{
				switch (name)
				{
					case "chime.wav":
						value = NotificationAudioFiles.Notification_Chime;
						return true;
					case "hilo_chime.wav":
						value = NotificationAudioFiles.Notification_HiLowChime;
						return true;
				}
			}
			
			switch (name)
			{
				case nameof(NotificationAudioFiles.Notification_Chime):
					value = NotificationAudioFiles.Notification_Chime;
					return true;
				case nameof(NotificationAudioFiles.Notification_HiLowChime):
					value = NotificationAudioFiles.Notification_HiLowChime;
					return true;
				case var _ when int.TryParse(name, out  int val):
					value = (NotificationAudioFiles)val;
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
		public static NotificationAudioFiles Parse([NotNullWhen(true)] in ReadOnlySpan<char> name)
		{
			
			if (!TryParse(name, out NotificationAudioFiles __result, false, false))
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
		public static NotificationAudioFiles Parse([NotNullWhen(true)] in ReadOnlySpan<char> name, bool ignoreCase)
		{
			
			if (!TryParse(name, out NotificationAudioFiles __result, ignoreCase, false))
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
		public static NotificationAudioFiles Parse([NotNullWhen(true)] in ReadOnlySpan<char> name, bool ignoreCase, bool allowMatchingMetadataAttribute)
		{
			
			if (!TryParse(name, out NotificationAudioFiles __result, ignoreCase, allowMatchingMetadataAttribute))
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
		/// When this method returns, contains an object of type <see cref="NotificationAudioFiles"/> whose value is represented by the specified name.
		/// If the name parameter matches the name of a constant defined in NotificationAudioFiles, the value parameter is set to the
		/// underlying value of the corresponding constant.
		/// If the name parameter is <see langword="null" />, or is not the name of a defined constant, the method sets the parameter to the default value.
		/// This parameter is passed uninitialized.
		/// </param>
		/// <returns>
		/// <see langword="true" /> if the name parameter is the name of a defined constant on the enumeration;
		/// otherwise, <see langword="false" />.
		/// </returns>
		public static bool TryParse([NotNullWhen(true)] in ReadOnlySpan<char> name, out NotificationAudioFiles value)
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
		/// When this method returns, contains an object of type <see cref="NotificationAudioFiles"/> whose value is represented by the specified name.
		/// If the name parameter matches the name of a constant defined in NotificationAudioFiles, the value parameter is set to the
		/// underlying value of the corresponding constant.
		/// If the name parameter is <see langword="null" />, or is not the name of a defined constant, the method sets the parameter to the default value.
		/// This parameter is passed uninitialized.
		/// </param>
		/// <returns>
		/// <see langword="true" /> if the name parameter is the name of a defined constant on the enumeration;
		/// otherwise, <see langword="false" />.
		/// </returns>
		public static bool TryParse([NotNullWhen(true)] in ReadOnlySpan<char> name, out NotificationAudioFiles value, bool ignoreCase)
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
		/// When this method returns, contains an object of type <see cref="NotificationAudioFiles"/> whose value is represented by the specified name.
		/// If the name parameter matches the name of a constant defined in NotificationAudioFiles, the value parameter is set to the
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
			out NotificationAudioFiles result,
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
			out NotificationAudioFiles result,
			bool allowMatchingMetadataAttribute)
		{
			if (allowMatchingMetadataAttribute)
			{
				switch (name)
			{
				case var _ when name.Equals("chime.wav", StringComparison.OrdinalIgnoreCase):
					result = NotificationAudioFiles.Notification_Chime;
					return true;
				case var _ when name.Equals("hilo_chime.wav", StringComparison.OrdinalIgnoreCase):
					result = NotificationAudioFiles.Notification_HiLowChime;
					return true;
			}			}
			
			switch (name)
			{
				case var _ when name.Equals(nameof(NotificationAudioFiles.Notification_Chime), StringComparison.OrdinalIgnoreCase):
					result = NotificationAudioFiles.Notification_Chime;
					return true;
				case var _ when name.Equals(nameof(NotificationAudioFiles.Notification_HiLowChime), StringComparison.OrdinalIgnoreCase):
					result = NotificationAudioFiles.Notification_HiLowChime;
					return true;
				case var _ when int.TryParse(name, out  int val):
					result = (NotificationAudioFiles)val;
					return true;
				default:
					result = default;
					return false;
			}
		}
		
		private static bool TryParseWithCase(
			[NotNullWhen(true)]			in ReadOnlySpan<char> name,
			out NotificationAudioFiles result,
			bool allowMatchingMetadataAttribute)
		{
			if (allowMatchingMetadataAttribute)
			{
				switch (name)
				{
				case var _ when name.Equals("chime.wav", StringComparison.Ordinal):
					result = NotificationAudioFiles.Notification_Chime;
					return true;
				case var _ when name.Equals("hilo_chime.wav", StringComparison.Ordinal):
					result = NotificationAudioFiles.Notification_HiLowChime;
					return true;
			}
			}
			
			switch (name)
			{
				case var _ when name.Equals(nameof(NotificationAudioFiles.Notification_Chime), StringComparison.Ordinal):
					result = NotificationAudioFiles.Notification_Chime;
					return true;
				case var _ when name.Equals(nameof(NotificationAudioFiles.Notification_HiLowChime), StringComparison.Ordinal):
					result = NotificationAudioFiles.Notification_HiLowChime;
					return true;
				case var _ when int.TryParse(name, out  int val):
					result = (NotificationAudioFiles)val;
					return true;
				default:
					result = default;
					return false;
			}
		}
		
		/// <summary>
		/// Retrieves an array of the values of the constants in a specified enumeration.
		/// </summary>
		public static NotificationAudioFiles[] GetValues()
			=> new NotificationAudioFiles[]
			{
				NotificationAudioFiles.Notification_Chime,
				NotificationAudioFiles.Notification_HiLowChime,
			};

		/// <summary>
		/// Retrieves an array of the names of the constants in a specified enumeration.
		/// </summary>
		public static string[] GetNames()
			=> new string[]
			{
				nameof(NotificationAudioFiles.Notification_Chime),
				nameof(NotificationAudioFiles.Notification_HiLowChime),
			};
}
