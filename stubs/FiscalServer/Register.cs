// Stand-in for the fiscal device server and the register behind it: it plays the server calls and
// the register commands that the plugin and the client library send, its state computed from them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using LansaNex;

namespace FiscalServer
{
    public class SaleLine
    {
        public string Name { get; set; }
        public OptionVATClass VatClass { get; set; }
        public decimal Sum { get; set; }
    }

    public class Receipt
    {
        public OptionReceiptFormat Format { get; set; }
        public string RelatedInvoiceNum { get; set; }
        public List<SaleLine> Lines { get; } = new List<SaleLine>();
        public string InvoiceNum { get; set; }
        public string QRcode { get; set; }

        public decimal Subtotal(OptionVATClass vatClass) => Lines.Where(l => l.VatClass == vatClass).Sum(l => l.Sum);
    }

    public class Register
    {
        private static readonly OptionVATClass[] classes = (OptionVATClass[])Enum.GetValues(typeof(OptionVATClass));
        private readonly Dictionary<OptionVATClass, decimal> daySales = new Dictionary<OptionVATClass, decimal>();
        private readonly Dictionary<OptionVATClass, decimal> dayRefunds = new Dictionary<OptionVATClass, decimal>();
        private int counter;

        public string SerialNumber { get; }
        public string PINnumber { get; }
        public string DeviceSettings { get; private set; }
        public Receipt OpenReceipt { get; private set; }
        public List<Receipt> ClosedReceipts { get; } = new List<Receipt>();

        public Register(string serialNumber = "KRAEMU0000000001", string pinNumber = "P051234567X")
        {
            SerialNumber = serialNumber;
            PINnumber = pinNumber;
            ZeroDay();
        }

