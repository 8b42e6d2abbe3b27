/*
 * Tests of the Payment module's texts and error messages in a started ABP application.
 */
#:package xunit.v3@3.2.2
#:project ../src/QuaviNia.XTime.Payment.Domain.Shared.csproj
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp;
using Volo.Abp.Localization.ExceptionHandling;
using Xunit;

namespace QuaviNia.XTime.Payment.Tests;

public class PaymentTests
{
    /// <summary>
    /// xUnit builds a new class instance for each test, so each test gets its own application.
    /// </summary>
    private readonly IAbpApplicationWithInternalServiceProvider app = AbpApplicationFactory.Create<PaymentDomainSharedModule>();

    /// <summary>
    /// Initialize has to run before ServiceProvider can be used to resolve services.
    /// </summary>
    public PaymentTests() => app.Initialize();

    [Fact]
    public void PaymentResourceGivesEmbeddedTexts()
    {
        var localizer = app.ServiceProvider.GetRequiredService<IStringLocalizer<Localization.PaymentResource>>();
        Assert.Equal("The code already exists.", localizer[PaymentErrorCodes.CodeAlreadyExistsError]);
        // An unknown key does not throw; it comes back with ResourceNotFound set.
        Assert.True(localizer["Payment:09999"].ResourceNotFound);
    }

    [Fact]
    public void ErrorCodeReachesItsMessageThroughNamespaceMapping()
    {
        var error = new Exceptions.DataNotExistsErrorException("Order");
        var mappings = app.ServiceProvider.GetRequiredService<IOptions<AbpExceptionLocalizationOptions>>().Value.ErrorCodeNamespaceMappings;
        // This is the same lookup as in the example program: the code's prefix selects the
        // resource type, and the full code is the key.
        var text = app.ServiceProvider.GetRequiredService<IStringLocalizerFactory>()
            .Create(mappings[error.Code!.Split(':')[0]])[error.Code];
        // The stored message has a {name} placeholder, and the exception puts its argument in
        // Data, so "Order" gives "Order does not exist."
        Assert.Equal("Order does not exist.", text.Value.Replace("{name}", $"{error.Data["name"]}"));
    }
}
