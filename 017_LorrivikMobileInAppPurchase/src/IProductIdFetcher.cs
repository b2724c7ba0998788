/*
 * Contract that returns product id strings for one store and one product type.
 */
using System.Collections.Generic;

namespace Lorrivik.Mobile.InAppPurchase
{
  public interface IProductIdFetcher
  {
    IEnumerable<string> Fetch(ProductStore store, ProductType type);
  }
}
