/*
 * Connects a front-office plugin host to a Normevio fiscal cash register. It prints fiscal
 * receipts for bills, opens credit notes for closed orders and runs the daily report when a cafe
 * session closes. The constructor creates a NormevioWorker, registers three notification handlers
 * and a plugins-menu button, and keeps every registration in a stack that Dispose releases. Before
 * a cheque, FillSales turns order items into Sale rows, the worker sends them, and the register's
 * reply is stored as JSON external data on the order. CashChequePrintingSubscribe and later credit
 * notes read that stored JSON back. GetSTE1 and GetSTE2 turn status codes carried by register
 * errors into text for the cashier.
 */
using Newtonsoft.Json;
using Brarovo.Front.Api.Attributes;
using Brarovo.Front.Api.Data.Cheques;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Extensions;
using Brarovo.Front.Api.ZalriZo.Properties;
using Brarovo.Front.Api.ZalriZo.Resources;
using Brarovo.Front.Api.UI;
using LansaNex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Brarovo.Front.Api.ZalriZo
{
    /// <summary>
    /// Plugin entry class: all wiring happens in the constructor, and every handler registered
    /// there stays active until Dispose releases it.
    /// </summary>
    [PluginLicenseModuleId(21049501)]
    public class NormevioPluginKenya : IFrontPlugin
    {
        #region Controls
        /// <summary>
        /// Worker bound to the configured register address; every handler reads this field on each
        /// call, so replacing it from the plugins menu redirects all later register work to the new
        /// instance.
        /// </summary>
        private NormevioWorker printer;
        /// <summary>
        /// Holds the worker and every notification or menu registration; Dispose walks it from top
        /// to bottom, so the item pushed last is released first.
        /// </summary>
        private readonly Stack<IDisposable> subscribtions = new Stack<IDisposable>();
        /// <summary>
        /// Label function passed to the chooser popup so each menu entry is shown by its Name.
        /// </summary>
        private readonly Func<NormevioMenu, string> menuSelect = item => item.Name;
        #endregion

        #region PluginsCore
        /// <summary>
        /// Конструктор плагина
        /// </summary>
        public NormevioPluginKenya()
        {
            PluginContext.Log.Info("Starting Normevio CashRegister (Kenya) plugin.");
            // Mapping is initialized before the worker is created and before any handler can reach
            // FillSales, which looks up VAT data through GetDefaultPercent.
            KenyaVatMap.InitializeMapping();
            printer = new NormevioWorker(Settings.Default.ZFPServerAddress);
            // The worker is pushed first, so it sits at the bottom of the stack and Dispose
            // releases it after all handlers and the menu button.
            subscribtions.Push(printer);
            subscribtions.Push(PluginContext.Notifications.BeforeDoCheque.Subscribe(BeforeDoChequeSubscribe));
            subscribtions.Push(PluginContext.Notifications.CashChequePrinting.Subscribe(CashChequePrintingSubscribe));
            subscribtions.Push(PluginContext.Notifications.CafeSessionClosing.Subscribe(CafeSessionClosingSubscribe));
            subscribtions.Push(PluginContext.Operations.AddButtonToPluginsMenu(PluginHelpers.FrontName, NormevioButtonToPluginsMenu));
            // Connecting comes last: a failed connection only shows an error message, and the
            // handlers stay registered so the cashier can reconnect later through the menu or the
            // idle-connection prompt in BeforeDoChequeSubscribe.
            InitializePrinter();
        }

        private void InitializePrinter()
        {
            // Initialize reports success as a bool, so neither branch throws; the constructor and
            // the menu handler both finish either way, and the message stays on screen for forty
            // seconds.
            if (printer.Initialize())
            {
                PluginContext.Operations.AddNotificationMessage("Connection with Normevio cash register established.", PluginHelpers.FrontName, TimeSpan.FromSeconds(40));
            }
            else
            {
                PluginContext.Operations.AddErrorMessage("Connection with Normevio cash register not established.", PluginHelpers.FrontName, TimeSpan.FromSeconds(40));
            }
        }

        /// <summary>
        /// Подписка на событие завершения смены
        /// </summary>
        private void CafeSessionClosingSubscribe((IReceiptPrinter, IViewManager) obj)
        {
            // Retries the daily report until it succeeds; each failure shows the error text and
            // asks whether to stop. Yes leaves the loop with no report printed, No runs
            // DailyReport again, so the loop ends only by success or by a Yes answer.
            while (true)
            {
                try
                {
                    // Any exception counts as a failure here, not only register errors.
                    printer.DailyReport();
                    break;
                }
                catch (Exception ex)
                {
                    // Item2 of the notification tuple is the view manager; the receipt printer in
                    // Item1 is not used by this handler.
                    if (obj.Item2.ShowYesNoPopup(PluginHelpers.FrontName, string.Format(Language.CafeSessionClosingSubscribe_ShiftNotClosedMessage, PluginHelpers.FrontName, ex.Message)))
                    {
                        break;
                    }
                    continue;
                }
            }
        }

        /// <summary>
        /// Подписка на событие печати кассового чека
        /// </summary>
        private CashCheque CashChequePrintingSubscribe(Guid orderId)
        {
            PluginHelpers.Debug(PluginContext.Log, "CashChequePrintingSubscribe :: started.");
            // Returned empty when the order has no stored register data, so the cheque prints with
            // nothing added instead of failing.
            CashCheque result = new CashCheque();
            OrderResultData orderData = null;
            IOrder order = PluginContext.Operations.TryGetOrderById(orderId);
            // Reads the JSON that BeforeDoChequeSubscribe stores after a successful fiscal receipt
            // for a bill.
            string data = order.TryGetOrderExternalDataByKey(PluginHelpers.NormevioKey);
            if (string.IsNullOrEmpty(data))
            {
                PluginContext.Log.Warn("CashChequePrintingSubscribe :: No data to reverse by " + PluginHelpers.FrontName);
                return result;
            }
            // Malformed JSON is logged and treated like missing data, so cheque printing goes on
            // without the fiscal block.
            try
            {
                orderData = JsonConvert.DeserializeObject<OrderResultData>(data);
            }
            catch
            {
                PluginContext.Log.Warn("CashChequePrintingSubscribe :: Data can't be deserialize to reverse by " + PluginHelpers.FrontName);
                return result;
            }
            // The header above the cheque carries only the PIN number from the stored reply.
            result.BeforeCheque = new XElement("center", $"PIN : {orderData.PINNumber}");
            // Footer block; date and time are printed as day/month/year and 24-hour time, taken
            // from the register's clock reading saved with the reply rather than the front's
            // clock.
            XElement parameter = new XElement("f0");
            parameter.Add(new XElement("line"));
            parameter.Add(new XElement("center", "Control Unit Info"));
            parameter.Add(new XElement("pair", new XAttribute("left", $"Date {orderData.DTPrinter.ToString("dd/MM/yyyy")}"), new XAttribute("right", $"Time {orderData.DTPrinter.ToString("HH:mm:ss")}")));
            parameter.Add(new XElement("pair", new XAttribute("left", "CU Serial No:"), new XAttribute("right", orderData.SerialNumber)));
            // Only bills get the invoice number and QR code; a closed order reuses the data stored
            // for its bill but shows just the date, time and serial number.
            if (order.Status == OrderStatus.Bill)
            {
                parameter.Add(new XElement("f1",
                    new XElement("pair",
                        new XAttribute("left", "CU Invoice Number:"),
                        new XAttribute("right", orderData.InvoiceNum))));
                // Trim removes surrounding whitespace from the code text returned by the register
                // before it is rendered.
                parameter.Add(new XElement("qrcode",
                    new XAttribute("size", "small"),
                    new XAttribute("correction", "medium"),
                    orderData.QRCode.Trim()));
                parameter.Add(new XElement("line"));
            }
            result.AfterCheque = parameter;
            PluginHelpers.Debug(PluginContext.Log, "CashChequePrintingSubscribe :: finished.");
            return result;
        }

        /// <summary>
        /// Подписка на событие пробития чека
        /// </summary>
        private void BeforeDoChequeSubscribe((IOrder, IOperationService, IViewManager) obj)
        {
            PluginHelpers.Debug(PluginContext.Log, "BeforeDoChequeSubscribe :: started.");
            PluginHelpers.Debug(PluginContext.Log, obj.Item1);
            PluginHelpers.Debug(PluginContext.Log, $"BeforeDoChequeSubscribe :: Order No.{obj.Item1.Number} ({obj.Item1.Id}) has status ({obj.Item1.Status})");
            OrderResultData orderData = null;
            // A zero-sum order only gets a popup and a log warning; the method returns without
            // touching the register and without throwing.
            if (obj.Item1.ResultSum == decimal.Zero)
            {
                string zerocheck = string.Format(Language.BeforeDoChequeSubscribe_OrderHadZero, obj.Item1.Number, PluginHelpers.FrontName);
                obj.Item3.ShowClosePopup(PluginHelpers.FrontName, zerocheck);
                PluginContext.Log.Warn(zerocheck);
                return;
            }
            else if (obj.Item1.Status == OrderStatus.Closed)
            {
                string data = obj.Item1.TryGetOrderExternalDataByKey(PluginHelpers.NormevioKey);
                if (string.IsNullOrEmpty(data))
                {
                    PluginContext.Log.Warn("BeforeDoChequeSubscribe :: No data to reverse by " + PluginHelpers.FrontName);
                    return;
                }
                try
                {
                    orderData = JsonConvert.DeserializeObject<OrderResultData>(data);
                }
                catch
                {
                    PluginContext.Log.Warn("BeforeDoChequeSubscribe :: Data can't be deserialize to reverse by " + PluginHelpers.FrontName);
                    return;
                }
            }
            // Each pass runs the whole register sequence from the status check. The loop repeats
            // only when an idle connection is re-established below, and otherwise ends by break,
            // return or an OperationCanceledException.
            while (true)
            {
                try
                {
                    // Runs before any receipt is opened on every pass, including passes that
                    // follow a reconnect.
                    printer.CheckStatusBeforeFiscal();
                    if (obj.Item1.Status == OrderStatus.Bill)
                    {
                        // The front order number becomes the receipt identifier on the register.
                        printer.OpenReceipt(obj.Item1.Number.ToString());
                        // Deleted and zero-sum lines are already dropped by FillSales, so only
                        // charged lines reach the register.
                        foreach (Sale ordersale in FillSales(obj.Item1.Items))
                        {
                            // The last argument is the discount as a percentage of the
                            // undiscounted line total: converted price 100, amount 2 and result
                            // sum 180 give Discount 180 - 200 = -20 and a percentage of -20 / 200
                            // * 100 = -10. A zero price or amount makes the decimal division throw
                            // DivideByZeroException, which the general catch below handles.
                            printer.SellPLUfromExtDB(ordersale.Name,
                                                 ordersale.VatClass,
                                                 ordersale.Price,
                                                 ordersale.MeasuringUnit,
                                                 ordersale.HSCode,
                                                 ordersale.HSName,
                                                 ordersale.VatValue,
                                                 ordersale.Amount,
                                                 ordersale.Discount / (ordersale.Price * ordersale.Amount) * 100);
                        }
                    }
                    else if (obj.Item1.Status == OrderStatus.Closed)
                    {
                        // The credit note references the invoice number stored with the bill; on
                        // this path no sale lines are sent before the receipt is read and closed.
                        printer.OpenCreditNote(obj.Item1.Number.ToString(), orderData.InvoiceNum);
                    }
                    else
                    {
                        // Orders in any other status need no register work, so the method returns
                        // before reading or closing anything.
                        PluginHelpers.Debug(PluginContext.Log, "Order actions not required.");
                        return;
                    }
                    // Receipt info is read only for the debug log.
                    var info = printer.ReadCurrentReceiptInfo();
                    PluginHelpers.Debug(PluginContext.Log, info);
                    // The register's clock is read before closing; this time is later printed on
                    // the cheque as the control unit time.
                    var dt = printer.ReadDateTime();
                    // CloseReceipt returns the QR code and invoice number that identify the fiscal
                    // document.
                    var crc = printer.CloseReceipt();
                    // Only a bill's reply is saved, as JSON under NormevioKey on the order re-read
                    // through the operation service; CashChequePrintingSubscribe and a later
                    // credit note for the same order read this data back.
                    if (obj.Item1.Status == OrderStatus.Bill)
                    {
                        // PIN and serial number come from the worker itself, QR code and invoice
                        // number from the close result, and the time from the clock read before
                        // closing.
                        orderData = new OrderResultData()
                        {
                            PINNumber = printer.PINNumber,
                            SerialNumber = printer.SerialNumber,
                            QRCode = crc.QRcode,
                            DTPrinter = dt,
                            InvoiceNum = crc.InvoiceNum
                        };
                        obj.Item2.AddOrderExternalData(PluginHelpers.NormevioKey, JsonConvert.SerializeObject(orderData), true, obj.Item2.GetOrderById(obj.Item1.Id), PluginHelpers.GetCredentials(obj.Item2));
                    }
                    // Success leaves the retry loop and reaches the final debug line.
                    break;
                }
                catch (SException fpEx)
                {
                    // Stays empty for a FAIL error whose two status codes are both zero, so the
                    // cashier then sees only the generic not-completed text.
                    string mes = string.Empty;
                    switch (fpEx.ErrType)
                    {
                        // An idle connection is the only error that can be retried: the user is
                        // asked, and if they agree and Initialize succeeds, the loop starts again
                        // from the status check.
                        case SErrorType.ITF_IDLING_CONNECTION:
                            if (obj.Item3.ShowYesNoPopup(PluginHelpers.FrontName, Language.BeforeDoChequeSubscribe_ClientSettingsNotInitialized))
                            {
                                if (printer.Initialize())
                                {
                                    continue;
                                }
                                else
                                {
                                    // An OperationCanceledException thrown inside this catch is
                                    // not caught by the general catch below, because sibling catch
                                    // clauses of one try never handle each other's exceptions; the
                                    // same holds for every throw in this block.
                                    throw new OperationCanceledException(Language.BeforeDoChequeSubscribe_OperationNotCompleted + "\n" + fpEx.Message);
                                }
                            }
                            else
                            {
                                throw new OperationCanceledException(Language.BeforeDoChequeSubscribe_OperationNotCompleted + "\n" + fpEx.Message);
                            }
                        case SErrorType.ITF_ERR_TIMEOUT:
                        case SErrorType.ITF_CHANNEL_CLOSED:
                        case SErrorType.ITF_CANT_OPEN_CHANNEL:
                        case SErrorType.ITF_SERIAL_PORT_ERROR:
                        case SErrorType.ITF_ADDRESS_ERROR:
                        // Transport errors and any error type not listed show the exception's own
                        // message.
                        default:
                            mes = fpEx.Message;
                            break;
                        case SErrorType.FAIL:
                            // With status codes present, both codes are described through GetSTE1
                            // and GetSTE2 and a hint is added for known pairs; for example STE1 48
                            // and STE2 51 read as OK and Z daily report is not zero, followed by
                            // Make Z report.
                            if (fpEx.STE1 != 0 || fpEx.STE2 != 0)
                            {
                                mes = $"STE1 = {fpEx.STE1}, STE2 = {fpEx.STE2}";
                                mes += "\n" + GetSTE1(fpEx.STE1) + "\n" + GetSTE2(fpEx.STE2);
                                if (fpEx.STE1 == 48 && fpEx.STE2 == 50)
                                {
                                    mes += "\nCommand is Illegal in current context.";
                                }
                                if (fpEx.STE1 == 48 && fpEx.STE2 == 51)
                                {
                                    mes += "\nMake Z report.";
                                }
                                // GetSTE1 reads 52 as Opened fiscal receipt, so this pair reports
                                // an illegal command while a fiscal receipt is open.
                                if (fpEx.STE1 == 52 && fpEx.STE2 == 50)
                                {
                                    mes += "\nCommand is Illegal in current context.";
                                }
                            }
                            break;
                    }
                    // A receipt that the failed command left open is cancelled, so it does not
                    // block the daily report. If that fails too, both errors are reported.
                    try
                    {
                        printer.CheckStatusBeforeFiscal();
                    }
                    catch (Exception ex)
                    {
                        mes += "\n" + ex.Message;
                    }
                    // Every SException path ends here or in the idle-connection branch, raising an
                    // OperationCanceledException that carries the localized not-completed text and
                    // the collected details.
                    throw new OperationCanceledException(Language.BeforeDoChequeSubscribe_OperationNotCompleted + "\n" + mes);
                }
                catch (Exception fpEx)
                {
                    try
                    {
                        // Any other failure, including one from FillSales or the discount
                        // division, first tries to cancel the open receipt on the register.
                        printer.CancelReceipt();
                    }
                    catch (Exception ex)
                    {
                        // If cancelling fails, only the cancellation error reaches the user and
                        // the message of the original failure is dropped.
                        throw new OperationCanceledException(Language.BeforeDoChequeSubscribe_OperationNotCompleted + "\n" + ex.Message);
                    }
                    PluginHelpers.Debug(PluginContext.Log, "BeforeDoChequeSubscribe :: failed.");
                    // After a successful cancel, the original error is the one reported.
                    throw new OperationCanceledException(Language.BeforeDoChequeSubscribe_OperationNotCompleted + "\n" + fpEx.Message);
                }
            }
            PluginHelpers.Debug(PluginContext.Log, "BeforeDoChequeSubscribe :: finished.");
        }

        /// <summary>
        /// Выбор настроек из меню расширения
        /// </summary>
        private void NormevioButtonToPluginsMenu((IViewManager, IReceiptPrinter) obj)
        {
            // The chooser lists NormevioMenu.NormevioMenus labelled through menuSelect; a null
            // result means no entry was chosen, and nothing changes.
            var chooser = obj.Item1.ShowChooserPopup("Выберите раздел:", NormevioMenu.NormevioMenus, menuSelect);
            if (chooser == null)
            {
                return;
            }

            // Only SettingsIp is handled; any other entry falls out of the switch with no effect.
            switch (chooser.Id)
            {
                case NormevioMenu.SettingsIp:
                    // Settings are reloaded so that an address changed since start-up is used for
                    // the new worker.
                    Settings.Default.Reload();
                    // Every later handler call uses this replacement worker through the shared
                    // field.
                    printer = new NormevioWorker(Settings.Default.ZFPServerAddress);
                    // The connection result is shown as a forty-second message, as at start-up.
                    InitializePrinter();
                    break;
            }
        }

        /// <summary>
        /// Управляемые ресурсы
        /// </summary>
        public void Dispose()
        {
            // Walks the stack from top to bottom without popping, so the menu button registered
            // last is released first and the worker last.
            if (subscribtions.Any())
            {
                foreach (var subscription in subscribtions)
                {
                    try
                    {
                        // Only RemotingException is swallowed; any other exception leaves the loop
                        // and skips the remaining registrations.
                        subscription.Dispose();
                    }
                    catch (System.Runtime.Remoting.RemotingException)
                    {
                        //нет нужды обрабатывать исключение, плагин закрывается, связи с фронтом уже нет.
                    }
                }
            }
            PluginContext.Log.Info("Disposable completed. Plugin closed successful.");
        }
        #endregion

        #region Tools
        /// <summary>
        /// Формирования списка продаж из позиций заказа
        /// </summary>
        /// <param name="items">Список позиций в заказе</param>
        /// <returns>Итоговый список продаж для печати</returns>
        private List<Sale> FillSales(IReadOnlyList<IOrderRootItem> items)
        {
            // Builds one Sale per charged line in this order: each product followed by its charged
            // modifiers; for compound items the primary component, its modifiers, the common
            // modifiers, then the secondary component and its modifiers; services as single units.
            // Every money value goes through NewResultSum with the VAT mapping that
            // GetDefaultPercent picks for that line's own tax percent.
            List<Sale> sales = new List<Sale>();
            // An empty item list returns null rather than an empty list.
            if (!items.Any())
            {
                return null;
            }
            foreach (IOrderRootItem item in items)
            {
                // Deleted items are skipped before any type check, whatever their kind.
                if (item.Deleted)
                {
                    continue;
                }
                if (item is IOrderProductItem orderProduct)
                {
                    // A zero-sum product is dropped together with all its modifiers, because the
                    // continue also skips the modifier loop.
                    if (orderProduct.ResultSum == decimal.Zero)
                    {
                        continue;
                    }
                    PluginHelpers.Debug(PluginContext.Log, "FillSales (IOrderProductItem) :: ==================================================");
                    PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderProductItem) :: {orderProduct.Product.Name} - {orderProduct.Amount}");
                    // The mapping comes from the product's own tax percent; its VatClass and
                    // OriginalVat go to the register, while AdditionalVat appears only in the
                    // debug log.
                    KenyaVatMap defVatMap = PluginHelpers.GetDefaultPercent(orderProduct.TaxPercent);
                    // Discount is the converted result sum minus the converted price times amount:
                    // converted price 50, amount 3 and result sum 135 give -15, and a surcharge
                    // makes it positive.
                    Sale sale = new Sale
                    {
                        Name = PluginHelpers.NormevioName(orderProduct.Product.Name),
                        Discount = PluginHelpers.NewResultSum(orderProduct.ResultSum, defVatMap) - PluginHelpers.NewResultSum(orderProduct.Price, defVatMap) * orderProduct.Amount,
                        Amount = orderProduct.Amount,
                        Price = PluginHelpers.NewResultSum(orderProduct.Price, defVatMap),
                        ResultSum = PluginHelpers.NewResultSum(orderProduct.ResultSum, defVatMap),
                        VatClass = defVatMap.VatClass,
                        VatValue = defVatMap.OriginalVat,
                        MeasuringUnit = orderProduct.Product.MeasuringUnitName,
                        HSCode = string.Empty,
                        HSName = string.Empty
                    };
                    PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderProductItem) :: Original Tax: {orderProduct.TaxPercent}, Calculated Tax ({defVatMap.OriginalVat}/{defVatMap.AdditionalVat})");
                    PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderProductItem) :: Original Price: {orderProduct.Price}, Calculated Price ({sale.Price})");
                    PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderProductItem) :: Original ResultSum: {orderProduct.ResultSum}, Calculated ResultSum ({sale.ResultSum})");
                    sales.Add(sale);

                    // Modifiers follow their product in the list; each uses its own tax percent,
                    // which may map to a different VAT class than the product's.
                    if (orderProduct.AssignedModifiers.Any())
                    {
                        foreach (IOrderModifierItem modifier in orderProduct.AssignedModifiers)
                        {
                            // Free modifiers are not sent to the register.
                            if (modifier.ResultSum == decimal.Zero)
                            {
                                continue;
                            }
                            PluginHelpers.Debug(PluginContext.Log, "FillSales (IOrderProductItem.AssignedModifiers) :: ==================================================");
                            PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderProductItem.AssignedModifiers) :: {modifier.Product.Name} - {modifier.Amount}");
                            KenyaVatMap defVatMapModifiers = PluginHelpers.GetDefaultPercent(modifier.TaxPercent);
                            Sale saleModifiers = new Sale
                            {
                                Name = PluginHelpers.NormevioName(modifier.Product.Name),
                                Discount = PluginHelpers.NewResultSum(modifier.ResultSum, defVatMapModifiers) - PluginHelpers.NewResultSum(modifier.Price, defVatMapModifiers) * modifier.Amount,
                                Amount = modifier.Amount,
                                Price = PluginHelpers.NewResultSum(modifier.Price, defVatMapModifiers),
                                ResultSum = PluginHelpers.NewResultSum(modifier.ResultSum, defVatMapModifiers),
                                VatClass = defVatMapModifiers.VatClass,
                                VatValue = defVatMapModifiers.OriginalVat,
                                MeasuringUnit = modifier.Product.MeasuringUnitName,
                                HSCode = string.Empty,
                                HSName = string.Empty
                            };
                            PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderProductItem.AssignedModifiers) :: Original Tax: {modifier.TaxPercent}, Calculated Tax ({defVatMapModifiers.OriginalVat}/{defVatMapModifiers.AdditionalVat})");
                            PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderProductItem.AssignedModifiers) :: Original Price: {modifier.Price}, Calculated Price ({saleModifiers.Price})");
                            PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderProductItem.AssignedModifiers) :: Original ResultSum: {modifier.ResultSum}, Calculated ResultSum ({saleModifiers.ResultSum})");
                            sales.Add(saleModifiers);
                        }
                    }
                }
                else if (item is IOrderCompoundItem orderCompound)
                {
                    // A compound item with both components sells each as half a unit, so the two
                    // halves add up to one; with no secondary component the primary counts as one
                    // whole unit.
                    decimal amount = orderCompound.SecondaryComponent == null ? decimal.One : 0.5m;
                    var ordersPrimaryCompound = orderCompound.PrimaryComponent;
                    // Without a primary component the item's common modifiers are never sent,
                    // because that loop sits inside this block.
                    if (ordersPrimaryCompound != null)
                    {
                        PluginHelpers.Debug(PluginContext.Log, "FillSales (IOrderCompoundItemComponent.PrimaryComponent) :: ==================================================");
                        PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderCompoundItemComponent.PrimaryComponent) :: {ordersPrimaryCompound.Product.Name} - {amount}");
                        KenyaVatMap defVatMapOPC = PluginHelpers.GetDefaultPercent(ordersPrimaryCompound.TaxPercent);
                        // Discount uses the half or whole amount chosen above rather than any
                        // component amount: converted price 200, amount 0.5 and result sum 90 give
                        // 90 - 100 = -10.
                        Sale saleOPC = new Sale
                        {
                            Name = PluginHelpers.NormevioName(ordersPrimaryCompound.Product.Name),
                            Discount = PluginHelpers.NewResultSum(ordersPrimaryCompound.ResultSum, defVatMapOPC) - PluginHelpers.NewResultSum(ordersPrimaryCompound.Price, defVatMapOPC) * amount,
                            Amount = amount,
                            Price = PluginHelpers.NewResultSum(ordersPrimaryCompound.Price, defVatMapOPC),
                            ResultSum = PluginHelpers.NewResultSum(ordersPrimaryCompound.ResultSum, defVatMapOPC),
                            VatClass = defVatMapOPC.VatClass,
                            VatValue = defVatMapOPC.OriginalVat,
                            MeasuringUnit = ordersPrimaryCompound.Product.MeasuringUnitName,
                            HSCode = string.Empty,
                            HSName = string.Empty
                        };
                        PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderCompoundItemComponent.PrimaryComponent) :: Original Tax: {ordersPrimaryCompound.TaxPercent}, Calculated Tax ({defVatMapOPC.OriginalVat}/{defVatMapOPC.AdditionalVat})");
                        PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderCompoundItemComponent.PrimaryComponent) :: Original Price: {ordersPrimaryCompound.Price}, Calculated Price ({saleOPC.Price})");
                        PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderCompoundItemComponent.PrimaryComponent) :: Original ResultSum: {ordersPrimaryCompound.ResultSum}, Calculated ResultSum ({saleOPC.ResultSum})");
                        // A zero-sum primary component is not sold and skips its own modifiers;
                        // the common modifiers and the secondary component still follow.
                        if (ordersPrimaryCompound.ResultSum != decimal.Zero)
                        {
                            sales.Add(saleOPC);
                        }

                        if (ordersPrimaryCompound.ResultSum != decimal.Zero && ordersPrimaryCompound.Modifiers.Any())
                        {
                            foreach (IOrderModifierItem modifier in ordersPrimaryCompound.Modifiers)
                            {
                                if (modifier.ResultSum == decimal.Zero)
                                {
                                    continue;
                                }
                                PluginHelpers.Debug(PluginContext.Log, "FillSales (IOrderCompoundItemComponent.PrimaryComponent.Modifiers) :: ==================================================");
                                PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderCompoundItemComponent.PrimaryComponent.Modifiers) :: {modifier.Product.Name} - {modifier.Amount}");
                                KenyaVatMap defVatMapOPCM = PluginHelpers.GetDefaultPercent(modifier.TaxPercent);
                                Sale saleOPCMs = new Sale
                                {
                                    Name = PluginHelpers.NormevioName(modifier.Product.Name),
                                    Discount = PluginHelpers.NewResultSum(modifier.ResultSum, defVatMapOPCM) - PluginHelpers.NewResultSum(modifier.Price, defVatMapOPCM) * modifier.Amount,
                                    Amount = modifier.Amount,
                                    Price = PluginHelpers.NewResultSum(modifier.Price, defVatMapOPCM),
                                    ResultSum = PluginHelpers.NewResultSum(modifier.ResultSum, defVatMapOPCM),
                                    VatClass = defVatMapOPCM.VatClass,
                                    VatValue = defVatMapOPCM.OriginalVat,
                                    MeasuringUnit = modifier.Product.MeasuringUnitName,
                                    HSCode = string.Empty,
                                    HSName = string.Empty
                                };
                                PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderCompoundItemComponent.PrimaryComponent.Modifiers) :: Original Tax: {modifier.TaxPercent}, Calculated Tax ({defVatMapOPCM.OriginalVat}/{defVatMapOPCM.AdditionalVat})");
                                PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderCompoundItemComponent.PrimaryComponent.Modifiers) :: Original Price: {modifier.Price}, Calculated Price ({saleOPCMs.Price})");
                                PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderCompoundItemComponent.PrimaryComponent.Modifiers) :: Original ResultSum: {modifier.ResultSum}, Calculated ResultSum ({saleOPCMs.ResultSum})");
                                sales.Add(saleOPCMs);
                            }
                        }

                        // Common modifiers are added once per compound item, after the primary
                        // component's own modifiers and before the secondary component.
                        if (orderCompound.CommonModifiers.Any())
                        {
                            foreach (IOrderModifierItem modifier in orderCompound.CommonModifiers)
                            {
                                if (modifier.ResultSum == decimal.Zero)
                                {
                                    continue;
                                }
                                PluginHelpers.Debug(PluginContext.Log, "FillSales (IOrderCompoundItemComponent.CommonModifiers) :: ==================================================");
                                PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderCompoundItemComponent.CommonModifiers) :: {modifier.Product.Name} - {modifier.Amount}");
                                KenyaVatMap defVatMapCM = PluginHelpers.GetDefaultPercent(modifier.TaxPercent);
                                Sale saleCMs = new Sale
                                {
                                    Name = PluginHelpers.NormevioName(modifier.Product.Name),
                                    Discount = PluginHelpers.NewResultSum(modifier.ResultSum, defVatMapCM) - PluginHelpers.NewResultSum(modifier.Price, defVatMapCM) * modifier.Amount,
                                    Amount = modifier.Amount,
                                    Price = PluginHelpers.NewResultSum(modifier.Price, defVatMapCM),
                                    ResultSum = PluginHelpers.NewResultSum(modifier.ResultSum, defVatMapCM),
                                    VatClass = defVatMapCM.VatClass,
                                    VatValue = defVatMapCM.OriginalVat,
                                    MeasuringUnit = modifier.Product.MeasuringUnitName,
                                    HSCode = string.Empty,
                                    HSName = string.Empty
                                };
                                PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderCompoundItemComponent.CommonModifiers) :: Original Tax: {modifier.TaxPercent}, Calculated Tax ({defVatMapCM.OriginalVat}/{defVatMapCM.AdditionalVat})");
                                PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderCompoundItemComponent.CommonModifiers) :: Original Price: {modifier.Price}, Calculated Price ({saleCMs.Price})");
                                PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderCompoundItemComponent.CommonModifiers) :: Original ResultSum: {modifier.ResultSum}, Calculated ResultSum ({saleCMs.ResultSum})");
                                sales.Add(saleCMs);
                            }
                        }
                    }
                    var ordersSecondaryComponent = orderCompound.SecondaryComponent;
                    if (ordersSecondaryComponent != null)
                    {
                        // A zero-sum secondary component ends this item with continue, so its
                        // modifiers are skipped as well.
                        if (ordersSecondaryComponent.ResultSum == decimal.Zero)
                        {
                            continue;
                        }
                        PluginHelpers.Debug(PluginContext.Log, "FillSales (IOrderCompoundItemComponent.SecondaryComponent) :: ==================================================");
                        PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderCompoundItemComponent.SecondaryComponent) :: {ordersSecondaryComponent.Product.Name} - {amount}");
                        KenyaVatMap defVatMapOSC = PluginHelpers.GetDefaultPercent(ordersSecondaryComponent.TaxPercent);
                        Sale saleOSC = new Sale
                        {
                            Name = PluginHelpers.NormevioName(ordersSecondaryComponent.Product.Name),
                            Discount = PluginHelpers.NewResultSum(ordersSecondaryComponent.ResultSum, defVatMapOSC) - PluginHelpers.NewResultSum(ordersSecondaryComponent.Price, defVatMapOSC) * amount,
                            Amount = amount,
                            Price = PluginHelpers.NewResultSum(ordersSecondaryComponent.Price, defVatMapOSC),
                            ResultSum = PluginHelpers.NewResultSum(ordersSecondaryComponent.ResultSum, defVatMapOSC),
                            VatClass = defVatMapOSC.VatClass,
                            VatValue = defVatMapOSC.OriginalVat,
                            MeasuringUnit = ordersSecondaryComponent.Product.MeasuringUnitName,
                            HSCode = string.Empty,
                            HSName = string.Empty
                        };
                        PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderCompoundItemComponent.SecondaryComponent) :: Original Tax: {ordersSecondaryComponent.TaxPercent}, Calculated Tax ({defVatMapOSC.OriginalVat}/{defVatMapOSC.AdditionalVat})");
                        PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderCompoundItemComponent.SecondaryComponent) :: Original Price: {ordersSecondaryComponent.Price}, Calculated Price ({saleOSC.Price})");
                        PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderCompoundItemComponent.SecondaryComponent) :: Original ResultSum: {ordersSecondaryComponent.ResultSum}, Calculated ResultSum ({saleOSC.ResultSum})");
                        sales.Add(saleOSC);

                        // Secondary modifiers follow the secondary component, in the same order
                        // used for the primary one.
                        if (ordersSecondaryComponent.Modifiers.Any())
                        {
                            foreach (IOrderModifierItem modifier in ordersSecondaryComponent.Modifiers)
                            {
                                if (modifier.ResultSum == decimal.Zero)
                                {
                                    continue;
                                }
                                PluginHelpers.Debug(PluginContext.Log, "FillSales (IOrderCompoundItemComponent.SecondaryComponent.Modifiers) :: ==================================================");
                                PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderCompoundItemComponent.SecondaryComponent.Modifiers) :: {modifier.Product.Name} - {modifier.Amount}");
                                KenyaVatMap defVatMapOSCM = PluginHelpers.GetDefaultPercent(modifier.TaxPercent);
                                Sale saleOSCMs = new Sale
                                {
                                    Name = PluginHelpers.NormevioName(modifier.Product.Name),
                                    Discount = PluginHelpers.NewResultSum(modifier.ResultSum, defVatMapOSCM) - PluginHelpers.NewResultSum(modifier.Price, defVatMapOSCM) * modifier.Amount,
                                    Amount = modifier.Amount,
                                    Price = PluginHelpers.NewResultSum(modifier.Price, defVatMapOSCM),
                                    ResultSum = PluginHelpers.NewResultSum(modifier.ResultSum, defVatMapOSCM),
                                    VatClass = defVatMapOSCM.VatClass,
                                    VatValue = defVatMapOSCM.OriginalVat,
                                    MeasuringUnit = modifier.Product.MeasuringUnitName,
                                    HSCode = string.Empty,
                                    HSName = string.Empty
                                };
                                PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderCompoundItemComponent.SecondaryComponent.Modifiers) :: Original Tax: {modifier.TaxPercent}, Calculated Tax ({defVatMapOSCM.OriginalVat}/{defVatMapOSCM.AdditionalVat})");
                                PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderCompoundItemComponent.SecondaryComponent.Modifiers) :: Original Price: {modifier.Price}, Calculated Price ({saleOSCMs.Price})");
                                PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderCompoundItemComponent.SecondaryComponent.Modifiers) :: Original ResultSum: {modifier.ResultSum}, Calculated ResultSum ({saleOSCMs.ResultSum})");
                                sales.Add(saleOSCMs);
                            }
                        }
                    }
                }
                else if (item is IOrderServiceItem orderService)
                {
                    if (orderService.ResultSum == decimal.Zero)
                    {
                        continue;
                    }
                    PluginHelpers.Debug(PluginContext.Log, $"FillSales (IOrderServiceItem) :: {orderService.Service.Name}");
                    KenyaVatMap defVatMapService = PluginHelpers.GetDefaultPercent(orderService.TaxPercent);
                    // Services are sold as one unit, so the discount is the converted result sum
                    // minus the converted price with no amount factor: converted price 300 and
                    // result sum 270 give -30.
                    Sale sale = new Sale
                    {
                        Name = PluginHelpers.NormevioName(orderService.Service.Name),
                        Discount = PluginHelpers.NewResultSum(orderService.ResultSum, defVatMapService) - PluginHelpers.NewResultSum(orderService.Price, defVatMapService),
                        Amount = decimal.One,
                        Price = PluginHelpers.NewResultSum(orderService.Price, defVatMapService),
                        ResultSum = PluginHelpers.NewResultSum(orderService.ResultSum, defVatMapService),
                        VatClass = defVatMapService.VatClass,
                        VatValue = defVatMapService.OriginalVat,
                        MeasuringUnit = orderService.Service.MeasuringUnitName,
                        HSCode = string.Empty,
                        HSName = string.Empty
                    };
                    sales.Add(sale);
                }
            }
            // When every item was skipped as deleted or free, the result is an empty list rather
            // than null.
            return sales;
        }

        /// <summary>
        /// Расшифровка кода ошибки статуса фискального регистратора
        /// </summary>
        /// <param name="code">Код ошибки</param>
        /// <returns>Описание ошибки</returns>
        private string GetSTE2(int code)
        {
            // Codes without a case, such as 57 or any value below 48 or above 58, keep Unknown.
            string result = "Unknown";
            switch (code)
            {
                case 48:
                    result = "OK";
                    break;
                case 49:
                // 49 and 50 share one text.
                case 50:
                    result = "Illegal command";
                    break;
                case 51:
                    result = "Z daily report is not zero";
                    break;
                case 52:
                    result = "Syntax error";
                    break;
                case 53:
                    result = "Input registers overflow";
                    break;
                case 54:
                    result = "Zero input registers";
                    break;
                case 55:
                    result = "Unavailable transaction for correction";
                    break;
                case 56:
                    result = "Insufficient amount on hand";
                    break;
                case 58:
                    result = "No access";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Расшифровка кода ошибки статуса фискального регистратора
        /// </summary>
        /// <param name="code">Код ошибки</param>
        /// <returns>Описание ошибки</returns>
        private string GetSTE1(int code)
        {
            // Covers every code from 48 through 63; any other value keeps Unknown.
            string result = "Unknown";
            switch (code)
            {
                // Only 48 reads as OK; the FAIL branch prints these texts even when one of the two
                // codes is OK.
                case 48:
                    result = "OK";
                    break;
                case 49:
                    result = "Out of paper, printer failure";
                    break;
                case 50:
                    result = "Registers overflow";
                    break;
                case 51:
                    result = "Clock failure or incorrect date&time";
                    break;
                case 52:
                    result = "Opened fiscal receipt";
                    break;
                case 53:
                    result = "Payment residue account";
                    break;
                case 54:
                    result = "Opened non-fiscal receipt";
                    break;
                case 55:
                    result = "Registered payment but receipt is not closed";
                    break;
                case 56:
                    result = "Fiscal memory failure";
                    break;
                case 57:
                    result = "Incorrect password";
                    break;
                case 58:
                    result = "Missing external display";
                    break;
                case 59:
                    result = "24hours block – missing Z report";
                    break;
                case 60:
                    result = "Overheated printer thermal head.";
                    break;
                case 61:
                    result = "Interrupt power supply in fiscal receipt (one time until status is read)";
                    break;
                case 62:
                    result = "Overflow EJ";
                    break;
                case 63:
                    result = "Insufficient conditions";
                    break;
            }
            return result;
        }
        #endregion
    }
}
