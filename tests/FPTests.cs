/*
 * Drives the LansaNex FP client against an in-process FiscalServer that wraps a simulated
 * Register, and each test gets a fresh server on a free loopback port. The tests check a full sale
 * from open to close, the daily totals, and how receipt, QR and message data map into result
 * objects. They also check which SException type comes back when the register refuses a command,
 * when no device is set or it was closed, and when nothing listens at the address.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using LansaNex;
using Xunit;

namespace NormevioKenya.Tests
{
    public class FPTests : IDisposable
    {
        private readonly FiscalServer.FiscalServer server;
        private readonly FP fp;

        public FPTests()
        {
            var address = FreeAddress();
            server = new FiscalServer.FiscalServer(address, new FiscalServer.Register());
            server.Start();
            fp = new FP { ServerAddress = address };
        }

        public void Dispose() => server.Dispose();

        /// <summary>
        /// Port 0 lets the OS pick a free port; the listener is stopped at once so the server can
        /// bind that port, and only the URL is kept.
        /// </summary>
        private static string FreeAddress()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return $"http://127.0.0.1:{port}/";
        }

        [Fact]
        public void SaleGoesThroughTheServerAndIsMappedIntoResults()
        {
            // Without device TCP settings every call fails with ITF_IDLING_CONNECTION, as
            // NoRegisterConnectedIsIdlingConnection shows.
            fp.ServerSetDeviceTcpSettings("127.0.0.1", 8000, "Password");
            Assert.False(fp.ReadStatus().Opened_Fiscal_Receipt);
            fp.OpenReceipt(OptionReceiptFormat.Brief, "7");
            Assert.True(fp.ReadStatus().Opened_Fiscal_Receipt);
            fp.SellPLUfromExtDB("Tea", OptionVATClass.VAT_Class_A, 116m, "pcs", "", "", 16m, 2m, -10m);
            fp.SellPLUfromExtDB("Bread", OptionVATClass.VAT_Class_B, 54m, "pcs", "", "", 8m, null, null);

            var info = fp.ReadCurrentReceiptInfo();
            Assert.Equal(OptionIsReceiptOpened.Yes, info.OptionIsReceiptOpened);
            Assert.Equal("2", info.SalesNumber);
            // 208.80 is 2 × 116 less 10%, from Tea's last two arguments; Bread adds 54 to class B,
            // and 208.80 + 54 = 262.80 is the total the QR code ends with and the daily turnover.
            Assert.Equal(208.80m, info.SubtotalAmountVATGA);
            Assert.Equal(54m, info.SubtotalAmountVATGB);
            Assert.Equal(OptionReceiptFormat.Brief, info.OptionReceiptFormat);
            Assert.True(Math.Abs((fp.ReadDateTime() - DateTime.Now).TotalMinutes) < 1);

            var close = fp.CloseReceipt();
            Assert.StartsWith("KRAEMU0000", close.InvoiceNum);
            Assert.Contains(close.InvoiceNum, close.QRcode);
            Assert.EndsWith("262.80", close.QRcode);
            Assert.False(fp.ReadStatus().Opened_Fiscal_Receipt);
            Assert.Equal(262.80m, fp.ReadDailyAmountsByVAT().TurnoverAmountVAT);

            // CreateRes maps each Res element's Name and Value onto the result property of that
            // name, without any server call.
            var last = fp.CreateRes<InfoFromLastServerCommunicationRes>(XElement.Parse("<Answer><Res Name='Message' Value='Connection refused' /></Answer>"));
            Assert.Equal("Connection refused", last.Message);
        }

        [Fact]
        public void RegisterRefusalIsFailWithStatusBytes()
        {
            fp.ServerSetDeviceTcpSettings("127.0.0.1", 8000, "Password");
            // No receipt was opened, so the sale is refused and the register's two status bytes
            // come back in the exception.
            var ex = Assert.Throws<SException>(() => fp.SellPLUfromExtDB("Tea", OptionVATClass.VAT_Class_A, 1m, "pcs", "", "", 16m, null, null));
            Assert.Equal(SErrorType.FAIL, ex.ErrType);
            Assert.Equal(48, ex.STE1);
            Assert.Equal(50, ex.STE2);
        }

        [Fact]
        public void NoRegisterConnectedIsIdlingConnection()
        {
            Assert.Equal(SErrorType.ITF_IDLING_CONNECTION, Assert.Throws<SException>(() => fp.ReadStatus()).ErrType);
            fp.ServerSetDeviceTcpSettings("127.0.0.1", 8000, "Password");
            fp.ReadStatus();
            fp.ServerCloseDeviceConnection();
            Assert.Equal(SErrorType.ITF_IDLING_CONNECTION, Assert.Throws<SException>(() => fp.ReadStatus()).ErrType);
        }

        [Fact]
        public void NoServerIsHttpProtocolError()
        {
            // FreeAddress gives a port with no server on it, so the HTTP request itself fails.
            var nowhere = new FP { ServerAddress = FreeAddress() };
            Assert.Equal(SErrorType.HTTP_ProtocolError, Assert.Throws<SException>(() => nowhere.ReadStatus()).ErrType);
        }
    }
}
