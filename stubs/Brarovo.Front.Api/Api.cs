// Stand-in for the front's plugin API: the plugin's contract with the front, and the front's side
// of it (log, notifications, operations), working as the front joins a plugin.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brarovo.Front.Api.Data.Cheques;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.Editors;
using Brarovo.Front.Api.UI;

namespace Brarovo.Front.Api
{
    public interface IFrontPlugin : IDisposable
    {
    }

    public interface IReceiptPrinter
    {
    }

    public interface ILog
    {
        void Info(string message);
        void Warn(string message);
        void Error(string message);
        void Error(string message, Exception exception);
    }

    /// <summary>
    /// The front's log: every entry goes to standard error.
    /// </summary>
    public class ConsoleLog : ILog
    {
        public void Info(string message) => Console.Error.WriteLine("INFO  " + message);
        public void Warn(string message) => Console.Error.WriteLine("WARN  " + message);
        public void Error(string message) => Console.Error.WriteLine("ERROR " + message);
        public void Error(string message, Exception exception) => Console.Error.WriteLine("ERROR " + message + Environment.NewLine + exception);
    }

    /// <summary>
    /// Runs its action once, when disposed.
    /// </summary>
    internal class Unsubscriber : IDisposable
    {
        private Action action;

        public Unsubscriber(Action action) => this.action = action;

        public void Dispose()
        {
            action?.Invoke();
            action = null;
        }
    }

    /// <summary>
    /// One of the front's events: the front calls each live subscriber when it raises it.
    /// </summary>
    public class Notification<THandler> where THandler : Delegate
    {
        private readonly List<THandler> subscribers = new List<THandler>();

        public IReadOnlyList<THandler> Subscribers => subscribers.ToList();

        public IDisposable Subscribe(THandler handler)
        {
            subscribers.Add(handler);
            return new Unsubscriber(() => subscribers.Remove(handler));
        }
    }

    public class Notifications
    {
        public Notification<Action<(IOrder, IOperationService, IViewManager)>> BeforeDoCheque { get; } = new Notification<Action<(IOrder, IOperationService, IViewManager)>>();
        public Notification<Func<Guid, CashCheque>> CashChequePrinting { get; } = new Notification<Func<Guid, CashCheque>>();
        public Notification<Action<(IReceiptPrinter, IViewManager)>> CafeSessionClosing { get; } = new Notification<Action<(IReceiptPrinter, IViewManager)>>();
    }

    public class PluginsMenuButton
    {
        public string Caption { get; set; }
        public Action<(IViewManager, IReceiptPrinter)> Action { get; set; }
    }

    public interface IOperationService
    {
        IOrder GetOrderById(Guid orderId);
        void AddOrderExternalData(string key, string value, bool isPublic, IOrder order, ICredentials credentials);
        ICredentials AuthenticateByPin(string pin);
        ISubmittedEntities SubmitChanges(ICredentials credentials, IEditSession session);
    }

    /// <summary>
    /// The front's operations: orders kept by id, plugins-menu buttons with their captions, and
    /// messages written to the front's output.
    /// </summary>
    public class OperationService : IOperationService
    {
        private readonly TextWriter output;
        private readonly HostRestaurant hostRestaurant = new HostRestaurant();

        public Dictionary<Guid, Order> Orders { get; } = new Dictionary<Guid, Order>();
        public List<PluginsMenuButton> PluginsMenuButtons { get; } = new List<PluginsMenuButton>();

        public OperationService(TextWriter output) => this.output = output;

        public IOrder GetOrderById(Guid orderId) => Orders[orderId];

        public IOrder TryGetOrderById(Guid orderId) => Orders.TryGetValue(orderId, out var order) ? order : null;

        public void AddOrderExternalData(string key, string value, bool isPublic, IOrder order, ICredentials credentials)
            => Orders[order.Id].ExternalData[key] = value;

        /// <summary>
        /// Sign-in service stand-in: every PIN signs in.
        /// </summary>
        public ICredentials AuthenticateByPin(string pin) => new Credentials();

        public ISubmittedEntities SubmitChanges(ICredentials credentials, IEditSession session)
            => throw new NotSupportedException("The front stand-in opens no edit sessions.");

        public IDisposable AddButtonToPluginsMenu(string caption, Action<(IViewManager, IReceiptPrinter)> action)
        {
            var button = new PluginsMenuButton { Caption = caption, Action = action };
            PluginsMenuButtons.Add(button);
            return new Unsubscriber(() => PluginsMenuButtons.Remove(button));
        }

        public void AddNotificationMessage(string message, string source, TimeSpan duration) => output.WriteLine($"[{source}] {message}");

        public void AddErrorMessage(string message, string source, TimeSpan duration) => output.WriteLine($"[{source}] ERROR: {message}");

        public HostRestaurant GetHostRestaurant() => hostRestaurant;
    }

    namespace Attributes
    {
        [AttributeUsage(AttributeTargets.Class)]
        public class PluginLicenseModuleIdAttribute : Attribute
        {
            public int ModuleId { get; }

            public PluginLicenseModuleIdAttribute(int moduleId) => ModuleId = moduleId;
        }
    }

    namespace Exceptions
    {
        public class AuthenticationException : Exception
        {
        }
    }

    namespace Data.Security
    {
        public interface ICredentials
        {
        }

        internal class Credentials : ICredentials
        {
        }
    }

    namespace Editors
    {
        public interface IEditSession
        {
        }

        public interface ISubmittedEntities
        {
        }
    }

    namespace Data.Cheques
    {
        public class CashCheque
        {
            public System.Xml.Linq.XElement BeforeCheque { get; set; }
            public System.Xml.Linq.XElement AfterCheque { get; set; }
        }
    }

    namespace Data.Common
    {
        public class HostRestaurant
        {
            public Currency Currency { get; } = new Currency();
        }

        public class Currency
        {
            public System.Globalization.NumberFormatInfo FormatInfo { get; } = new System.Globalization.NumberFormatInfo { NumberDecimalDigits = 2 };
        }
    }
}

namespace Brarovo.Front.Api.ZalriZo
{
    /// <summary>
    /// What the front hands the plugin; the front sets it before it creates the plugin.
    /// </summary>
    public static class PluginContext
    {
        public static ILog Log { get; set; }
        public static Notifications Notifications { get; set; }
        public static OperationService Operations { get; set; }
    }
}
