/*
 * Configures the payment shared module, which ABP starts after the modules listed in DependsOn.
 * ConfigureServices registers this assembly's embedded files. It adds the English "Payment" text
 * resource, which builds on the validation texts and reads its JSON from /Localization/Payment
 * among those files. It ties "Payment" error codes to that resource.
 */
using QuaviNia.XTime.Module;
using QuaviNia.XTime.Payment.Localization;
using QuaviNia.XTime.Site;
using Volo.Abp.Domain;
using Volo.Abp.Localization;
using Volo.Abp.Localization.ExceptionHandling;
using Volo.Abp.Modularity;
using Volo.Abp.Validation;
using Volo.Abp.Validation.Localization;
using Volo.Abp.VirtualFileSystem;

namespace QuaviNia.XTime.Payment
{
    [DependsOn(
        typeof(AbpValidationModule),
        typeof(AbpDddDomainSharedModule),
        typeof(SiteDomainSharedModule),
        typeof(ModuleDomainSharedModule)
    )]
    public class PaymentDomainSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            Configure<AbpVirtualFileSystemOptions>(options =>
            {
                options.FileSets.AddEmbedded<PaymentDomainSharedModule>();
            });

            Configure<AbpLocalizationOptions>(options =>
            {
                options.Resources
                    .Add<PaymentResource>("en")
                    .AddBaseTypes(typeof(AbpValidationResource))
                    .AddVirtualJson("/Localization/Payment");
            });

            Configure<AbpExceptionLocalizationOptions>(options =>
            {
                // Codes such as "Payment:00003" carry this prefix, so their messages are looked up
                // in PaymentResource.
                options.MapCodeNamespace("Payment", typeof(PaymentResource));
            });
        }
    }
}
