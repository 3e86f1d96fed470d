using System;
using System.IO;
using System.Threading.Tasks;

namespace ValdeVan.FluidTools.ProductDataProvider
{
    /// <summary>
    /// Reads the shopping cart of the FoX client at clientUrl; its token is kept in a cache file
    /// named for the cookie key.
    /// </summary>
    public class FoXShoppingCartReader : ProductDataReader
    {
        private readonly Uri _clientUrl;
        private readonly string _cookieKey;

        /// <summary>
        /// The token loaded by SetupPersistentTokenCache, or null when none was saved.
        /// </summary>
        public string Token { get; private set; }

        public FoXShoppingCartReader(Uri clientUrl, string cookieKey)
        {
            _clientUrl = clientUrl;
            _cookieKey = cookieKey;
        }

        /// <summary>
        /// The cache file: &lt;local application data&gt;\ValdeVan\FoXShoppingCart\&lt;cookie key&gt;.token
        /// </summary>
        private string TokenCacheFile
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "ValdeVan", "FoXShoppingCart", _cookieKey + ".token");
            }
        }

        /// <summary>
        /// Creates the cache folder and loads the token saved there before, if any.
        /// </summary>
        public async Task SetupPersistentTokenCache()
        {
            string file = TokenCacheFile;
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            if (File.Exists(file))
            {
                using (StreamReader reader = File.OpenText(file))
                {
                    Token = await reader.ReadToEndAsync().ConfigureAwait(false);
                }
            }
        }
    }
}
