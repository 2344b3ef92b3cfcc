/*
 * Forwards the SDK's Java buy-process callbacks to plain C# delegates. Success passes the BuyData
 * and URL on, while cancellation and any error both invoke FailBuyAction and drop the error code.
 * Unset delegates are skipped.
 */
using Java.Lang;
using RU.Selnelin.Core.Buy.Object;
using RU.Selnelin.Core.Buy.Query;
using System;

namespace JalvaVan.Droid.Services.Aviasales
{
    public class BuyProcessListener : Java.Lang.Object, IBuyProcessListener
    {
        public delegate void OnSuccessDelegate(BuyData data, string url);
        public OnSuccessDelegate OnSuccessAction;
        public Action FailBuyAction;
        public void OnCanceled()
        {
            FailBuyAction?.Invoke();
        }

        public void OnError(int error)
        {
            FailBuyAction?.Invoke();
        }

        public void OnSuccess(BuyData data, string url)
        {
            OnSuccessAction?.Invoke(data, url);
        }
    }
}
