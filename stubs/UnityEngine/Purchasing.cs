// Stand-in for the Unity IAP store (UnityEngine.Purchasing): no store is reached, so every
// product answers unpaid. Only a test's own call may give a product its receipt.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public class Product
    {
        public bool hasReceipt;
    }

    public class CodelessIAPStoreListener
    {
        public static readonly CodelessIAPStoreListener Instance = new CodelessIAPStoreListener();

        Dictionary<string, Product> products = new Dictionary<string, Product>();

        public Product GetProduct(string productId)
        {
            if (!products.ContainsKey(productId))
            {
                products[productId] = new Product();
            }
            return products[productId];
        }
    }
}
