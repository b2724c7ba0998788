/*
 * Log events for the in-app purchase flow. Each record returns a fixed event id string and yields
 * name and getter pairs for its properties. The getters are lambdas, so a value is read when the
 * function is invoked, not when the pair is yielded.
 */
using System;
using System.Collections.Generic;
using Lorrivik.Logging.Core;

namespace InAppPurchase.Events
{
  public record GetSubscriptionsFailed : EventBase
  {
    public string ProductIds { get; set; }

    public string PurchaseError { get; set; }

    protected override string GetEventId() => "InAppPurchase.Events.GetSubscriptionsFailed";

    /// <summary>
    /// Each name matches its property's name, so the logged field names follow the record's
    /// properties.
    /// </summary>
    protected override IEnumerable<(string, Func<object>)> EventPropertyGetters()
    {
      yield return ("ProductIds", () => ProductIds);
      yield return ("PurchaseError", () => PurchaseError);
    }
  }

  public record PurchaseSubscriptionFailed : EventBase
  {
    public string SubscriptionId { get; set; }

    public string ProductId { get; set; }

    public string PurchaseError { get; set; }

    protected override string GetEventId() => "InAppPurchase.Events.PurchaseSubscriptionFailed";

    protected override IEnumerable<(string, Func<object>)> EventPropertyGetters()
    {
      yield return ("SubscriptionId", () => SubscriptionId);
      yield return ("ProductId", () => ProductId);
      yield return ("PurchaseError", () => PurchaseError);
    }
  }

  public record PurchaseSubscriptionNotAcknowledged : EventBase
  {
    public string SubscriptionId { get; set; }

    public string ProductId { get; set; }

    public string PurchaseState { get; set; }

    public string PurchaseId { get; set; }

    protected override string GetEventId() => "InAppPurchase.Events.PurchaseSubscriptionNotAcknowledged";

    /// <summary>
    /// PurchaseState is carried as text rather than as an enum, like every other property here.
    /// </summary>
    protected override IEnumerable<(string, Func<object>)> EventPropertyGetters()
    {
      yield return ("SubscriptionId", () => SubscriptionId);
      yield return ("ProductId", () => ProductId);
      yield return ("PurchaseState", () => PurchaseState);
      yield return ("PurchaseId", () => PurchaseId);
    }
  }
}
