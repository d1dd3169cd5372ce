// Stand-in for the Plugin.InAppBilling package (store billing), which no registry here serves: it connects, has no product info, and every purchase ends unpaid.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Plugin.InAppBilling
{
    public enum ItemType { InAppPurchase, Subscription }
    public enum PurchaseState { Purchased, Canceled, Pending, Unknown }
    public enum PurchaseError { GeneralError, AppStoreUnavailable, BillingUnavailable, PaymentInvalid, PaymentNotAllowed, UserCancelled, AlreadyOwned }

    public class InAppBillingProduct
    {
        public string ProductId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string LocalizedPrice { get; set; }
    }

    public class InAppBillingPurchase
    {
        public string ProductId { get; set; }
        public string PurchaseToken { get; set; }
        public PurchaseState State { get; set; }
    }

    public class InAppBillingPurchaseException : Exception
    {
        public InAppBillingPurchaseException(PurchaseError error) : base("Purchase failed: " + error) => PurchaseError = error;
        public PurchaseError PurchaseError { get; }
    }

    public sealed class InAppBillingImplementation
    {
        internal readonly List<InAppBillingPurchase> Recorded = new List<InAppBillingPurchase>();

        public Task<bool> ConnectAsync() => Task.FromResult(true);
        public Task DisconnectAsync() => Task.CompletedTask;

        /// <summary>The store here knows no products: always an empty list.</summary>
        public Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds) =>
            Task.FromResult(Enumerable.Empty<InAppBillingProduct>());

        /// <summary>The purchases recorded so far (none unless a test recorded one).</summary>
        public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType)
        {
            lock (Recorded) return Task.FromResult<IEnumerable<InAppBillingPurchase>>(Recorded.ToList());
        }

        /// <summary>Always ends as a buyer who doesn't pay: throws UserCancelled; nothing is recorded.</summary>
        public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string obfuscatedAccountId = null, string obfuscatedProfileId = null) =>
            Task.FromException<InAppBillingPurchase>(new InAppBillingPurchaseException(PurchaseError.UserCancelled));

        public Task<bool> FinalizePurchaseAsync(string purchaseToken) => Task.FromResult(true);
    }

    public static class CrossInAppBilling
    {
        public static InAppBillingImplementation Current { get; } = new InAppBillingImplementation();

        /// <summary>
        /// TEST HOOK ONLY: records a paid purchase of productId, as if bought earlier, so a restore finds it.
        /// Only a test's own call may use this; nothing in the app or the host calls it.
        /// </summary>
        public static InAppBillingPurchase RecordPurchaseForTest(string productId)
        {
            var p = new InAppBillingPurchase { ProductId = productId, PurchaseToken = "test-" + Guid.NewGuid().ToString("N"), State = PurchaseState.Purchased };
            lock (Current.Recorded) Current.Recorded.Add(p);
            return p;
        }

        /// <summary>TEST HOOK ONLY: forgets every purchase recorded by RecordPurchaseForTest.</summary>
        public static void ClearRecordedPurchasesForTest()
        {
            lock (Current.Recorded) Current.Recorded.Clear();
        }
    }
}
