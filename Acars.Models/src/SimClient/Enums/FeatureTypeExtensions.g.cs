namespace Acars.Models.SimClient.Enums
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("NetEscapades.EnumGenerators", "1.0.0-beta09")]
    public static class FeatureTypeExtensions
    {
        public const int Length = 6;

        public static string ToStringFast(this Acars.Models.SimClient.Enums.FeatureType value)
            => value switch
            {
                Acars.Models.SimClient.Enums.FeatureType.Bool => "bool",
                Acars.Models.SimClient.Enums.FeatureType.Int => "int",
                Acars.Models.SimClient.Enums.FeatureType.Number => "number",
                Acars.Models.SimClient.Enums.FeatureType.IntArray => "int_array",
                Acars.Models.SimClient.Enums.FeatureType.NumberArray => "number_array",
                Acars.Models.SimClient.Enums.FeatureType.Byte => "byte",
                _ => value.ToString(),
            };

        public static bool IsDefined(Acars.Models.SimClient.Enums.FeatureType value)
            => value switch
            {
                Acars.Models.SimClient.Enums.FeatureType.Bool => true,
                Acars.Models.SimClient.Enums.FeatureType.Int => true,
                Acars.Models.SimClient.Enums.FeatureType.Number => true,
                Acars.Models.SimClient.Enums.FeatureType.IntArray => true,
                Acars.Models.SimClient.Enums.FeatureType.NumberArray => true,
                Acars.Models.SimClient.Enums.FeatureType.Byte => true,
                _ => false,
            };

        public static bool IsDefined(string name) => IsDefined(name, false);

        public static bool IsDefined(string name, bool allowMatchingMetadataAttribute)
        {
            var isDefined = false;
            if (allowMatchingMetadataAttribute)
            {
                isDefined = name switch
                {
                    "bool" => true,
                    "int" => true,
                    "number" => true,
                    "int_array" => true,
                    "number_array" => true,
                    "byte" => true,
                    _ => false,
                };
            }

            if (isDefined)
            {
                return true;
            }

            isDefined = name switch
            {
                "Bool" => true,
                "Int" => true,
                "Number" => true,
                "IntArray" => true,
                "NumberArray" => true,
                "Byte" => true,
                _ => false,
            };
            return isDefined;
        }
        
        public static bool IsDefined(in System.ReadOnlySpan<char> name) => IsDefined(in name, false);

        public static bool IsDefined(in System.ReadOnlySpan<char> name, bool allowMatchingMetadataAttribute)
        {
            var isDefined = false;
            if (allowMatchingMetadataAttribute)
            {
                isDefined = name switch
                {
                    _ when name.Equals("bool", System.StringComparison.Ordinal) => true,
                    _ when name.Equals("int", System.StringComparison.Ordinal) => true,
                    _ when name.Equals("number", System.StringComparison.Ordinal) => true,
                    _ when name.Equals("int_array", System.StringComparison.Ordinal) => true,
                    _ when name.Equals("number_array", System.StringComparison.Ordinal) => true,
                    _ when name.Equals("byte", System.StringComparison.Ordinal) => true,
                    _ => false,
                };
            }

            if (isDefined)
            {
                return true;
            }

            isDefined = name switch
            {
                _ when name.Equals("Bool", System.StringComparison.Ordinal) => true,
                _ when name.Equals("Int", System.StringComparison.Ordinal) => true,
                _ when name.Equals("Number", System.StringComparison.Ordinal) => true,
                _ when name.Equals("IntArray", System.StringComparison.Ordinal) => true,
                _ when name.Equals("NumberArray", System.StringComparison.Ordinal) => true,
                _ when name.Equals("Byte", System.StringComparison.Ordinal) => true,
                _ => false,
            };
            return isDefined;
        }

        public static Acars.Models.SimClient.Enums.FeatureType Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name)
        {
            if (!TryParse(name, out var value))
            {
                ThrowValueNotFound(name);
            }
            return value;
        }

        public static Acars.Models.SimClient.Enums.FeatureType Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, bool ignoreCase)
        {
            if (!TryParse(name, out var value, ignoreCase))
            {
                ThrowValueNotFound(name);
            }
            return value;
        }

        public static Acars.Models.SimClient.Enums.FeatureType Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, bool ignoreCase, bool allowMatchingMetadataAttribute)
        {
            if (!TryParse(name, out var value, ignoreCase, allowMatchingMetadataAttribute))
            {
                ThrowValueNotFound(name);
            }
            return value;
        }
        
        [global::System.Diagnostics.CodeAnalysis.DoesNotReturn]
        private static Acars.Models.SimClient.Enums.FeatureType ThrowValueNotFound(string name)
        {
            throw new System.ArgumentException("Requested value '" + name + "' was not found.");
        }
        
        public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Acars.Models.SimClient.Enums.FeatureType value) 
            => TryParse(name, out value, false, false);

        public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Acars.Models.SimClient.Enums.FeatureType value, bool ignoreCase) 
            => TryParse(name, out value, ignoreCase, false);
                    
        public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Acars.Models.SimClient.Enums.FeatureType value, bool ignoreCase, bool allowMatchingMetadataAttribute)
        {
            if (!ignoreCase)
            {
                return TryParseWithCase(name, out value, allowMatchingMetadataAttribute);
            }

            return TryParseIgnoreCase(name, out value, allowMatchingMetadataAttribute);
        }

        private static bool TryParseIgnoreCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Acars.Models.SimClient.Enums.FeatureType value, bool allowMatchingMetadataAttribute)
        {
            if (allowMatchingMetadataAttribute)
            {
                if (name is not null) 
                { 
                    if (name.Equals("bool", System.StringComparison.OrdinalIgnoreCase)) { value = Acars.Models.SimClient.Enums.FeatureType.Bool; return true; }
                    if (name.Equals("int", System.StringComparison.OrdinalIgnoreCase)) { value = Acars.Models.SimClient.Enums.FeatureType.Int; return true; }
                    if (name.Equals("number", System.StringComparison.OrdinalIgnoreCase)) { value = Acars.Models.SimClient.Enums.FeatureType.Number; return true; }
                    if (name.Equals("int_array", System.StringComparison.OrdinalIgnoreCase)) { value = Acars.Models.SimClient.Enums.FeatureType.IntArray; return true; }
                    if (name.Equals("number_array", System.StringComparison.OrdinalIgnoreCase)) { value = Acars.Models.SimClient.Enums.FeatureType.NumberArray; return true; }
                    if (name.Equals("byte", System.StringComparison.OrdinalIgnoreCase)) { value = Acars.Models.SimClient.Enums.FeatureType.Byte; return true; }
                }
            }

            if (name is not null) 
            { 
                if (name.Equals("Bool", System.StringComparison.OrdinalIgnoreCase)) { value = Acars.Models.SimClient.Enums.FeatureType.Bool; return true; }
                if (name.Equals("Int", System.StringComparison.OrdinalIgnoreCase)) { value = Acars.Models.SimClient.Enums.FeatureType.Int; return true; }
                if (name.Equals("Number", System.StringComparison.OrdinalIgnoreCase)) { value = Acars.Models.SimClient.Enums.FeatureType.Number; return true; }
                if (name.Equals("IntArray", System.StringComparison.OrdinalIgnoreCase)) { value = Acars.Models.SimClient.Enums.FeatureType.IntArray; return true; }
                if (name.Equals("NumberArray", System.StringComparison.OrdinalIgnoreCase)) { value = Acars.Models.SimClient.Enums.FeatureType.NumberArray; return true; }
                if (name.Equals("Byte", System.StringComparison.OrdinalIgnoreCase)) { value = Acars.Models.SimClient.Enums.FeatureType.Byte; return true; }
                if (int.TryParse(name, out var number)) { value = (Acars.Models.SimClient.Enums.FeatureType)number; return true; }
            }
            
            value = default;
            return false;
        }
        
        private static bool TryParseWithCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Acars.Models.SimClient.Enums.FeatureType value, bool allowMatchingMetadataAttribute)
        {
            if (allowMatchingMetadataAttribute)
            {
                switch (name)
                {
                    case "bool": value = Acars.Models.SimClient.Enums.FeatureType.Bool; return true;
                    case "int": value = Acars.Models.SimClient.Enums.FeatureType.Int; return true;
                    case "number": value = Acars.Models.SimClient.Enums.FeatureType.Number; return true;
                    case "int_array": value = Acars.Models.SimClient.Enums.FeatureType.IntArray; return true;
                    case "number_array": value = Acars.Models.SimClient.Enums.FeatureType.NumberArray; return true;
                    case "byte": value = Acars.Models.SimClient.Enums.FeatureType.Byte; return true;
                }
            }

            switch (name)
            {
                case "Bool": value = Acars.Models.SimClient.Enums.FeatureType.Bool; return true;
                case "Int": value = Acars.Models.SimClient.Enums.FeatureType.Int; return true;
                case "Number": value = Acars.Models.SimClient.Enums.FeatureType.Number; return true;
                case "IntArray": value = Acars.Models.SimClient.Enums.FeatureType.IntArray; return true;
                case "NumberArray": value = Acars.Models.SimClient.Enums.FeatureType.NumberArray; return true;
                case "Byte": value = Acars.Models.SimClient.Enums.FeatureType.Byte; return true;
            }

            if (int.TryParse(name, out var number)) { value = (Acars.Models.SimClient.Enums.FeatureType)number; return true; }

            value = default;
            return false;
        }

        public static Acars.Models.SimClient.Enums.FeatureType Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name)
        {
            if (!TryParse(in name, out var value))
            {
                ThrowValueNotFound(name.ToString());
            }
            return value;
        }
        
        public static Acars.Models.SimClient.Enums.FeatureType Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, bool ignoreCase)
        {
            if (!TryParse(in name, out var value, ignoreCase))
            {
                ThrowValueNotFound(name.ToString());
            }
            return value;
        }
                
        public static Acars.Models.SimClient.Enums.FeatureType Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, bool ignoreCase, bool allowMatchingMetadataAttribute)
        {
            if (!TryParse(in name, out var value, ignoreCase, allowMatchingMetadataAttribute))
            {
                ThrowValueNotFound(name.ToString());
            }
            return value;
        }
        
        public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, out Acars.Models.SimClient.Enums.FeatureType value) 
            => TryParse(in name, out value, false, false);

        public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, out Acars.Models.SimClient.Enums.FeatureType value, bool ignoreCase) 
            => TryParse(in name, out value, ignoreCase, false);
                    
        public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, out Acars.Models.SimClient.Enums.FeatureType result, bool ignoreCase, bool allowMatchingMetadataAttribute)
        {
            if (!ignoreCase)
            {
                return TryParseWithCase(in name, out result, allowMatchingMetadataAttribute);
            }

            return TryParseIgnoreCase(in name, out result, allowMatchingMetadataAttribute);
        }

        private static bool TryParseIgnoreCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, out Acars.Models.SimClient.Enums.FeatureType result, bool allowMatchingMetadataAttribute)
        {
            if (allowMatchingMetadataAttribute)
            {
                if (name.Equals("bool", System.StringComparison.OrdinalIgnoreCase)) { result = Acars.Models.SimClient.Enums.FeatureType.Bool; return true; }
                if (name.Equals("int", System.StringComparison.OrdinalIgnoreCase)) { result = Acars.Models.SimClient.Enums.FeatureType.Int; return true; }
                if (name.Equals("number", System.StringComparison.OrdinalIgnoreCase)) { result = Acars.Models.SimClient.Enums.FeatureType.Number; return true; }
                if (name.Equals("int_array", System.StringComparison.OrdinalIgnoreCase)) { result = Acars.Models.SimClient.Enums.FeatureType.IntArray; return true; }
                if (name.Equals("number_array", System.StringComparison.OrdinalIgnoreCase)) { result = Acars.Models.SimClient.Enums.FeatureType.NumberArray; return true; }
                if (name.Equals("byte", System.StringComparison.OrdinalIgnoreCase)) { result = Acars.Models.SimClient.Enums.FeatureType.Byte; return true; }
            }

            if (name.Equals("Bool", System.StringComparison.OrdinalIgnoreCase)) { result = Acars.Models.SimClient.Enums.FeatureType.Bool; return true; }
            if (name.Equals("Int", System.StringComparison.OrdinalIgnoreCase)) { result = Acars.Models.SimClient.Enums.FeatureType.Int; return true; }
            if (name.Equals("Number", System.StringComparison.OrdinalIgnoreCase)) { result = Acars.Models.SimClient.Enums.FeatureType.Number; return true; }
            if (name.Equals("IntArray", System.StringComparison.OrdinalIgnoreCase)) { result = Acars.Models.SimClient.Enums.FeatureType.IntArray; return true; }
            if (name.Equals("NumberArray", System.StringComparison.OrdinalIgnoreCase)) { result = Acars.Models.SimClient.Enums.FeatureType.NumberArray; return true; }
            if (name.Equals("Byte", System.StringComparison.OrdinalIgnoreCase)) { result = Acars.Models.SimClient.Enums.FeatureType.Byte; return true; }
            if (int.TryParse(name, out var number)) { result = (Acars.Models.SimClient.Enums.FeatureType)number; return true; }
            
            result = default;
            return false;
        }
        
        private static bool TryParseWithCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, out Acars.Models.SimClient.Enums.FeatureType result, bool allowMatchingMetadataAttribute)
        {
            if (allowMatchingMetadataAttribute)
            {
                if (name.Equals("bool", System.StringComparison.Ordinal)) { result = Acars.Models.SimClient.Enums.FeatureType.Bool; return true; }
                if (name.Equals("int", System.StringComparison.Ordinal)) { result = Acars.Models.SimClient.Enums.FeatureType.Int; return true; }
                if (name.Equals("number", System.StringComparison.Ordinal)) { result = Acars.Models.SimClient.Enums.FeatureType.Number; return true; }
                if (name.Equals("int_array", System.StringComparison.Ordinal)) { result = Acars.Models.SimClient.Enums.FeatureType.IntArray; return true; }
                if (name.Equals("number_array", System.StringComparison.Ordinal)) { result = Acars.Models.SimClient.Enums.FeatureType.NumberArray; return true; }
                if (name.Equals("byte", System.StringComparison.Ordinal)) { result = Acars.Models.SimClient.Enums.FeatureType.Byte; return true; }
            }

            if (name.Equals("Bool", System.StringComparison.Ordinal)) { result = Acars.Models.SimClient.Enums.FeatureType.Bool; return true; }
            if (name.Equals("Int", System.StringComparison.Ordinal)) { result = Acars.Models.SimClient.Enums.FeatureType.Int; return true; }
            if (name.Equals("Number", System.StringComparison.Ordinal)) { result = Acars.Models.SimClient.Enums.FeatureType.Number; return true; }
            if (name.Equals("IntArray", System.StringComparison.Ordinal)) { result = Acars.Models.SimClient.Enums.FeatureType.IntArray; return true; }
            if (name.Equals("NumberArray", System.StringComparison.Ordinal)) { result = Acars.Models.SimClient.Enums.FeatureType.NumberArray; return true; }
            if (name.Equals("Byte", System.StringComparison.Ordinal)) { result = Acars.Models.SimClient.Enums.FeatureType.Byte; return true; }
            if (int.TryParse(name, out var number)) { result = (Acars.Models.SimClient.Enums.FeatureType)number; return true; }
            
            result = default;
            return false;
        }
        
        public static Acars.Models.SimClient.Enums.FeatureType[] GetValues()
            => new Acars.Models.SimClient.Enums.FeatureType[] 
            {
                Acars.Models.SimClient.Enums.FeatureType.Bool,
                Acars.Models.SimClient.Enums.FeatureType.Int,
                Acars.Models.SimClient.Enums.FeatureType.Number,
                Acars.Models.SimClient.Enums.FeatureType.IntArray,
                Acars.Models.SimClient.Enums.FeatureType.NumberArray,
                Acars.Models.SimClient.Enums.FeatureType.Byte,
            };

        public static string[] GetNames()
            => new string[] 
            {
                nameof(Acars.Models.SimClient.Enums.FeatureType.Bool),
                nameof(Acars.Models.SimClient.Enums.FeatureType.Int),
                nameof(Acars.Models.SimClient.Enums.FeatureType.Number),
                nameof(Acars.Models.SimClient.Enums.FeatureType.IntArray),
                nameof(Acars.Models.SimClient.Enums.FeatureType.NumberArray),
                nameof(Acars.Models.SimClient.Enums.FeatureType.Byte),
            };
    }
}
