/*
 * Runs NormevioPluginKenya end to end: each test creates the plugin, raises the front's events by
 * hand through helpers that call the subscribers the plugin registered, and then checks what
 * reached the simulated Register, the order's ExternalData, the cheque blocks and the text output.
 * The tests cover start and shutdown, sales with VAT rebasing, zero sums, leftover receipts,
 * refusals, lost connections, refunds, cheque decoration, shift close and the menu. The last test
 * checks the static helper rules directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brarovo.Front.Api;
using Brarovo.Front.Api.Data.Cheques;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.UI;
using Brarovo.Front.Api.ZalriZo;
using FiscalServer;
using LansaNex;
using Xunit;

namespace NormevioKenya.Tests
{
    /// <summary>
    /// The plugin as the front joins it: PluginContext holds the API stand-in's services and the
    /// fiscal server stand-in listens at the plugin's server address.
    /// </summary>
    public class PluginTests : IDisposable
    {
        /// <summary>
        /// A fixed address rather than a free port, because the plugin connects to this server
        /// address itself; xUnit runs one class's tests one after another and builds a new
        /// instance, server included, for each.
        /// </summary>
        private const string Address = "http://localhost:4444/";
        /// <summary>
        /// Shared by the OperationService and every TextViewManager built here; tests search it for
        /// the plugin's messages and prompts.
        /// </summary>
        private readonly StringWriter output = new StringWriter();
        private readonly FiscalServer.FiscalServer server = new FiscalServer.FiscalServer(Address, new Register());
        private readonly FP fp = new FP { ServerAddress = Address };
        /// <summary>
        /// The simulated device behind the server; tests read its open and closed receipts and its
        /// device settings.
        /// </summary>
        private Register Register => server.Register;

        public PluginTests()
        {
            // PluginContext is static, so each test resets its services before creating the
            // plugin, which subscribes to these Notifications.
            server.Start();
            PluginContext.Log = new ConsoleLog();
            PluginContext.Notifications = new Notifications();
            PluginContext.Operations = new OperationService(output);
        }

        public void Dispose() => server.Dispose();

        private static Product Product(string name) => new Product { Name = name, MeasuringUnitName = "pcs" };

        /// <summary>
        /// The sums exercise rebasing and filtering: Chai Tea 2 × 118 discounted to 226, its
        /// modifier 118, two pizza halves of 295, Delivery 54 at 8%, a deleted Cake and a zero-sum
        /// Water; only the first five should reach the register.
        /// </summary>
        private static Order SaleOrder() => new Order
        {
            Number = 7,
            Status = OrderStatus.Bill,
            Items = new List<IOrderRootItem>
            {
                new OrderProductItem
                {
                    Product = Product("Chai Tea! (hot)"), Price = 118, Amount = 2, ResultSum = 226, TaxPercent = 18,
                    AssignedModifiers = new List<IOrderModifierItem> { new OrderModifierItem { Product = Product("Extra milk"), Price = 118, Amount = 1, ResultSum = 118, TaxPercent = 18 } }
                },
                new OrderCompoundItem
                {
                    PrimaryComponent = new OrderCompoundItemComponent { Product = Product("Pizza Margherita"), Price = 590, ResultSum = 295, TaxPercent = 18 },
                    SecondaryComponent = new OrderCompoundItemComponent { Product = Product("Pizza Hawaii"), Price = 590, ResultSum = 295, TaxPercent = 18 }
                },
                new OrderServiceItem { Service = Product("Delivery"), Price = 54, ResultSum = 54, TaxPercent = 8 },
                new OrderProductItem { Product = Product("Cake"), Price = 100, Amount = 1, ResultSum = 100, TaxPercent = 18, Deleted = true },
                new OrderProductItem { Product = Product("Water"), Price = 0, Amount = 1, ResultSum = 0, TaxPercent = 18 },
            }
        };

        /// <summary>
        /// Does what the front does before printing: the order is stored in Operations.Orders so
        /// the plugin can look it up by Id, then every BeforeDoCheque subscriber runs with popups
        /// that read their answers line by line from answers. An exception from a handler reaches
        /// the test.
        /// </summary>
        private void Cheque(IOrder order, string answers = "")
        {
            PluginContext.Operations.Orders[order.Id] = (Order)order;
            var viewManager = new TextViewManager(new StringReader(answers), output);
            foreach (var handler in PluginContext.Notifications.BeforeDoCheque.Subscribers)
            {
                handler((order, PluginContext.Operations, viewManager));
            }
        }

        /// <summary>
        /// Single fails unless exactly one CashChequePrinting handler is registered; it gets only
        /// the order's Id, so the order must already be in Operations.Orders.
        /// </summary>
        private CashCheque Print(Order order) => PluginContext.Notifications.CashChequePrinting.Subscribers.Single()(order.Id);

        private void CloseShift(string answers)
        {
            foreach (var handler in PluginContext.Notifications.CafeSessionClosing.Subscribers)
            {
                handler((null, new TextViewManager(new StringReader(answers), output)));
            }
        }

        /// <summary>
        /// Exactly one plugin menu button is expected; its action gets popups that read the chosen
        /// number from answers.
        /// </summary>
        private void Menu(string answers)
            => PluginContext.Operations.PluginsMenuButtons.Single().Action((new TextViewManager(new StringReader(answers), output), null));

        [Fact]
        public void StartLoadsVatMapAndConnectsToTheRegister()
        {
            // Creating the plugin loads the VAT map, connects and adds the menu button; disposing
            // it at the end of the block releases them again.
            using (new NormevioPluginKenya())
            {
                var a = KenyaVatMap.KenyaVatMaps.Single(m => m.Key == "A");
                Assert.Equal(18m, a.TotalVat);
                Assert.Equal(OptionVATClass.VAT_Class_A, a.VatClass);
                Assert.Equal(5, KenyaVatMap.KenyaVatMaps.Count);
                // Once connected, the plugin's device settings end in port 8000.
                Assert.EndsWith(":8000", Register.DeviceSettings);
                Assert.Contains("Connection with Normevio cash register established.", output.ToString());
                Assert.Equal("NormevioCR", PluginContext.Operations.PluginsMenuButtons.Single().Caption);
            }

            // With the server gone, the constructor must not throw; the failure is only written to
            // the output.
            server.Dispose();
            new NormevioPluginKenya();
            Assert.Contains("ERROR: Connection with Normevio cash register not established.", output.ToString());
        }

        [Fact]
        public void SaleSendsRebasedLinesAndStoresTheRegisterAnswer()
        {
            using (new NormevioPluginKenya())
            {
                var order = SaleOrder();
                Cheque(order);

                var receipt = Register.ClosedReceipts.Single();
                // The expected sums fit sum / 1.18 × 1.16 for class A: 226 gives 222.17, 118 gives
                // 116 and 295 gives 290, while Delivery at 8% maps to class B and keeps 54. The
                // deleted Cake and the zero-sum Water are absent, and the punctuation is stripped
                // from "Chai Tea! (hot)".
                Assert.Equal(new[] { "Chai Tea hot 222.17 VAT_Class_A", "Extra milk 116 VAT_Class_A", "Pizza Margherita 290 VAT_Class_A", "Pizza Hawaii 290 VAT_Class_A", "Delivery 54 VAT_Class_B" },
                    receipt.Lines.Select(l => $"{l.Name} {l.Sum:0.##} {l.VatClass}"));
                Assert.Equal(972.17m, receipt.Lines.Sum(l => l.Sum));

                // The register's answer is kept as JSON in ExternalData under NormevioOrderData,
                // where refunds and cheque printing read it.
                var data = Newtonsoft.Json.Linq.JObject.Parse(order.ExternalData["NormevioOrderData"]);
                Assert.Equal("P051234567X", (string)data["PINNumber"]);
                Assert.Equal("KRAEMU0000000001", (string)data["SerialNumber"]);
                Assert.Equal(receipt.InvoiceNum, (string)data["InvoiceNum"]);
                Assert.Equal(receipt.QRcode, (string)data["QRCode"]);
                Assert.True(Math.Abs(((DateTime)data["DTPrinter"] - DateTime.Now).TotalMinutes) < 1);

                var halfFree = new OrderCompoundItem
                {
                    PrimaryComponent = new OrderCompoundItemComponent { Product = Product("Pizza Margherita"), Price = 590, ResultSum = 0, TaxPercent = 18 },
                    SecondaryComponent = new OrderCompoundItemComponent { Product = Product("Pizza Hawaii"), Price = 590, ResultSum = 295, TaxPercent = 18, Modifiers = new List<IOrderModifierItem> { new OrderModifierItem { Product = Product("Olives"), Price = 59, Amount = 1, ResultSum = 59, TaxPercent = 18 } } },
                    CommonModifiers = new List<IOrderModifierItem> { new OrderModifierItem { Product = Product("Thick crust"), Price = 118, Amount = 1, ResultSum = 118, TaxPercent = 18 } }
                };
                Cheque(new Order { Number = 9, Status = OrderStatus.Bill, Items = new List<IOrderRootItem> { halfFree } });
                // The half with ResultSum 0 is skipped; the common modifier comes first, then the
                // paid half followed by its own modifier.
                Assert.Equal(new[] { "Thick crust", "Pizza Hawaii", "Olives" }, Register.ClosedReceipts[1].Lines.Select(l => l.Name));
            }
        }

        [Fact]
        public void ZeroSumOrderOnlyShowsAPopup()
        {
            using (new NormevioPluginKenya())
            {
                // A service with no price makes the order sum zero, so the plugin shows a popup
                // and opens no receipt.
                Cheque(new Order { Number = 8, Status = OrderStatus.Bill, Items = new List<IOrderRootItem> { new OrderServiceItem { Service = Product("Water"), TaxPercent = 18 } } });
                Assert.Contains("сумма заказа не может равняться нулю", output.ToString());
                Assert.Empty(Register.ClosedReceipts);
                Assert.Null(Register.OpenReceipt);
            }
        }

        [Fact]
        public void ReceiptLeftOpenIsCancelledBeforeTheSale()
        {
            using (new NormevioPluginKenya())
            {
                // A second client opens a receipt and leaves a line on it, as if an earlier sale
                // had broken off.
                fp.OpenReceipt(OptionReceiptFormat.Brief, "6");
                fp.SellPLUfromExtDB("Left over", OptionVATClass.VAT_Class_A, 10, "pcs", "", "", 16, null, null);
                Cheque(SaleOrder());
                // Five lines means the leftover line went away with its cancelled receipt and was
                // not closed into this one.
                Assert.Equal(5, Register.ClosedReceipts.Single().Lines.Count);
            }
        }

        [Fact]
        public void RegisterRefusalReachesTheCashierDecoded()
        {
            using (new NormevioPluginKenya())
            {
                var order = SaleOrder();
                // A Closed order with sale data is handled as a refund; this invoice number was
                // never issued by the register, so it refuses.
                order.Status = OrderStatus.Closed;
                order.ExternalData["NormevioOrderData"] = "{\"InvoiceNum\":\"0000000000000000099\"}";
                var ex = Assert.Throws<OperationCanceledException>(() => Cheque(order));
                // The plugin turns the SException into an OperationCanceledException whose message
                // holds the status bytes and the texts it derives from them.
                Assert.Contains("STE1 = 48, STE2 = 50\nOK\nIllegal command\nCommand is Illegal in current context.", ex.Message);
            }
        }

        [Fact]
        public void IdlingConnectionIsReinitialisedOnYesAndAbortedOnNo()
        {
            using (new NormevioPluginKenya())
            {
                // Closing the device connection from outside makes the plugin's next call fail as
                // idling, and the plugin then asks a y/n question.
                fp.ServerCloseDeviceConnection();
                // Answering n cancels the cheque and nothing is printed; answering y below
                // reconnects and the sale goes through.
                Assert.Throws<OperationCanceledException>(() => Cheque(SaleOrder(), "n"));
                Assert.Empty(Register.ClosedReceipts);

                Cheque(SaleOrder(), "y");
                Assert.Single(Register.ClosedReceipts);
                Assert.Contains("Клиент не инициализирован! (y/n)", output.ToString());
            }
        }

        [Fact]
        public void RefundOpensACreditNoteForTheSaleInvoice()
        {
            using (new NormevioPluginKenya())
            {
                var order = SaleOrder();
                Cheque(order);
                order.Status = OrderStatus.Closed;
                // The same order, now Closed and carrying the sale's ExternalData, becomes a
                // credit note tied to the sale's invoice.
                Cheque(order);
                Assert.Equal(Register.ClosedReceipts[0].InvoiceNum, Register.ClosedReceipts[1].RelatedInvoiceNum);

                var unsold = SaleOrder();
                unsold.Status = OrderStatus.Closed;
                // A Closed order without sale data gets no credit note, so the count stays at two.
                Cheque(unsold);
                Assert.Equal(2, Register.ClosedReceipts.Count);
            }
        }

        [Fact]
        public void ChequeGetsTheRegisterDataAroundIt()
        {
            using (new NormevioPluginKenya())
            {
                var order = SaleOrder();
                Cheque(order);
                var receipt = Register.ClosedReceipts.Single();

                var cheque = Print(order);
                Assert.Equal("<center>PIN : P051234567X</center>", cheque.BeforeCheque.ToString());
                var after = cheque.AfterCheque.ToString();
                Assert.Contains($"left=\"Date {DateTime.Now:dd/MM/yyyy}\"", after);
                Assert.Contains("right=\"KRAEMU0000000001\"", after);
                Assert.Contains($"right=\"{receipt.InvoiceNum}\"", after);
                Assert.Contains($">{receipt.QRcode}</qrcode>", after);

                // For a Closed order the after-cheque block has no QR code.
                order.Status = OrderStatus.Closed;
                Assert.DoesNotContain("qrcode", Print(order).AfterCheque.ToString());

                var unsold = SaleOrder();
                // This order never went through BeforeDoCheque, so it has no register data and
                // both blocks are null.
                PluginContext.Operations.Orders[unsold.Id] = unsold;
                cheque = Print(unsold);
                Assert.Null(cheque.BeforeCheque);
                Assert.Null(cheque.AfterCheque);
            }
        }

        [Fact]
        public void ShiftCloseTakesTheDailyReportOrAsksTheCashier()
        {
            using (new NormevioPluginKenya())
            {
                Cheque(SaleOrder());
                // 972.17 is SaleOrder's rebased total; the daily report taken on shift close
                // resets it to 0.
                Assert.Equal(972.17m, fp.ReadDailyAmountsByVAT().TurnoverAmountVAT);
                CloseShift("");
                Assert.Equal(0m, fp.ReadDailyAmountsByVAT().TurnoverAmountVAT);

                fp.OpenReceipt(OptionReceiptFormat.Brief, "9");
                // With a receipt open the plugin asks before closing without a report; for the
                // answers n then y the test expects that prompt twice in all the output.
                CloseShift("n\ny");
                Assert.Equal(2, output.ToString().Split('\n').Count(l => l.Contains("Закрыть смену без отчёта? (y/n)")));
            }
        }

        [Fact]
        public void MenuReconnectsToTheRegister()
        {
            using (new NormevioPluginKenya())
            {
                fp.ServerCloseDeviceConnection();
                // An empty answer chooses no button, so nothing reconnects and the settings stay
                // null after the outside close; answering 1 chooses Reconnect.
                Menu("");
                Assert.Null(Register.DeviceSettings);
                Menu("1");
                Assert.NotNull(Register.DeviceSettings);
                Assert.Contains("1. Reconnect", output.ToString());
            }
        }

        [Fact]
        public void ShutdownReleasesSubscriptionsAndClosesTheConnection()
        {
            // Disposing right after creation must remove every subscription and the menu button
            // and close the device connection.
            new NormevioPluginKenya().Dispose();
            Assert.Empty(PluginContext.Notifications.BeforeDoCheque.Subscribers);
            Assert.Empty(PluginContext.Notifications.CashChequePrinting.Subscribers);
            Assert.Empty(PluginContext.Notifications.CafeSessionClosing.Subscribers);
            Assert.Empty(PluginContext.Operations.PluginsMenuButtons);
            Assert.Null(Register.DeviceSettings);
        }

        [Fact]
        public void RulesRebaseSumsPickVatMapsAndCleanNames()
        {
            // The helpers are static and need the map loaded, here without creating the plugin.
            KenyaVatMap.InitializeMapping();
            var a = KenyaVatMap.KenyaVatMaps.Single(m => m.Key == "A");
            var b = KenyaVatMap.KenyaVatMaps.Single(m => m.Key == "B");
            Assert.Equal(116m, PluginHelpers.NewResultSum(118m, a));
            // 226 / 1.18 × 1.16 = 222.169…, rounded to 222.17; the class B sum stays as it is.
            Assert.Equal(222.17m, PluginHelpers.NewResultSum(226m, a));
            Assert.Equal(54m, PluginHelpers.NewResultSum(54m, b));

            Assert.Same(b, PluginHelpers.GetDefaultPercent(8m));
            // Percentages with no map of their own, 5 and null, fall back to map A.
            Assert.Same(a, PluginHelpers.GetDefaultPercent(5m));
            Assert.Same(a, PluginHelpers.GetDefaultPercent(null));

            // Non-ASCII letters and punctuation are dropped while spaces and digits stay, and
            // names are cut to 30 characters.
            Assert.Equal("Caf aulait 2", PluginHelpers.NormevioName("Café au-lait #2"));
            Assert.Equal(new string('x', 30), PluginHelpers.NormevioName(new string('x', 31)));
        }
    }
}
