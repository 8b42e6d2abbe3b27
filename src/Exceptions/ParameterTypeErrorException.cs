/*
 * Business error for a wrong parameter type: code Payment:00001, with the parameter name stored as
 * "name".
 */
using Volo.Abp;

namespace QuaviNia.XTime.Payment.Exceptions
{
    public class ParameterTypeErrorException : BusinessException
    {
        public ParameterTypeErrorException(string name)
            : base(code: PaymentErrorCodes.ParameterTypeError)
        {
            this.WithData("name", name);
        }
    }
}
