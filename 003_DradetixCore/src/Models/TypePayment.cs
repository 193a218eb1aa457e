/*
 * Payment kinds, with -1 meaning none. Several names share a value; for example, CreditCard equals
 * Debit at 1, so ToString may return either name.
 */
namespace Dradetix.Core.Models
{
    public enum TypePayment
    {
        None = -1,
        Cash = 0,
        Debit = 1,
        Credit = 2,
        Paypal = 3,
        Bank = 4,
        Satispay = 5,
        BankTransfer = Bank,
        CreditCard = Debit,
        CreditCardNational = Credit,
        PayPal = Paypal,
        MyBank = 6,
        ApplePay = 7,
        SystemPay = 8,
        Master = 9
    }
}
