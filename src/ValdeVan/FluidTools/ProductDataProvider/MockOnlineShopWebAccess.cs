namespace ValdeVan.FluidTools.ProductDataProvider
{
    /// <summary>
    /// Stands in for the old online shop's web access, which no longer exists.
    /// </summary>
    public class MockOnlineShopWebAccess : IOnlineShopWebAccess
    {
    }
}
