// Stand-in for the Adjust SDK for Unity (com.adjust.sdk): attribution events are written to the log
// (Debug.Log) instead of being sent.
namespace com.adjust.sdk
{
    public class AdjustEvent
    {
        internal string eventToken;
        internal double? revenue;
        internal string currency;

        public AdjustEvent(string eventToken)
        {
            this.eventToken = eventToken;
        }

        public void setRevenue(double amount, string currency)
        {
            this.revenue = amount;
            this.currency = currency;
        }
    }

    public static class Adjust
    {
        public static void trackEvent(AdjustEvent adjustEvent)
        {
            UnityEngine.Debug.Log("Adjust event " + adjustEvent.eventToken
                + (adjustEvent.revenue.HasValue ? " revenue " + adjustEvent.revenue.Value + " " + adjustEvent.currency : ""));
        }
    }
}
