/*
 * Starts the Payment module; prints each Payment error's code and message for each name given.
 */
#:project ../src/QuaviNia.XTime.Payment.Domain.Shared.csproj
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using QuaviNia.XTime.Payment;
using QuaviNia.XTime.Payment.Exceptions;
using Volo.Abp;
using Volo.Abp.Localization.ExceptionHandling;

using var app = AbpApplicationFactory.Create<PaymentDomainSharedModule>();
app.Initialize();
// Keys are the part of an error code before its first colon, and each value is the resource type
// whose texts hold the messages for codes with that prefix.
var mappings = app.ServiceProvider.GetRequiredService<IOptions<AbpExceptionLocalizationOptions>>().Value.ErrorCodeNamespaceMappings;
var localizers = app.ServiceProvider.GetRequiredService<IStringLocalizerFactory>();
// Each name gives three exceptions, so two names print six lines, grouped by name.
foreach (var error in args.SelectMany(name => new BusinessException[]
    { new ParameterTypeErrorException(name), new ParameterValueErrorException(name), new DataNotExistsErrorException(name) }))
{
    // The prefix of the code picks the resource, and the full code is then the key looked up in
    // it.
    var text = localizers.Create(mappings[error.Code!.Split(':')[0]])[error.Code].Value;
    // The message keeps a literal {name} placeholder, which is filled here by hand from the
    // exception's Data entry rather than through localizer arguments.
    Console.WriteLine($"{error.Code} {text.Replace("{name}", $"{error.Data["name"]}")}");
}
app.Shutdown();
