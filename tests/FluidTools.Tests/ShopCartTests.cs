/*
 * Tests how product data readers are created by the factory; the shopping cart reader is set up
 * from an attribute value stub whose values file changes between steps.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using AttributeValueStub;
using ValdeVan.FluidTools.Network;
using ValdeVan.FluidTools.ProductDataProvider;
using Xunit;

namespace FluidTools.Tests
{
	public class ShopCartTests
	{
		/// <summary>
		/// One sequence, because the first successful reader is cached for good: the failures come
		/// first, each with the value the stub serves at that point.
		/// </summary>
		[Fact]
		public async Task FoXShoppingCartReaderIsSetUpFromTheAttributeValueService()
		{
			string values = Path.GetTempFileName();
			// A unique key gives a token file that no other run shares.
			string cookieKey = "test-" + Guid.NewGuid().ToString("N");
			string tokenFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
				"ValdeVan", "FoXShoppingCart", cookieKey + ".token");
			int port = LoopbackServer.FreePort();
			AttributeValueServer stub = new AttributeValueServer();
			// The stub serves values from the temp file, and the service is pointed at its port.
			stub.Start(port, values);
			AttributeValueService.Url = "http://127.0.0.1:" + port + "/";
			try
			{
				ApiResult<FoXShoppingCartReader> result = await ProductDataReaderFactory.GetFoXShoppingCartReader();
				// With an empty file the named value is missing, so the result is a 404 naming it.
				Assert.StartsWith("404 Not Found", result.ErrorMessage);
				Assert.Contains("No attribute value named FoxOccGatewayProd", result.ErrorMessage);

				File.WriteAllText(values, "FoxOccGatewayProd=http://127.0.0.1/cart|key|http://127.0.0.1/occ\n");
				result = await ProductDataReaderFactory.GetFoXShoppingCartReader();
				// A value with only three fields fails inside the setup.
				Assert.StartsWith("Internal error in SetupFoXShoppingCartReader: ", result.ErrorMessage);

				File.WriteAllText(values, "FoxOccGatewayProd=http://127.0.0.1/cart|key|http://127.0.0.1/occ|\n");
				result = await ProductDataReaderFactory.GetFoXShoppingCartReader();
				// An empty fourth field makes the gateway initialization fail.
				Assert.Equal("Initialization of the OCC gateway service failed", result.ErrorMessage);

				Directory.CreateDirectory(Path.GetDirectoryName(tokenFile));
				File.WriteAllText(tokenFile, "saved token");
				File.WriteAllText(values, "FoxOccGatewayProd=http://127.0.0.1/cart|" + cookieKey
					+ "|http://127.0.0.1/occ|apikey\n");
				result = await ProductDataReaderFactory.GetFoXShoppingCartReader();
				// With all four fields set and a token file named after the key, setup succeeds
				// and the token is read from that file.
				Assert.True(result.IsSuccess);
				Assert.Equal("saved token", result.Data.Token);

				File.WriteAllText(values, "");
				// The values file is empty now, yet the same result object comes back, which shows
				// the success is cached.
				Assert.Same(result, await ProductDataReaderFactory.GetFoXShoppingCartReader());
			}
			finally
			{
				// Cleanup runs even after a failed assertion, so no stub or files stay behind.
				stub.Stop();
				File.Delete(values);
				File.Delete(tokenFile);
			}
		}

		[Fact]
		public void BasketReaderMockHasTheMockWebAccess()
		{
			ProductDataReader reader = ProductDataReaderFactory.CreateOpenXmlBasketReaderMock("Software\\Shop");
			// The mock basket reader must carry the mock web access, not a live one.
			Assert.IsType<MockOnlineShopWebAccess>(Assert.IsType<OnlineShoppingBasketReader>(reader).OnlineShopWeb);
		}
	} // ShopCartTests
} // FluidTools.Tests
