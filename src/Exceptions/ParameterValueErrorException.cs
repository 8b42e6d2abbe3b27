/*
 * Business error for a wrong parameter value: code Payment:00002, with the parameter name stored
 * as "name".
 */
using Volo.Abp;

namespace QuaviNia.XTime.Payment.Exceptions
{
    public class ParameterValueErrorException : BusinessException
    {
        public ParameterValueErrorException(string name)
            : base(code: PaymentErrorCodes.ParameterValueError)
        {
            this.WithData("name", name);
        }
    }
}
