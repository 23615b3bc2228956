// Stand-in for ABP, which no registry here serves.
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Modularity;

namespace Volo.Abp.AutoMapper;

/// <summary>
/// This stub module registers nothing, unlike ABP's, which sets up AutoMapper services.
/// </summary>
public class AbpAutoMapperModule : AbpModule;

public class AbpAutoMapperConfigurationContext(IMapperConfigurationExpression mapperConfiguration, IServiceProvider serviceProvider)
{
    public IMapperConfigurationExpression MapperConfiguration { get; } = mapperConfiguration;
    public IServiceProvider ServiceProvider { get; } = serviceProvider;
}

public class AbpAutoMapperOptions
{
    public List<Action<AbpAutoMapperConfigurationContext>> Configurators { get; } = [];
}

public static class AbpAutoMapperServiceCollectionExtensions
{
    /// <summary>
    /// TContext is ignored here; ABP instead registers an IObjectMapper&lt;TContext&gt; for that
    /// context.
    /// </summary>
    public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) =>
        services.AddSingleton<IMapper>(provider => new Mapper(new MapperConfiguration(expression =>
        {
            foreach (var configurator in provider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value.Configurators)
                configurator(new(expression, provider));
        })));
}
