// Stand-in for the OUYA billing service (Ouya.Console.Api, the OUYA ODK's in-app purchases) and its game intent category.
// It answers unpaid, as for a new OUYA user: the product list holds the purchasables asked for,
// there are no receipts, and a purchase request ends cancelled. Only a test's own call to
// RecordReceipt adds a receipt.
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;

namespace Ouya.Console.Api
{
    public static class OuyaIntent
    {
        public const string CategoryGame = "tv.ouya.intent.category.GAME";
    }

    public class OuyaFacade
    {
        private readonly List<Receipt> receipts = new List<Receipt>();

        public static OuyaFacade Instance { get; } = new OuyaFacade();

        /// <summary>
        /// This stub ignores its arguments and does nothing. The real facade uses the developer id
        /// and key to set up the billing service.
        /// </summary>
        public void Init(Context context, string developerUuid, byte[] applicationKey)
        {
        }

        public Task<IList<Product>> RequestProductList(IList<Purchasable> purchasables)
        {
            IList<Product> products = purchasables.Select(p => new Product(p.Identifier)).ToList();
            return Task.FromResult(products);
        }

        public Task<IList<Receipt>> RequestReceipts()
        {
            IList<Receipt> copy = new List<Receipt>(receipts);
            return Task.FromResult(copy);
        }

        public Task<bool> RequestPurchase(Product product, string uniquePurchaseId)
        {
            return Task.FromCanceled<bool>(new CancellationToken(true));
        }

        /// <summary>For tests only: records a receipt, as a purchase on another console would.</summary>
        public void RecordReceipt(string identifier)
        {
            receipts.Add(new Receipt(identifier));
        }
    }

    public class Purchasable
    {
        public Purchasable(string identifier)
        {
            Identifier = identifier;
        }

        public string Identifier { get; }
    }

    public class Product
    {
        internal Product(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class Receipt
    {
        internal Receipt(string identifier)
        {
            Identifier = identifier;
        }

        public string Identifier { get; }
    }
}
