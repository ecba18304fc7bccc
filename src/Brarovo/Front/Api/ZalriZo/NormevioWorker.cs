/*
 * Wraps one FP instance behind a lock so that calls on it run one at a time. The constructor sets
 * the server address. Initialize sends the TCP settings, reads status, and reads the serial and
 * PIN numbers into public fields, and OpenCreditNote later sends that PIN. Each fp call goes
 * through an ExecuteCommand overload, which logs a failure and rethrows it. HandleException turns
 * a caught exception into a list of message strings. Dispose closes the connection through the
 * same path.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Brarovo.Front.Api.ZalriZo.Properties;
using LansaNex;

namespace Brarovo.Front.Api.ZalriZo
{
    internal class NormevioWorker : IDisposable
    {
        /// <summary>
        /// After the constructor, fp is used only inside ExecuteCommand delegates, under
        /// lockExecuteCommand.
        /// </summary>
        private FP fp;

        /// <summary>
        /// SerialNumber and PINNumber stay null until ReadCUnumbers succeeds, and OpenCreditNote
        /// passes PINNumber as it is, so Initialize has to succeed first.
        /// </summary>
        public string SerialNumber;
        public string PINNumber;
        private static ILog Log => PluginContext.Log;
        /// <summary>
        /// Both ExecuteCommand overloads lock on this object, and Monitor locks are reentrant, so a
        /// delegate that calls another worker method on the same thread does not deadlock.
        /// </summary>
        private object lockExecuteCommand = new object();
        private string serveraddress;

        public NormevioWorker(string _serveraddress)
        {
            serveraddress = _serveraddress;
            serveraddress += serveraddress.EndsWith("/") ? "" : "/";

            fp = new FP
            {
                ServerAddress = serveraddress
            };

            // Set before any command is sent, from the NormevioDebug setting, which defaults to
            // False.
            fp.useDebugOutput = Settings.Default.NormevioDebug;

            Log.Info($"FPCore information:");
            Log.Info($" - VersionDef  : {fp.VersionDef}");
            Log.Info($" - VersionCore : {fp.VersionCore}");
        }

        /// <summary>
        /// Инициализация
        /// </summary>
        internal bool Initialize()
        {
            // The steps run in order and stop at the first exception, so a failed TCP setup skips
            // both reads and the number fields keep their earlier values. Any exception gives
            // false; ExecuteCommand has already logged it, and the empty catch swallows it.
            var success = false;
            try
            {
                ServerSetDeviceTcpSettings(Settings.Default.CashRegisterIpAddr, Settings.Default.CashRegisterPort, Settings.Default.CashRegisterPassword);
                ReadStatus();
                ReadCUnumbers();
                success = true;
            }
            catch { }
            return success;
        }

        /// <summary>
        /// Отменить документ
        /// </summary>
        public void CancelReceipt() => ExecuteCommand(() => fp.CancelReceipt());

        /// <summary>
        /// Проверить статус перед фискализацией
        /// </summary>
        public void CheckStatusBeforeFiscal()
        {
            // Does something beyond the status read only when that read reports an open fiscal
            // receipt. It cancels that receipt instead of raising an error.
            var statusRes = ReadStatus();

            // Фискальный документ открыт
            if (statusRes.Opened_Fiscal_Receipt)
            {
                Log.Warn($"NormevioWorker.CheckStatusBeforeFiscal :: Opened Fiscal Receipt already exist. Try close and continue.");
                CancelReceipt();
            }
        }

        /// <summary>
        /// Снять дневной отчет по ставкам
        /// </summary>
        /// <returns>DailyAmountsByVATRes</returns>
        public DailyAmountsByVATRes ReadDailyAmountsByVAT() => ExecuteCommand(() =>
        {
            Log.Info($"ReadDailyAmountsByVAT :: ");
            return fp.ReadDailyAmountsByVAT();
        });

        /// <summary>
        /// Дневной отчет
        /// </summary>
        public void DailyReport() => ExecuteCommand(() =>
        {
            Log.Info($"DailyReport :: ");
            fp.DailyReport();
        });

        /// <summary>
        /// The log line masks the password. The returned string is whatever the fp call returns,
        /// and Initialize ignores it.
        /// </summary>
        public string ServerSetDeviceTcpSettings(string addr, int port, string password) => ExecuteCommand(() =>
        {
            Log.Info($"ServerSetDeviceTcpSettings :: Printer TCP settings {addr}, {port}, ***");
            return fp.ServerSetDeviceTcpSettings(addr, port, password);
        });

        public string ServerSetDeviceSerialPortSettings(string serialPort, int baudRate) => ExecuteCommand(() =>
        {
            Log.Info($"ServerSetDeviceSerialPortSettings :: Printer Serial settings {serialPort}, {baudRate}");
            return fp.ServerSetDeviceSerialPortSettings(serialPort, baudRate);
        });

        /// <summary>
        /// Прочитать статус
        /// </summary>
        public StatusRes ReadStatus() => ExecuteCommand(() =>
        {
            PluginHelpers.Debug(Log, "ReadStatus");
            return fp.ReadStatus();
        });

        /// <summary>
        /// Прочитать серийный номер
        /// </summary>
        public void ReadCUnumbers()
        {
            // Returns nothing. The results are stored only in SerialNumber and PINNumber.
            ExecuteCommand(() =>
            {
                PluginHelpers.Debug(Log, "ReadCUnumbers");
                var result = fp.ReadCUnumbers();
                SerialNumber = result.SerialNumber;
                PINNumber = result.PINnumber;
            });
        }

        /// <summary>
        /// Получение информации о текущем чеке
        /// </summary>
        public CurrentReceiptInfoRes ReadCurrentReceiptInfo() => ExecuteCommand(() => fp.ReadCurrentReceiptInfo());

        /// <summary>
        /// Закрытие чека
        /// </summary>
        public CloseReceiptRes CloseReceipt() => ExecuteCommand(() => fp.CloseReceipt());

        /// <summary>
        /// Продажа в один приём с позицией из внешней базы
        /// </summary>
        public void SellPLUfromExtDB(
                                    string productName,
                                    OptionVATClass vatName,
                                    decimal price,
                                    string measureUnit,
                                    string hsCode,
                                    string hsName,
                                    decimal vatGr,
                                    decimal amount,
                                    decimal discountPercent) => ExecuteCommand(() =>
                                    {
                                        // Each argument is passed through unchanged, with no
                                        // rounding or checking here.
                                        fp.SellPLUfromExtDB(
                                            productName,
                                            vatName,
                                            price,
                                            measureUnit,
                				            hsCode,
                				            hsName,
                				            vatGr,
                                            amount,
                                            discountPercent
                                        );
                                    });

        /// <summary>
        /// Открытие кредитного чека со свободными данными клиента
        /// </summary>
        public void OpenCreditNote(string orderNumber, string relatedInvoiceNum) => ExecuteCommand(() =>
        {
            // The setting values and PINNumber from the device are passed first. relatedInvoiceNum
            // goes before orderNumber, the reverse of this method's own parameter order.
            fp.OpenCreditNoteWithFreeCustomerData(
                Settings.Default.TaxpayerName,
                PINNumber, Settings.Default.HeadQuarters,
                Settings.Default.Address,
                Settings.Default.PostalCodeAndCity,
                string.Empty,
                relatedInvoiceNum,
                orderNumber);
        });

        /// <summary>
        /// Чтение даты и времени
        /// </summary>
        /// <returns>Системная дата и исходное время</returns>
        public DateTime ReadDateTime() => ExecuteCommand(() => fp.ReadDateTime());

        /// <summary>
        /// Открытие чека
        /// </summary>
        public void OpenReceipt(string orderNumber) => ExecuteCommand(() => fp.OpenReceipt(OptionReceiptFormat.Brief, orderNumber));

        /// <summary>
        /// Закрытие содинения
        /// </summary>
        public string ServerCloseDeviceConnection() => ExecuteCommand(() =>
        {
            PluginHelpers.Debug(Log, "ServerCloseDeviceConnection");
            return fp.ServerCloseDeviceConnection();
        });

		public void Dispose()
		{
			// Disposing only closes the connection. If that fails, the exception, already logged,
			// propagates out of Dispose.
			ServerCloseDeviceConnection();
		}


        /// <summary>
        /// Потокобезопасное выполнение команды Execute
        /// </summary>
        /// <param name="action"></param>
        private void ExecuteCommand(Action action)
        {
            // A failure is logged with the name of the method behind the delegate and rethrown
            // with throw;, which keeps the original stack trace, so callers still receive the
            // exception.
            try
            {
                // Actions and functions lock on the same object, so only one command at a time
                // reaches the device.
                lock (lockExecuteCommand)
                {
                    action();
                }
            }
            catch (Exception ex)
            {
                PluginContext.Log.Error($"ExecuteCommand (action) " + action.GetMethodInfo().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// Потокобезопасное выполнение команды Execute
        /// </summary>
        private T ExecuteCommand<T>(Func<T> func)
        {
            try
            {
                // Returning from inside the lock block releases the lock as the method exits,
                // including when func throws.
                lock (lockExecuteCommand)
                {
                    return func();
                }
            }
            catch (Exception ex)
            {
                PluginContext.Log.Error($"ExecuteCommand (func) " + func.GetMethodInfo().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// Обработка исключений
        /// </summary>
        public List<string> HandleException(Exception x)
        {
            // Every exception is logged here, whichever branch follows.
            Log.Error("Printer Exception", x);
            var messageList = new List<string>();

            if (x is SException fpCoreException) // ESException
            {
                switch (fpCoreException.ErrType)
                {
                    case SErrorType.SE_CommandFailed:
                        // If both codes are zero, nothing is added, so the returned list can be
                        // empty.
                        if (fpCoreException.STE1 != 0 || fpCoreException.STE2 != 0) // Фискальное устройство сообщило об ошибке
                        {
                            messageList.Add($"STE1 = {fpCoreException.STE1}, STE2 = {fpCoreException.STE2}"); // fpCore error message
                        }
                        break;
                    // These named cases share the default branch, so listing them changes nothing.
                    case SErrorType.ErrorInC_Net_Bridge:
                    case SErrorType.INVALID_PARAM_VALUE:
                    case SErrorType.HTTP_ProtocolError:
                    default:
                        messageList.Add(fpCoreException.Message); // fpCore error message
                        break;
                }
            }
            else
                messageList.Add(x.Message);

            return messageList;
        }
    }
}
