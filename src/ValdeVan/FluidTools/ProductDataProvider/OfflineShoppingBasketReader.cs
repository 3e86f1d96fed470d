namespace ValdeVan.FluidTools.ProductDataProvider
{
    /// <summary>
    /// Reader of the old offline catalog's basket, no longer supported.
    /// </summary>
    public class OfflineShoppingBasketReader : ProductDataReader
    {
    }
}
