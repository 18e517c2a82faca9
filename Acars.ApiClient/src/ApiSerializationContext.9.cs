using Acars.Configuration;
using Acars.ApiClient.Dto;
using Acars.ApiClient.Dto.Garmevex;
using Acars.Models.Client;
using Acars.Models.Remote;
using Refit;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BRILEVIO.Utilities.Json.Converters;
using Acars.Models;

namespace Acars.ApiClient;

/// <summary>
/// 元数据生成式JSON序列化配置，主要用于优化序列化性能，减少反射调用
/// 注意泛型<code>DataContainer<List<string>></code>
/// 由于其中的string不是程序集中定义的类型，所以需要使用<code>[JsonSerializable(typeof(DataContainer<List<string>>))]</code>手动指定
/// </summary>
[JsonSourceGenerationOptions(
    WriteIndented = false, // 标记事项对象中{}内写回直接换行；关闭比打开快性能提升3-7%
    GenerationMode = JsonSourceGenerationMode.Metadata,
    PropertyNameCaseInsensitive = true, // api使用smake，如果使用JsonNamingPolicy.SnakeCaseLower 默认也会应用在解析中
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower, // 正反序列化时更改key的大小写; catch会失效，需要单独反序列化；不兼容MemoryPack
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull, // 序列化时忽略null，减少序列化时间
    ReferenceHandler = JsonKnownReferenceHandler.IgnoreCycles, // 解决对象之间的循环引用, 比较耗时, 能不用就不用
    NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals | JsonNumberHandling.AllowReadingFromString | JsonNumberHandling.AllowReadingFromString, // 是否读写数字时允许以字符串表示；开启可简化和性能有一定提升
    ReadCommentHandling = JsonCommentHandling.Skip, // 忽略json对象内的注释
    Converters = [
        typeof(ObjectToInferredTypesConverter), // 防止Json.net解析变量时遇到Object类型而抛出异常
        typeof(InfinityToZeroConverter), // 处理可能转换为Infinity的数字
        typeof(NullToDefaultDoubleConverter), // 混合转destanation类型时；空字符串转为0
        typeof(NullToDefaultIntConverter), // 混合转destanation类型时；空字符串转为0
        typeof(NullToDefaultStringConverter),
        typeof(UnitsNetJsonConverterFactory) // 解析UnitsNet数值
    ],
	AllowTrailingCommas = true // 最后一个属性/元素后尾随逗号，防止解析中断 
		)]
[JsonSerializable(typeof(AcarsDto))]
[JsonSerializable(typeof(AcarsLogDto))]
[JsonSerializable(typeof(AcarsPositionsDto))]
[JsonSerializable(typeof(AirlineConfig))]
[JsonSerializable(typeof(ErrorDto))]
[JsonSerializable(typeof(FareDto))]
[JsonSerializable(typeof(FlightListDto))]
[JsonSerializable(typeof(FlightPlanDto))]
[JsonSerializable(typeof(FlightQueryDto))]
[JsonSerializable(typeof(Links))]
[JsonSerializable(typeof(MessageDto))]
[JsonSerializable(typeof(MetaDto))]
[JsonSerializable(typeof(PirepDto))]
[JsonSerializable(typeof(PirepFieldResponseDto))]
[JsonSerializable(typeof(PirepFieldsDto))]
[JsonSerializable(typeof(PirepUpdate))]
[JsonSerializable(typeof(UserBidsDto))]
[JsonSerializable(typeof(DataContainer<List<News>>))]
[JsonSerializable(typeof(DataContainer<User>))]
[JsonSerializable(typeof(DataContainer<UserBidDto>))]
[JsonSerializable(typeof(DataContainer<GarmevexAirportDto>))]
[JsonSerializable(typeof(DataContainer<List<Airline>>))]
[JsonSerializable(typeof(DataContainer<Flight>))]
[JsonSerializable(typeof(DataContainer<List<Flight>>))]
[JsonSerializable(typeof(DataContainer<List<RemotePirep>>))]
[JsonSerializable(typeof(DataContainer<RemotePirep>))]
public sealed partial class ApiSerializationContext : JsonSerializerContext { }
