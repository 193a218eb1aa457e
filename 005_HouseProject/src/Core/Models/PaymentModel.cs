/*
 * Wraps a TypePayment value. Both Name and ToString return the text produced by applying the
 * ToStringPayment extension to that value.
 */
using Dradetix.Core.Extensions;
using Dradetix.Core.Models;

namespace HouseProject.Core.Models
{
    public class PaymentModel
    {
        public PaymentModel(TypePayment typePayment)
        {
            TypePayment = typePayment;
        }

        public TypePayment TypePayment { get; }

        public string Name => TypePayment.ToStringPayment();

        public override string ToString()
        {
            return Name;
        }
    }
}
