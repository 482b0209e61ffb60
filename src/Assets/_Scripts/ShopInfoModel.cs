/*
 * Holds an empty static type-to-array dictionary and a no-argument constructor.
 */
using System.Collections.Generic;
public class ShopInfoModel
{
    public ShopInfoModel() { }
    static Dictionary<string, ShopInfo[]> shopInfoDictionary = new Dictionary<string, ShopInfo[]>();
}
