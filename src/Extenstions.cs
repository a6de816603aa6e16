/*
 * Converts a VAT rate enum value into display text by reading the Description attribute on the
 * matching enum field, falling back to the member name.
 */
using System.ComponentModel;

namespace DalreFen.DaneFaktury
{
    public static class Extenstions
    {
        public static string StawkaVatString(this StawkaVatMob stawkaVat)
        {
            DescriptionAttribute[] attributes =
            (DescriptionAttribute[])stawkaVat.GetType().GetField(
               stawkaVat.ToString()).GetCustomAttributes(
               typeof(DescriptionAttribute), false);
            // For example, StawkaVatMob.Vat23 yields "23%" and StawkaVatMob.ZW yields "ZW".
            if (attributes != null && attributes.Length > 0)
                return attributes[0].Description;
            else
                return stawkaVat.ToString();
        }
    }
}
