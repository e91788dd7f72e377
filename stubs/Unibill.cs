// Stand-in for Unibill, an in-app purchase service (not the service): it records each product asked
// for and buys nothing, so every purchase stays unpaid.
using System.Collections.Generic;

public static class Unibiller
{
    public static readonly List<string> requested = new List<string>();

    public static void initiatePurchase(string purchasableId) => requested.Add(purchasableId);
}
