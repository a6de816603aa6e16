namespace DalreFen.DaneFaktury
{
    using System.ComponentModel;

    /// <summary>
    /// Percentage members use the rate itself as their value; ZW, NP and Brak take values outside
    /// 0-100.
    /// </summary>
    public enum StawkaVatMob
    {
        [Description("23 %")] Vat23 = 23,
        [Description("8 %")] Vat8 = 8,
        [Description("7 %")] Vat7 = 7,
        [Description("5 %")] Vat5 = 5,
        [Description("0 %")] Vat0 = 0,
        /// <summary>
        /// 100 keeps ZW distinct from any numeric percentage rate.
        /// </summary>
        [Description("ZW")] ZW = 100,
        [Description("NP")] NP = 200,
        [Description("---")] Brak = 1000
    }
}
