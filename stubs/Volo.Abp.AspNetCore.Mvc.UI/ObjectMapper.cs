// ABP Framework stand-in: the object mapper, on Mapster.
using Mapster;

namespace Volo.Abp.ObjectMapping;

public interface IObjectMapper
{
    TDestination Map<TSource, TDestination>(TSource source);
}

public class ObjectMapper : IObjectMapper
{
    public TDestination Map<TSource, TDestination>(TSource source) => source.Adapt<TDestination>();
}
