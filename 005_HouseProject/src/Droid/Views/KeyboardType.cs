/*
 * Names the input kind for a field: text, phone, email, password or number.
 */
namespace HouseProject.Droid.Views
{
    public enum KeyboardType
    {
        Text,
        Phone,
        Email,
        Password,
        Number
    }
}
