/*
 * Holds one receipt line (name, quantity, price, discount, total, VAT class and value, unit and HS
 * code data) as settable properties with no logic.
 */
namespace Brarovo.Front.Api.ZalriZo
{
    using LansaNex;

    public class Sale
    {
        public string Name { get; set; }
        public decimal Amount { get; set; }
        public decimal Discount { get; set; }
        public decimal Price { get; set; }
        public decimal ResultSum { get; set; }

        public OptionVATClass VatClass { get; set; }

        public decimal VatValue { get; set; }
        public string MeasuringUnit { get; set ; }
        public string HSCode { get; set; }
        public string HSName { get; set; }
    }
}
