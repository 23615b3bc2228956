/*
 * Registers AutoMapper as this module's object mapper and adds the upload profile with a JSON
 * serializer from the container.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AutoMapper;
using Volo.Abp.Json;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Stretch;

[DependsOn(
    typeof(AbpAutoMapperModule),
    typeof(StretchApplicationModule),
    typeof(StretchDataUploadApplicationContractsModule)
)]
public class StretchDataUploadApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddAutoMapperObjectMapper<StretchDataUploadApplicationModule>();
        // The configurator runs while the mapper configuration is built, and it resolves
        // IJsonSerializer at that point to pass into the profile.
        Configure<AbpAutoMapperOptions>(options => options.Configurators.Add(x =>
        {
            var serializer = x.ServiceProvider.GetRequiredService<IJsonSerializer>();
            x.MapperConfiguration.AddProfile(new StretchDataUploadApplicationAutoMapperProfile(serializer));
        }));
    }
}
