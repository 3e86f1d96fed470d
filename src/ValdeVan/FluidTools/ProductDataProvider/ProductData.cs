using System;
using System.Collections.Generic;
using System.Linq;

namespace ValdeVan.FluidTools.ProductDataProvider
{
    /// <summary>
    /// Factory class for creating ProductDataReader objects.
    /// </summary>
    public abstract class ProductDataReaderFactory
    {
        /// <summary>
        /// Holds only a successful result; it is never reset, so the staging flag only matters on
        /// the first successful call.
        /// </summary>
        static Network.ApiResult<FoXShoppingCartReader> _foXShoppingCartReader;

        public static async System.Threading.Tasks.Task<Network.ApiResult<FoXShoppingCartReader>> GetFoXShoppingCartReader(bool useStaging = false, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            try
            {
                // We need only one object during the run of the application (singleton)
                if (_foXShoppingCartReader == null)
                {
                    // Awaited without a lock, so two first calls running at once can each set up a
                    // reader and the later assignment wins.
                    var result = await SetupFoXShoppingCartReader(useStaging ? "FoxOccGatewayTest" : "FoxOccGatewayProd", cancellationToken).ConfigureAwait(false);
                    // A failed setup is returned without being cached, so the next call tries
                    // again from scratch.
                    if (!result.IsSuccess)
                        return result;
                    _foXShoppingCartReader = result;
                }
                // Every later call returns this same cached result, whatever useStaging or
                // cancellationToken it passes.
                return _foXShoppingCartReader;
            }
            catch (Exception ex)
            {
                // Exceptions are turned into an error result, so callers only ever see an
                // ApiResult, never a throw.
                return Network.ApiResult<FoXShoppingCartReader>.CreateErrorResult(String.Format("Internal error in GetFoXShoppingCartReader: {0}", ex.Message));
            }
        }

        [Obsolete("This reader targets the old Zallevia online shop (pre 2022), which no longer exists.")]
        public static ProductDataReader OpenXmlBasketReader(string registryPath)
        {
            return new OnlineShoppingBasketReader(registryPath);
        }

        /// <summary>
        /// Builds the same reader as OpenXmlBasketReader but swaps in MockOnlineShopWebAccess when
        /// it is an OnlineShoppingBasketReader.
        /// </summary>
        public static ProductDataReader CreateOpenXmlBasketReaderMock(string registryPath)
        {
            var reader = OpenXmlBasketReader(registryPath);
            if (reader is OnlineShoppingBasketReader onlineReader)
            {
                onlineReader.OnlineShopWeb = new MockOnlineShopWebAccess();
            }
            return reader;
        }

        [Obsolete("We no longer support the old offline catalog due to security concerns. See #1485")]
        public static OfflineShoppingBasketReader CreateOfflineShoppingBasketReader()
        {
            return new OfflineShoppingBasketReader();
        }

        /// <summary>
        /// The argument names the configuration attribute to read, either the test or the
        /// production gateway entry.
        /// </summary>
        static async System.Threading.Tasks.Task<Network.ApiResult<FoXShoppingCartReader>> SetupFoXShoppingCartReader(string oIDOccGatewayConfig, System.Threading.CancellationToken cancellationToken)
        {
            try
            {
                var config = await Network.AttributeValueService.GetAttributeValue(oIDOccGatewayConfig, cancellationToken).ConfigureAwait(false);
                if (!config.IsSuccess)
                    return Network.ApiResult<FoXShoppingCartReader>.CreateErrorResult(config.ErrorMessage);

                // The configuration value must hold at least four '|'-separated parts in this
                // order: client URL, cookie key, gateway URL, gateway API key.
                var parts = config.Data.Split('|');
                // A malformed URL or fewer than four parts throws here and ends in the catch below
                // as an error result.
                var urlFCClient = new Uri(parts[0]);
                var occCookieKey = parts[1];
                var urlOccGateway = new Uri(parts[2]);
                var apiKeyOccGateway = parts[3];

                // The gateway service must be initialized before the reader is built; on failure
                // no reader is created.
                if (!Network.OccGatewayService.Initialize(urlOccGateway, apiKeyOccGateway))
                    return Network.ApiResult<FoXShoppingCartReader>.CreateErrorResult("Initialization of the OCC gateway service failed");
                var reader = new FoXShoppingCartReader(urlFCClient, occCookieKey);
                if (reader != null)
                    await reader.SetupPersistentTokenCache().ConfigureAwait(false);
                return Network.ApiResult<FoXShoppingCartReader>.CreateSuccessResult(reader);
            }
            catch (Exception ex)
            {
                return Network.ApiResult<FoXShoppingCartReader>.CreateErrorResult(String.Format("Internal error in SetupFoXShoppingCartReader: {0}", ex.Message));
            }
        }
    }

    /// <summary>
    /// one position within this shopping basket
    /// </summary>
    public class ProductData
    {
        /// <summary>
        /// ArtNum, material number, product number or whatever you like to call it
        /// </summary>
        public string PartNumber { get; set; }

        // Description
        public string Description { get; set; }

        // SalesUnit
        public string SalesUnit { get; set; }

        // This contains additional data that may be useful, but is not held in specific fields (checkboxes, PriceGroup ...)
        Dictionary<string, string> AdditionalData { get; set; }

        // Url with a product image for a respective shoppingbasket position
        public string ProductPictureUrl { get; set; }

        // Quantity the user wants to order
        public double Quantity { get; set; }

        // Currency of the price speciifed in UnitPrice
        public string CurrencyCode { get; set; }

        // Price that goes along with the unit
        public string UnitPrice { get; set; }

        // Type of the respective shoppingbasket position
        public string Type { get; set; }

        /// <summary>
        /// Kept as plain strings; no format is checked here.
        /// </summary>
        public string IdentCode1 { get; set; }
        public string IdentCode2 { get; set; }

        public string SymbolName { get; set; }
    }

    /// <summary>
    /// One basket: its header data plus the list of positions in Products.
    /// </summary>
    public class ProductList
    {
        // ID: some Unique ID of this Basket
        public string ID { get; set; }

        // Name: name given to a product list by the user
        public string Name { get; set; }

        // Datetime: Date and Time of the basket
        public DateTime DateTime { get; set; }

        // identity or name of the creator of this basket
        public string Creator { get; set; }

        // StatusCode: status of this basket
        public enum StatusCodes
        {
            Saved,
            Approval,
            Checked
        }
        // Status: status of this basket
        public StatusCodes StatusCode { get; set; }

        /// <summary>
        /// used to show a custom status text returned from FCClient
        /// </summary>
        public string StatusText { get; set; }

        // your container with shoppingbasket positions
        public List<ProductData> Products { get; set; } = new List<ProductData>();
    }
}
