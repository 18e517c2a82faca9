/*
 * One-byte codes that mark which kind of value a dataref carries, with UNKNOWN set apart at 100.
 */
namespace Acars.SimClient.Messages
{
    /// <summary>
    /// Auto-generated, do not modify.
    /// </summary>
    
    [FlatSharp.Attributes.FlatBufferEnum(typeof(sbyte))]
    public enum ValueType : sbyte
    {
        NONE = 0,
        STRING = 1,
        DOUBLE = 2,
        FLOAT = 3,
        FLOAT_ARRAY = 4,
        INT = 5,
        INT_ARRAY = 6,
        BYTE_ARRAY = 7,
        UNKNOWN = 100,
    }
}
