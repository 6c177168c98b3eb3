/*
 * Declares the bindable fields of one product line: a Product chosen from Products, a quantity
 * with a unit from QuantityUnits, a unit price, a discount, a Summary and an Alternative flag,
 * with amounts as decimals.
 */
using System.Collections.Generic;

namespace ValnoRo.Opportunity.Interfaces
{
    public interface IProductLinkViewModel
    {
        bool Alternative { get; set; }
        string Code { get; set; }
        string Description { get; set; }
        decimal Discount { get; set; }
        string ImagePath { get; set; }
        string Name { get; set; }
        Product Product { get; set; }
        decimal Quantity { get; set; }
        List<UnitOfQuantity> QuantityUnits { get; set; }
        IList<Product> Products { get; set; }
        UnitOfQuantity SelectedQuantity { get; set; }
        decimal Summary { get; set; }
        decimal UnitPrice { get; set; }
    }
}
