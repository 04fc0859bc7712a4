// Stand-in for the billing plug-in: every purchase answers unpaid, so nothing is bought.
using UnityEngine;

public class GoogleIAB
{
    public static void purchaseProduct(string sku)
    {
        Debug.Log("Purchase " + sku + ": unpaid, nothing bought");
    }
}
