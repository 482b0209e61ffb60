/*
 * Read-only record of one store product: id, display price text, numeric price, currency code,
 * title and description, all set once by the constructor.
 */
using UnityEngine;

public class ProductInfo
{
    private string productId;
    private string priceWord;
    private double priceAmount;
    private string priceCurrencyCode;
    private string title;
    private string description;
    /// <summary>
    /// Arguments map to fields in order, with name becoming Title and desc becoming Description; no
    /// value is checked.
    /// </summary>
    public ProductInfo(string pid, string pWord, double pAmount, string pCurCode, string name, string desc)
    {
        this.productId = pid;
        this.priceWord = pWord;
        this.priceAmount = pAmount;
        this.priceCurrencyCode = pCurCode;
        this.title = name;
        this.description = desc;
    }
    public string ProductId
    {
        get { return productId; }
    }
    public string PriceWord
    {
        get { return priceWord; }
    }
    public double PriceAmount
    {
        get { return priceAmount; }
    }
    public string PriceCurrencyCode
    {
        get { return priceCurrencyCode; }
    }
    public string Title
    {
        get { return title; }
    }
    public string Description
    {
        get { return description; }
    }
}
