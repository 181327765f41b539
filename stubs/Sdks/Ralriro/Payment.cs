// Stand-in for the RCS SDK's store/billing service. The catalog lists the products this app has
// in the store (CatalogIds), with no price, as there is no store to price them; every purchase
// answers unpaid (PurchaseFailed with ERROR_STORE_UNAVAILABLE). Only a test's own call to
// Payment.TestSetPaid(productId) makes the next purchase of that product answer paid. Callbacks
// run synchronously inside the call. A paid purchase leaves a voucher (the product id) in the
// store user's wallet, which the store keeps (here: in this process) by the session's app
// environment; the game server claims it with ClaimVouchers, each voucher once.
using System;
using System.Collections.Generic;

namespace Ralriro
{
    public class Payment : IDisposable
    {
        public enum CatalogBackend
        {
            FlightdeckcatalogBackend = 0
        }

        public enum ErrorCode
        {
            ERROR_NONE = 0,
            ERROR_NOT_INITIALIZED,
            ERROR_ALREADY_INITIALIZED,
            ERROR_DISPOSED,
            ERROR_PRODUCT_NOT_FOUND,
            ERROR_STORE_UNAVAILABLE
        }

        public class Product
        {
            private readonly string m_id;
            private readonly string m_price;

            public Product(string id, string price)
            {
                if (id == null) throw new ArgumentNullException("id");
                m_id = id;
                m_price = price ?? string.Empty;
            }

            public string GetId() { return m_id; }

            public string GetPrice() { return m_price; }
        }

        public class Info
        {
            public enum PurchaseStatus
            {
                PurchaseSucceeded,
                PurchaseFailed,
                PurchaseCanceled,
                PurchasePending,
                PurchaseRestored,
                PurchaseWaiting
            }

            private readonly Product m_product;
            private readonly PurchaseStatus m_status;

            public Info(Product product, PurchaseStatus status)
            {
                m_product = product;
                m_status = status;
            }

            public PurchaseStatus GetStatus() { return m_status; }

            public Product GetProduct() { return m_product; }
        }

        // ---- the store's side, shared by all Payment instances: catalog, paid test hook, wallets --

        private static readonly object s_lock = new object();
        private static readonly HashSet<string> s_paidOnce = new HashSet<string>();
        private static readonly Dictionary<string, List<string>> s_wallets = new Dictionary<string, List<string>>();

        /// <summary>
        /// The ids of the products this app has in the store, as the store's console lists them;
        /// set by the side that plays the platform (the host: the rows of the game's iaps table).
        /// Read at each GetCatalog; none while unset.
        /// </summary>
        public static Func<IEnumerable<string>> CatalogIds;

        /// <summary>
        /// Test hook: the next purchase of this product id answers paid (PurchaseSucceeded) once.
        /// Without it every purchase answers unpaid.
        /// </summary>
        public static void TestSetPaid(string productId)
        {
            if (productId == null) throw new ArgumentNullException("productId");
            lock (s_lock) { s_paidOnce.Add(productId); }
        }

        // ---- the service ------------------------------------------------------------------

        public const string ProviderName = "StandIn";

        private readonly Session m_session;
        private readonly CatalogBackend m_backend;
        private Action<Info> m_onProgress;
        private bool m_initialized;
        private bool m_disposed;

        public Payment(Session session, CatalogBackend backend)
        {
            if (session == null) throw new ArgumentNullException("session");
            m_session = session;
            m_backend = backend;
        }

        public ErrorCode Initialize(Action<string> onSuccess, Action<ErrorCode, string> onError, Action<Info> onProgress)
        {
            if (m_disposed) return ErrorCode.ERROR_DISPOSED;
            if (m_initialized) return ErrorCode.ERROR_ALREADY_INITIALIZED;
            m_initialized = true;
            m_onProgress = onProgress;
            if (onSuccess != null) onSuccess(ProviderName);
            return ErrorCode.ERROR_NONE;
        }

        public bool IsInitialized()
        {
            return m_initialized && !m_disposed;
        }

        public bool IsEnabled()
        {
            return !m_disposed;
        }

        public List<Product> GetCatalog()
        {
            var catalog = new List<Product>();
            if (CatalogIds != null)
            {
                foreach (string id in CatalogIds())
                    catalog.Add(new Product(id, string.Empty));
            }
            return catalog;
        }

        public ErrorCode FetchWallet(Action<string> onSuccess, Action<ErrorCode, string> onError)
        {
            if (m_disposed) return ErrorCode.ERROR_DISPOSED;
            if (!m_initialized) return ErrorCode.ERROR_NOT_INITIALIZED;
            if (onSuccess != null) onSuccess(ProviderName);
            return ErrorCode.ERROR_NONE;
        }

        /// <summary>Ids of paid purchases the game server has not granted yet.</summary>
        public List<string> GetVouchers()
        {
            lock (s_lock) { return new List<string>(Wallet(m_session.GetEncodedAppEnv())); }
        }

        /// <summary>
        /// The store's side, for the game server: takes the unclaimed vouchers of the store user
        /// whose session has this app environment (Session.GetEncodedAppEnv); each is given once.
        /// </summary>
        public static List<string> ClaimVouchers(string encodedAppEnv)
        {
            lock (s_lock)
            {
                List<string> wallet = Wallet(encodedAppEnv ?? string.Empty);
                var claimed = new List<string>(wallet);
                wallet.Clear();
                return claimed;
            }
        }

        private static List<string> Wallet(string encodedAppEnv)
        {
            List<string> wallet;
            if (!s_wallets.TryGetValue(encodedAppEnv, out wallet))
                s_wallets[encodedAppEnv] = wallet = new List<string>();
            return wallet;
        }

        public string GetProviderName()
        {
            return ProviderName;
        }

        public ErrorCode PurchaseProduct(Product product, Action<Info> onSuccess, Action<ErrorCode, Info> onError)
        {
            if (m_disposed) return ErrorCode.ERROR_DISPOSED;
            if (!m_initialized) return ErrorCode.ERROR_NOT_INITIALIZED;
            if (product == null) return ErrorCode.ERROR_PRODUCT_NOT_FOUND;

            bool listed = GetCatalog().Exists(p => p.GetId() == product.GetId());
            bool paid;
            lock (s_lock) { paid = listed && s_paidOnce.Remove(product.GetId()); }
            if (!listed) return ErrorCode.ERROR_PRODUCT_NOT_FOUND;

            if (paid)
            {
                lock (s_lock) { Wallet(m_session.GetEncodedAppEnv()).Add(product.GetId()); }
                if (onSuccess != null) onSuccess(new Info(product, Info.PurchaseStatus.PurchaseSucceeded));
            }
            else if (onError != null)
            {
                onError(ErrorCode.ERROR_STORE_UNAVAILABLE, new Info(product, Info.PurchaseStatus.PurchaseFailed));
            }
            return ErrorCode.ERROR_NONE;
        }

        public void Dispose()
        {
            m_disposed = true;
            m_onProgress = null;
        }
    }
}
