/*
 * Formats one purchase option, a store product paired with its subscription definition, into
 * display strings. Every string is computed on each read from the option and the trial flag given
 * at construction. Nothing here raises change notifications.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Shared.User.Models.Purchase;
using EveryDollar.Common;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.User.ViewModels.Purchase;

public class PurchaseOptionViewModel : ObservableObject
{
    private bool trialAvailable;

    public PurchaseOptionViewModel(PurchaseOption purchaseOption, bool trialAvailable)
    {
        this.trialAvailable = trialAvailable;
        this.PurchaseOption = purchaseOption;
    }

    public PurchaseOption PurchaseOption { get; }

    /// <summary>
    /// A one-month plan reads "Monthly for"; any other term, e.g. 6, reads "6 months for".
    /// </summary>
    public string DurationText => this.PurchaseOption.Subscription.DurationMonths == 1
        ? "Monthly for"
        : $"{this.PurchaseOption.Subscription.DurationMonths} months for";

    public string RenewalText
    {
        get
        {
            // Plans that do not auto-renew show no renewal line at all.
            if (!this.PurchaseOption.Subscription.AllowAutoRenew)
            {
                return string.Empty;
            }

            // The trial suffix needs both trial days in the definition and the flag passed in; 14
            // days with the flag gives " after 14-day free trial".
            var freeTrialText = this.PurchaseOption.Subscription.TrialDurationDays > 0 && this.trialAvailable
                ? $" after {this.PurchaseOption.Subscription.TrialDurationDays}-day free trial"
                : string.Empty;

            // An introductory offer with a nonzero price adds the regular LocalizedPrice, so a
            // yearly plan with both reads "Renews yearly at <price> after 14-day free trial".
            var introductoryPriceText = this.PurchaseOption.Product.HasIntroductoryPrice && this.PurchaseOption.Product.MicrosIntroductoryPrice != 0
                ? $" at {this.PurchaseOption.Product.LocalizedPrice}"
                : string.Empty;
            return this.PurchaseOption.Subscription.DurationMonths switch
            {
                1 => $"Renews monthly{introductoryPriceText}{freeTrialText}",
                12 => $"Renews yearly{introductoryPriceText}{freeTrialText}",
                _ => $"Renews every {this.PurchaseOption.Subscription.DurationMonths} months{introductoryPriceText}{freeTrialText}"
            };
        }
    }

    public string CurrentPriceText
    {
        get
        {
            // The introductory price is shown only when an offer exists, its micros amount is
            // nonzero and a localized string is present; a free introductory period therefore
            // shows the regular price.
            if (this.PurchaseOption.Product.HasIntroductoryPrice)
            {
                if (this.PurchaseOption.Product.MicrosIntroductoryPrice != 0)
                {
                    if (this.PurchaseOption.Product.LocalizedIntroductoryPrice is not null)
                    {
                        return this.PurchaseOption.Product.LocalizedIntroductoryPrice;
                    }
                }
            }
            
            return this.PurchaseOption.Product.LocalizedPrice;
        }
    }

    /// <summary>
    /// Zero hides the original price; otherwise the decimal gets a dollar sign in front, e.g. 59.99
    /// gives "$59.99".
    /// </summary>
    public string OriginalPriceText => this.PurchaseOption.OriginalPrice == decimal.Zero
            ? string.Empty
            : $"${this.PurchaseOption.OriginalPrice}";

    public string SavingsText => this.PurchaseOption.PercentSavings == 0
        ? string.Empty
        : $"*Save {this.PurchaseOption.PercentSavings}%";

    public string SavingsDisclaimerText
    {
        get
        {
            if (!this.PurchaseOption.ComparedPlanTermInMonths.HasValue)
            {
                return string.Empty;
            }
            
            // Terms of 1 and 12 get named plans; any other term, e.g. 6, gives "a 6-month plan".
            return this.PurchaseOption.ComparedPlanTermInMonths switch
            {
                1 => "*Savings compared to a monthly plan",
                12 => "*Savings compared to an annual plan",
                _ => $"*Savings compared to a {this.PurchaseOption.ComparedPlanTermInMonths}-month plan"
            };
        }
    }

    public string DurationTextTest => GetSubscriptionPeriod();

    public string YearlySavingsTextTest
    {
        get
        {
            return this.PurchaseOption.YearlySavings == 0
                ? string.Empty
                : $"Save {this.PurchaseOption.YearlySavings.ToWholeDollarCurrencyString()}";
        }
    }

    public string RenewalTextTest => GetRenewalText();

    /// <summary>
    /// Returns the store product id, not the backend SubscriptionId.
    /// </summary>
    public string SubscriptionId => this.PurchaseOption.Product.ProductId;

    private string GetSubscriptionPeriod()
    {
        return this.PurchaseOption.Subscription.DurationMonths switch
        {
            1 => "Monthly",
            12 => "12 Months",
            _ => $"{this.PurchaseOption.Subscription.DurationMonths} months"
        };
    }

    private string GetRenewalText()
    {
        // Unlike RenewalText, the trial wording here is fixed at 14 days and depends only on the
        // flag; terms other than 1 or 12 give an empty string.
        return this.PurchaseOption.Subscription.DurationMonths switch
        {
            1 when this.trialAvailable => "Renews monthly after 14-day free trial",
            1 => "Renews monthly",
            12 when this.trialAvailable => "Renews yearly after 14-day free trial",
            12 => "Renews yearly",
            _ => string.Empty
        };
    }
}
