/*
 * Error codes are "Payment:" plus a number; the module maps that prefix to localized messages.
 */
namespace QuaviNia.XTime.Payment
{
    public static class PaymentErrorCodes
    {
        public const string ModuleName = "Payment";

        public const string ParameterTypeError = "Payment:00001";

        public const string ParameterValueError = "Payment:00002";

        public const string DataNotExistsError = "Payment:00003";

        public const string CodeAlreadyExistsError = "Payment:00004";
    }
}
