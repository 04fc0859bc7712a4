// Stand-in for the store's product list: five coin packs, then unlock levels, unlock bikes, both.
public class OBMENOInApps
{
    public static OBMENOInApps Instance = new OBMENOInApps();
    public string[] allSkus = { "coins_pack1", "coins_pack2", "coins_pack3", "coins_pack4", "coins_pack5", "unlock_levels", "unlock_bikes", "unlock_levels_bikes" };
}
