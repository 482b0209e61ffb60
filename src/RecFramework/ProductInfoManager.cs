/*
 * Keeps one shared list of ProductInfo entries. GetInstance lazily creates the single manager,
 * InitProduct empties the list, AddProduct appends entries and GetProduct looks one up by id.
 * Either InitProduct or AddProduct creates the list on first use, and before that GetProduct
 * returns null.
 */
using System.Collections;

public class ProductInfoManager
{
    private static ProductInfoManager instance;
    private ArrayList productInfoList;
    public static ProductInfoManager GetInstance()
    {
        if (instance == null)
        {
            instance = new ProductInfoManager();
        }
        return instance;
    }
    public void InitProduct()
    {
        if (productInfoList == null)
        {
            productInfoList = new ArrayList();
        }
        if (productInfoList.Count != 0)
        {
            productInfoList.Clear();
        }
    }
    public void AddProduct(string pid, string pWord, double pAmount, string pCurCode, string name, string desc)
    {
        if (productInfoList == null)
        {
            productInfoList = new ArrayList();
        }
        ProductInfo product = new ProductInfo(pid, pWord, pAmount, pCurCode, name, desc);
        productInfoList.Add(product);
    }
    /// <summary>
    /// Linear scan returning the first entry whose id equals pid, so with duplicate ids the
    /// earliest added wins; null when nothing matches.
    /// </summary>
    public ProductInfo GetProduct(string pid)
    {
        if (productInfoList == null)
        {
            return null;
        }
        foreach (ProductInfo info in productInfoList)
        {
            if (info != null && info.ProductId.Equals(pid))
            {
                return info;
            }
        }
        return null;
    }
}
