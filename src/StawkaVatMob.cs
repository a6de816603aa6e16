/*
 * Lists the VAT rates and special rate cases with fixed numeric values and the display text read
 * by StawkaVatString.
 */
using System.ComponentModel;

namespace DalreFen.DaneFaktury
{
    /// <summary>
    /// Stawki procentowy vat
    /// </summary>
    public enum StawkaVatMob
    {
        /// <summary>
        /// Numeric values do not follow the rates: Vat3 is 5 but Vat23 is 50000, so sorting by
        /// value is not sorting by percentage.
        /// </summary>
        [Description("WWK")]
        WWK = 5000,
        [Description("ZW")]
        ZW = 0,
        [Description("0%")]
        Vat0 = 1,
        [Description("NPUE")]
        NPUE = 3,
        [Description("NPUU")]
        NPUU = 50001,
        [Description("NP")]
        NP = 2,
        [Description("3%")]
        Vat3 = 5,
        [Description("4%")]
        Vat4 = 6,
        [Description("5%")]
        Vat5 = 10,
        [Description("6%")]
        Vat6 = 12,
        [Description("7%")]
        Vat7 = 14,
        [Description("8%")]
        Vat8 = 16,
        [Description("23%")]
        Vat23 = 50000,
        [Description("ZF_RO")]
        ZF_RO = 50002,
        [Description("ZF_NRO")]
        ZF_NRO = 53,
        [Description("NPUU_otr-OT")]
        NPUU_otr_OT = 50004,
        [Description("30%")]
        Vat30 = 50006,
        [Description("ZF_28-OT")]
        ZF_28_OT = 50008,
        [Description("ZF_20-OT")]
        ZF_20_OT = 50010,
        [Description("NPPL")]
        NPPL = 50021,
        /// <summary>
        /// With no explicit value it takes the previous member's value plus one: NPPL 50021 + 1 =
        /// 50022.
        /// </summary>
        [Description("oo")]
        Vat00,
        [Description("---")]
        Brak = 1000
    }
}
