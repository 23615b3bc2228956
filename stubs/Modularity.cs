// Stand-in for ABP, which no registry here serves.
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Json;

namespace Volo.Abp.Modularity;

public class DependsOnAttribute : Attribute
{
    /// <summary>
    /// The depended types are discarded here, so those modules never configure services, unlike
    /// ABP, which loads each.
    /// </summary>
    public DependsOnAttribute(params Type[] dependedTypes) { }
}

public class ServiceConfigurationContext(IServiceCollection services)
{
    public IServiceCollection Services { get; } = services;
}

public abstract class AbpModule
{
    private IServiceCollection services = null!;

    public virtual void ConfigureServices(ServiceConfigurationContext context) { }

    protected void Configure<TOptions>(Action<TOptions> configure) where TOptions : class =>
        services.Configure(configure);

    public static IServiceProvider Start<TModule>() where TModule : AbpModule, new()
    {
        var module = new TModule { services = new ServiceCollection() };
        module.services.AddSingleton<IJsonSerializer, JsonSerializer>();
        module.ConfigureServices(new(module.services));
        return module.services.BuildServiceProvider();
    }
}
