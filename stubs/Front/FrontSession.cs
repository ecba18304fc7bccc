// Stand-in for the front: one session behind the licence check. It hands the plugin its context,
// creates it, and raises the front's events from typed commands, one a line:
//   sale FILE | refund NUMBER | closeshift | menu | quit
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brarovo.Front.Api;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.UI;
using Brarovo.Front.Api.ZalriZo;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Front
{
    public class FrontSession
    {
        private readonly Func<IFrontPlugin> pluginFactory;
        private readonly TextReader input;
        private readonly TextWriter output;
        private readonly OperationService operations;
        private readonly TextViewManager viewManager;

        public FrontSession(Func<IFrontPlugin> pluginFactory, TextReader input, TextWriter output)
        {
            this.pluginFactory = pluginFactory;
            this.input = input;
            this.output = output;
            operations = new OperationService(output);
            viewManager = new TextViewManager(input, output);
        }

        public void Run()
        {
            PluginContext.Log = new ConsoleLog();
            PluginContext.Notifications = new Notifications();
            PluginContext.Operations = operations;
            using (pluginFactory())
            {
                string line;
                while ((line = input.ReadLine()) != null)
                {
                    var words = line.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                    switch (words.FirstOrDefault())
                    {
                        case null:
                            break;
                        case "sale":
                            Cheque(ReadOrder(words[1]));
                            break;
                        case "refund":
                            var order = operations.Orders.Values.FirstOrDefault(o => o.Status == OrderStatus.Closed && o.Number.ToString() == words[1]);
                            if (order == null)
                                output.WriteLine($"No closed order {words[1]}.");
                            else
                                Cheque(order);
                            break;
                        case "closeshift":
                            foreach (var handler in PluginContext.Notifications.CafeSessionClosing.Subscribers)
                            {
                                handler((null, viewManager));
                            }
                            output.WriteLine("Shift closed.");
                            break;
                        case "menu":
                            var button = viewManager.ShowChooserPopup("Plugins", operations.PluginsMenuButtons, b => b.Caption);
                            button?.Action((viewManager, null));
                            break;
                        case "quit":
                            return;
                        default:
                            output.WriteLine("Commands: sale FILE, refund NUMBER, closeshift, menu, quit");
                            break;
                    }
                }
            }
        }

        private class OrderFile
        {
            public int Number { get; set; }
            public List<OrderProductItem> Products { get; set; } = new List<OrderProductItem>();
            public List<OrderCompoundItem> CompoundItems { get; set; } = new List<OrderCompoundItem>();
            public List<OrderServiceItem> Services { get; set; } = new List<OrderServiceItem>();
        }

        private class Concrete<TInterface, TClass> : CustomCreationConverter<TInterface> where TClass : TInterface, new()
        {
            public override TInterface Create(Type objectType) => new TClass();
        }

        private static Order ReadOrder(string path)
        {
            var file = JsonConvert.DeserializeObject<OrderFile>(File.ReadAllText(path),
                new Concrete<IOrderModifierItem, OrderModifierItem>(),
                new Concrete<IOrderCompoundItemComponent, OrderCompoundItemComponent>());
            return new Order
            {
                Number = file.Number,
                Status = OrderStatus.Bill,
                Items = file.Products.Cast<IOrderRootItem>().Concat(file.CompoundItems).Concat(file.Services).ToList()
            };
        }

        /// <summary>
        /// BeforeDoCheque, then the cheque with what CashChequePrinting adds; an exception from a
        /// handler stops the cheque.
        /// </summary>
        private void Cheque(Order order)
        {
            operations.Orders[order.Id] = order;
            try
            {
                foreach (var handler in PluginContext.Notifications.BeforeDoCheque.Subscribers)
                {
                    handler((order, operations, viewManager));
                }
            }
            catch (Exception ex)
            {
                output.WriteLine($"Cheque for order {order.Number} not printed: {ex.Message}");
                return;
            }
            var cheques = PluginContext.Notifications.CashChequePrinting.Subscribers.Select(handler => handler(order.Id)).ToList();
            output.WriteLine($"===== Cheque, order {order.Number} ({order.Status}) =====");
            cheques.ForEach(c => output.WriteLine(c.BeforeCheque));
            foreach (var item in order.Items.Where(i => !i.Deleted))
            {
                foreach (var text in Lines(item))
                {
                    output.WriteLine(text);
                }
            }
            output.WriteLine($"Total: {order.ResultSum:0.00}");
            cheques.ForEach(c => output.WriteLine(c.AfterCheque));
            output.WriteLine("=====");
            order.Status = OrderStatus.Closed;
        }

        private static IEnumerable<string> Lines(IOrderRootItem item)
        {
            string Modifier(IOrderModifierItem m) => $"  + {m.Product.Name} {m.Amount} x {m.Price:0.00} = {m.ResultSum:0.00}";
            switch (item)
            {
                case IOrderProductItem product:
                    return new[] { $"{product.Product.Name} {product.Amount} x {product.Price:0.00} = {product.ResultSum:0.00}" }.Concat(product.AssignedModifiers.Select(Modifier));
                case IOrderCompoundItem compound:
                    return new[] { compound.PrimaryComponent, compound.SecondaryComponent }.Where(c => c != null)
                        .SelectMany(c => new[] { $"{c.Product.Name} 1/2 = {c.ResultSum:0.00}" }.Concat(c.Modifiers.Select(Modifier)))
                        .Concat(compound.CommonModifiers.Select(Modifier));
                case IOrderServiceItem service:
                    return new[] { $"{service.Service.Name} = {service.ResultSum:0.00}" };
                default:
                    return Enumerable.Empty<string>();
            }
        }
    }
}