        public XElement Execute(XElement command)
        {
            string Arg(string name) => (string)command.Elements("Arg").FirstOrDefault(a => (string)a.Attribute("Name") == name)?.Attribute("Value");
            decimal Number(string name, decimal missing) => Arg(name) == null ? missing : decimal.Parse(Arg(name), CultureInfo.InvariantCulture);

            var commandName = (string)command.Attribute("Name");
            switch (commandName)
            {
                case "ServerSetDeviceTcpSettings":
                    DeviceSettings = $"TCP {Arg("Address")}:{Arg("Port")}";
                    return Text("OK");
                case "ServerSetDeviceSerialPortSettings":
                    DeviceSettings = $"Serial {Arg("SerialPort")} {Arg("BaudRate")}";
                    return Text("OK");
                case "ServerCloseDeviceConnection":
                    DeviceSettings = null;
                    return Text("OK");
                case "SendDefinitions":
                    return Text("OK");
            }
            if (DeviceSettings == null)
            {
                return Error("ITF_IDLING_CONNECTION", "No device connection is set on the server.");
            }
            switch (commandName)
            {
                case "ReadStatus":
                    return Answer(("Opened_Fiscal_Receipt", OpenReceipt != null));
                case "ReadCUnumbers":
                    return Answer(("SerialNumber", SerialNumber), ("PINnumber", PINnumber));
                case "ReadDateTime":
                    return Answer(("DateTime", DateTime.Now));
                case "OpenReceipt":
                    if (OpenReceipt != null)
                        return Fail(52, 50, "A fiscal receipt is already open.");
                    OpenReceipt = new Receipt { Format = (OptionReceiptFormat)FPcore.FromText(Arg("OptionReceiptFormat"), typeof(OptionReceiptFormat)) };
                    return Answer();
                case "OpenCreditNoteWithFreeCustomerData":
                    if (OpenReceipt != null)
                        return Fail(52, 50, "A fiscal receipt is already open.");
                    if (!ClosedReceipts.Any(r => r.RelatedInvoiceNum == null && r.InvoiceNum == Arg("RelatedInvoiceNum")))
                        return Fail(48, 50, $"Invoice '{Arg("RelatedInvoiceNum")}' was not issued by this register.");
                    OpenReceipt = new Receipt { RelatedInvoiceNum = Arg("RelatedInvoiceNum") };
                    return Answer();
                case "SellPLUfromExtDB":
                    if (OpenReceipt == null)
                        return Fail(48, 50, "No fiscal receipt is open.");
                    var sum = Number("Price", 0) * Number("Quantity", 1) * (1 + Number("DiscAddP", 0) / 100);
                    OpenReceipt.Lines.Add(new SaleLine
                    {
                        Name = Arg("NamePLU"),
                        VatClass = (OptionVATClass)FPcore.FromText(Arg("OptionVATClass"), typeof(OptionVATClass)),
                        Sum = decimal.Round(sum, 2, MidpointRounding.AwayFromZero)
                    });
                    return Answer();
                case "ReadCurrentReceiptInfo":
                    var current = OpenReceipt ?? new Receipt();
                    return Answer(new[] {
                        ("OptionIsReceiptOpened", (object)(OpenReceipt != null ? OptionIsReceiptOpened.Yes : OptionIsReceiptOpened.No)),
                        ("SalesNumber", current.Lines.Count),
                        ("OptionReceiptFormat", current.Format) }
                        .Concat(classes.Select(c => ($"SubtotalAmountVATG{(char)c}", (object)current.Subtotal(c)))).ToArray());
                case "CloseReceipt":
                    if (OpenReceipt == null)
                        return Fail(48, 50, "No fiscal receipt is open.");
                    var receipt = OpenReceipt;
                    var total = classes.Sum(c => receipt.Subtotal(c));
                    receipt.InvoiceNum = $"{SerialNumber.Substring(0, Math.Min(10, SerialNumber.Length))}{++counter:D9}";
                    receipt.QRcode = $"{receipt.InvoiceNum}|{DateTime.Now.ToString("ddMMyyyyHHmmss", CultureInfo.InvariantCulture)}|{total.ToString("0.00", CultureInfo.InvariantCulture)}";
                    foreach (var c in classes)
                    {
                        var sums = receipt.RelatedInvoiceNum == null ? daySales : dayRefunds;
                        sums[c] += receipt.Subtotal(c);
                    }
                    ClosedReceipts.Add(receipt);
                    OpenReceipt = null;
                    return Answer(("InvoiceNum", receipt.InvoiceNum), ("QRcode", receipt.QRcode));
                case "CancelReceipt":
                    if (OpenReceipt == null)
                        return Fail(48, 50, "No fiscal receipt is open.");
                    OpenReceipt = null;
                    return Answer();
                case "DailyReport":
                    if (OpenReceipt != null)
                        return Fail(52, 50, "A fiscal receipt is open.");
                    ZeroDay();
                    return Answer();
                case "ReadDailyAmountsByVAT":
                    return Answer(classes.Select(c => ($"SaleAmountVATGr{(char)c}", (object)daySales[c]))
                        .Concat(classes.Select(c => ($"RefundAmountVATGr{(char)c}", (object)dayRefunds[c])))
                        .Concat(new[] { ("TurnoverAmountVAT", (object)daySales.Values.Sum()), ("TurnoverRefAmountVAT", (object)dayRefunds.Values.Sum()) }).ToArray());
                default:
                    return Error("SE_CommandFailed", $"The fiscal server stand-in does not emulate the command '{commandName}'.");
            }
        }

        private void ZeroDay()
        {
            foreach (var c in classes)
            {
                daySales[c] = 0;
                dayRefunds[c] = 0;
            }
        }

        private static XElement Answer(params (string Name, object Value)[] results)
            => new XElement("Answer", results.Select(r => new XElement("Res", new XAttribute("Name", r.Name), new XAttribute("Value", FPcore.ToText(r.Value)))));

        private static XElement Text(string text) => new XElement("Answer", text);

        public static XElement Error(string errType, string message)
            => new XElement("Answer", new XAttribute("Error", errType), message);

        private static XElement Fail(int ste1, int ste2, string message)
            => new XElement("Answer", new XAttribute("Error", "FAIL"), new XAttribute("STE1", ste1), new XAttribute("STE2", ste2), message);
    }
}
