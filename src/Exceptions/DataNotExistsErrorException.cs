/*
 * Business error for missing data: code Payment:00003, with the given name stored as data "name".
 */
using Volo.Abp;

namespace QuaviNia.XTime.Payment.Exceptions
{
    public class DataNotExistsErrorException : BusinessException
    {
        public DataNotExistsErrorException(string name)
            :base(code: PaymentErrorCodes.DataNotExistsError)
        {
            this.WithData("name", name);
        }
    }
}
