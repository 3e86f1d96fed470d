namespace ValdeVan.FluidTools.ProductDataProvider
{
    /// <summary>
    /// Access of the old online shop's web interface; MockOnlineShopWebAccess stands in for it.
    /// </summary>
    public interface IOnlineShopWebAccess
    {
    }

    /// <summary>
    /// Reader of the old online shop's basket (pre 2022), set up from the registry path.
    /// </summary>
    public class OnlineShoppingBasketReader : ProductDataReader
    {
        private readonly string _registryPath;

        public IOnlineShopWebAccess OnlineShopWeb { get; set; }

        public OnlineShoppingBasketReader(string registryPath)
        {
            _registryPath = registryPath;
        }
    }
}
