/*
 * ABP module with an empty body that configures no services itself.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Stretch;

public class StretchApplicationModule : AbpModule;
