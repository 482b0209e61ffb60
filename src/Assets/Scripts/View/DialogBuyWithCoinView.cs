/*
 * Fills a not-enough-coins dialog with the current, missing and suggested coin amounts. The
 * suggested pack's price text comes from a store product when one is found, and from the shop data
 * otherwise. After filling, it hides the suggestion label and confirm button by zero scale, shows
 * a native Android toast and starts the move-out animation. Controllers set delConfirm and
 * delCancel, which Start attaches to the buttons, and two helpers log the hierarchy and label
 * texts.
 */
using Pain;
using UnityEngine;

public class DialogBuyWithCoinView : AbstractView
{
    private CommonController commonController;
    public UITexture mask;
    public GameObject panMain;
    public UILabel title;
    public UILabel titleCurrentCoin;
    public UILabel labelCurrentCoin;
    public UILabel titleLackCoin;
    public UILabel labelLackCoin;
    public UILabel titleSuggestCoin;
    public UILabel labelSuggestCoin;
    public LabelButtonWidget btnConfirm;
    public LabelButtonWidget btnCancel;
    private bool scaleAble = true;
    /// <summary>
    /// Must be assigned before Start, which reads it only once.
    /// </summary>
    public UIEventListener.VoidDelegate delConfirm;
    public UIEventListener.VoidDelegate delCancel;
    public UIEventListener.VoidDelegate delConfirmAdditional;
    public UIEventListener.VoidDelegate delCancelAdditional;

    public DialogBuyWithCoinView()
    {
    }

    public void InitDialog(CommonController commonController, string title, int productCoins, ShopInfo suggest, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel, int confirmStr)
    {
        UnityEngine.Debug.Log("!! DialogBuyWithCoinView InitDialog =======");
        this.commonController = commonController;
        this.delConfirmAdditional = delConfirm;
        this.delCancelAdditional = delCancel;
        this.title.text = title;
        this.btnCancel.SetLabel(0x211);
        this.btnConfirm.SetLabel(confirmStr);
        this.titleCurrentCoin.text = i18n.GetString(0x20e);
        this.titleLackCoin.text = i18n.GetString(0x20f);
        this.titleSuggestCoin.text = i18n.GetString(0x210);
        this.labelCurrentCoin.text = string.Format(i18n.GetString(0x214), GameSettings.CountCoin);
        // {1} is the shortfall: with productCoins 500 and 320 coins owned it shows 180, and it
        // goes negative when the player already has enough.
        this.labelLackCoin.text = string.Format(i18n.GetString(0x215), productCoins, productCoins - GameSettings.CountCoin);
        // PharseCurrency is in hundredths, so 600 shows as 6; this first value is always replaced
        // below.
        string suggestText = string.Format(i18n.GetString(0x216), ((float) suggest.PharseCurrency) / 100f, suggest.GoodAmountOrId);
        int payPoint = PaymentSettings.GetPayPointFromBuyID(suggest.Id);
        ProductInfo product = null;
        // A store product is looked up only when the suggested pack has a pay point and the pay
        // way matches; a pay code equal to "0000" skips the lookup.
        if (payPoint != -1 && Payment.CurrentPayWay == 524288)
        {
            string payCode = ((PayAnd_Intouch) Payment.PayPlugin).GetPayCode(payPoint);
            if (!payCode.Equals("0000"))
            {
                product = ProductInfoManager.GetInstance().GetProduct(payCode);
            }
        }

        // Without a store product the price falls back to the shop data, prefixed with "USD "
        // under that same pay way.
        if (product == null)
        {
            if (Payment.CurrentPayWay == 524288)
            {
                suggestText = string.Format(i18n.GetString(0x216), ("USD " + (((float) suggest.PharseCurrency) / 100f)), suggest.GoodAmountOrId);
            }
            else
            {
                suggestText = string.Format(i18n.GetString(0x216), ((float) suggest.PharseCurrency) / 100f, suggest.GoodAmountOrId);
            }
        }
        else
        {
            suggestText = string.Format(i18n.GetString(0x216), product.PriceWord, suggest.GoodAmountOrId);
        }

        this.labelSuggestCoin.text = suggestText;
        // With time slowed or paused the panel won't scale, so ScaleAble tells the controller to
        // remove the dialog at once instead of waiting on the 0.2 s Invoke, which runs on scaled
        // time.
        if (Time.timeScale < 1f)
        {
            this.DisableScale();
        }
        // A missing child is skipped; a found one is shrunk to zero scale, so it stays active but
        // invisible.
        if (base.transform.Find("PanMain/Content/LabelSuggest") != null)
        {
            base.transform.Find("PanMain/Content/LabelSuggest").localScale = Vector3.zero;
        }
        if (base.transform.Find("PanMain/BtnConfirm") != null)
        {
            base.transform.Find("PanMain/BtnConfirm").localScale = Vector3.zero;
        }
        // Goes through JNI, so it only works on an Android player.
        this.toastText("金币不足");
        this.MoveOut();
    }

    public void DisableScale()
    {
        this.panMain.GetComponent<SwitchScaleWidget>().scaleAble = false;
        this.scaleAble = false;
    }
    private void Start()
    {
        this.btnConfirm.SetDelegate(this.delConfirm);
        this.btnCancel.SetDelegate(this.delCancel);
    }
    public void MoveOut()
    {
        UnityEngine.Debug.Log("!! DialogBuyWithCoinView MoveOut ============");
        this.panMain.GetComponent<SwitchScaleWidget>().Out();
        // Each call adds another TweenAlpha, fading the whole dialog from opaque to transparent in
        // 0.2 s.
        TweenAlpha alpha = base.gameObject.AddComponent<TweenAlpha>();
        alpha.from = 1f;
        alpha.to = 0f;
        alpha.duration = 0.2f;
        alpha.method = UITweener.Method.EaseOut;
    }
    public CommonController CommonController
    {
        get
        {
            return this.commonController;
        }
    }
    public bool ScaleAble
    {
        get
        {
            return this.scaleAble;
        }}

    /// <summary>
    /// Logs each descendant's name with its parent's name, recursing depth first.
    /// </summary>
    private void OnShowChild(Transform parent)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            UnityEngine.Debug.Log("!!父对象的名字是" + parent.name + "子对象的名字是" + parent.GetChild(i).name);
            this.OnShowChild(parent.GetChild(i));
        }
    }

    private void OnShowText(Transform transform)
    {
        UILabel[] componentsInChildren = transform.GetComponentsInChildren<UILabel>();
        for (int i = 0; i < componentsInChildren.Length; i++)
        {
            UnityEngine.Debug.Log((("!!字体父对象的名字是：" + componentsInChildren[i].transform.parent.name) + "字体的名字是：" + componentsInChildren[i].transform.name) + "字体是" + componentsInChildren[i].text);
        }
    }
   
    private void toastText(object str)
    {
        AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaClass toast = new AndroidJavaClass("android.widget.Toast");
        AndroidJavaObject context = activity.Call<AndroidJavaObject>("getApplicationContext", new object[0]);

        // Android toasts must be created on the UI thread, so makeText runs in a Runnable posted
        // with runOnUiThread; str becomes a Java String there.
        activity.Call("runOnUiThread", new object[] { new AndroidJavaRunnable(() =>
            {
                AndroidJavaObject message = new AndroidJavaObject("java.lang.String", new object[] { str.ToString() });
                toast.CallStatic<AndroidJavaObject>("makeText", new object[] { context, message, toast.GetStatic<int>("LENGTH_SHORT") }).Call("show", new object[0]);
            }) });
    }
}
