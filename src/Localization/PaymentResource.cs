/*
 * Empty marker type that names the "Payment" localization resource.
 */
using Volo.Abp.Localization;

namespace QuaviNia.XTime.Payment.Localization
{
    [LocalizationResourceName("Payment")]
    public class PaymentResource
    {
    }
}
