// Stand-in for the front's plugin API: orders and their items, with the concrete classes that the
// front keeps them in.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Front.Api.Data.Orders
{
    public enum OrderStatus
    {
        New,
        Bill,
        Closed,
    }

    public interface IOrder
    {
        Guid Id { get; }
        int Number { get; }
        OrderStatus Status { get; }
        decimal ResultSum { get; }
        IReadOnlyList<IOrderRootItem> Items { get; }
    }

    public interface IOrderRootItem
    {
        bool Deleted { get; }
    }

    public interface IOrderModifierItem
    {
        Product Product { get; }
        decimal Amount { get; }
        decimal Price { get; }
        decimal ResultSum { get; }
        decimal? TaxPercent { get; }
    }

    public interface IOrderProductItem : IOrderRootItem
    {
        Product Product { get; }
        decimal Amount { get; }
        decimal Price { get; }
        decimal ResultSum { get; }
        decimal? TaxPercent { get; }
        IReadOnlyList<IOrderModifierItem> AssignedModifiers { get; }
    }

    public interface IOrderCompoundItemComponent
    {
        Product Product { get; }
        decimal Price { get; }
        decimal ResultSum { get; }
        decimal? TaxPercent { get; }
        IReadOnlyList<IOrderModifierItem> Modifiers { get; }
    }

    public interface IOrderCompoundItem : IOrderRootItem
    {
        IOrderCompoundItemComponent PrimaryComponent { get; }
        IOrderCompoundItemComponent SecondaryComponent { get; }
        IReadOnlyList<IOrderModifierItem> CommonModifiers { get; }
    }

    public interface IOrderServiceItem : IOrderRootItem
    {
        Product Service { get; }
        decimal Price { get; }
        decimal ResultSum { get; }
        decimal? TaxPercent { get; }
    }

    /// <summary>
    /// A product or a service of the menu.
    /// </summary>
    public class Product
    {
        public string Name { get; set; }
        public string MeasuringUnitName { get; set; }
    }

    public class OrderModifierItem : IOrderModifierItem
    {
        public Product Product { get; set; }
        public decimal Amount { get; set; }
        public decimal Price { get; set; }
        public decimal ResultSum { get; set; }
        public decimal? TaxPercent { get; set; }
    }

    public class OrderProductItem : IOrderProductItem
    {
        public bool Deleted { get; set; }
        public Product Product { get; set; }
        public decimal Amount { get; set; }
        public decimal Price { get; set; }
        public decimal ResultSum { get; set; }
        public decimal? TaxPercent { get; set; }
        public IReadOnlyList<IOrderModifierItem> AssignedModifiers { get; set; } = new List<IOrderModifierItem>();
    }

    public class OrderCompoundItemComponent : IOrderCompoundItemComponent
    {
        public Product Product { get; set; }
        public decimal Price { get; set; }
        public decimal ResultSum { get; set; }
        public decimal? TaxPercent { get; set; }
        public IReadOnlyList<IOrderModifierItem> Modifiers { get; set; } = new List<IOrderModifierItem>();
    }

    public class OrderCompoundItem : IOrderCompoundItem
    {
        public bool Deleted { get; set; }
        public IOrderCompoundItemComponent PrimaryComponent { get; set; }
        public IOrderCompoundItemComponent SecondaryComponent { get; set; }
        public IReadOnlyList<IOrderModifierItem> CommonModifiers { get; set; } = new List<IOrderModifierItem>();
    }

    public class OrderServiceItem : IOrderServiceItem
    {
        public bool Deleted { get; set; }
        public Product Service { get; set; }
        public decimal Price { get; set; }
        public decimal ResultSum { get; set; }
        public decimal? TaxPercent { get; set; }
    }

    public class Order : IOrder
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public int Number { get; set; }
        public OrderStatus Status { get; set; }
        public IReadOnlyList<IOrderRootItem> Items { get; set; } = new List<IOrderRootItem>();
        public Dictionary<string, string> ExternalData { get; } = new Dictionary<string, string>();

        /// <summary>
        /// The sum of the items that are not deleted, each with its modifiers.
        /// </summary>
        public decimal ResultSum => Items.Where(item => !item.Deleted).Sum(ItemSum);

        private static decimal ItemSum(IOrderRootItem item)
        {
            switch (item)
            {
                case IOrderProductItem product:
                    return product.ResultSum + product.AssignedModifiers.Sum(m => m.ResultSum);
                case IOrderCompoundItem compound:
                    return new[] { compound.PrimaryComponent, compound.SecondaryComponent }.Where(c => c != null)
                        .Sum(c => c.ResultSum + c.Modifiers.Sum(m => m.ResultSum)) + compound.CommonModifiers.Sum(m => m.ResultSum);
                case IOrderServiceItem service:
                    return service.ResultSum;
                default:
                    return 0;
            }
        }
    }
}

namespace Brarovo.Front.Api.Extensions
{
    using Brarovo.Front.Api.Data.Orders;

    public static class OrderExtensions
    {
        /// <summary>
        /// The order's external data stored under key, or null.
        /// </summary>
        public static string TryGetOrderExternalDataByKey(this IOrder order, string key)
            => order is Order stored && stored.ExternalData.TryGetValue(key, out var value) ? value : null;
    }
}
