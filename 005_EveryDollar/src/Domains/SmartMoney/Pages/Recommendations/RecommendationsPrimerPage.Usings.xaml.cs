using EveryDollar.Domains.SmartMoney.Common;
using EveryDollar.Domains.SmartMoney.ViewModels;
using LorrivikPlus.Optimizely.Configuration;
using LorrivikPlus.Optimizely.Enums;
using LorrivikPlus.Optimizely.Interfaces;
using LorrivikPlus.Optimizely.Services;

namespace EveryDollar.Domains.SmartMoney.Pages.Recommendations;

public sealed partial class RecommendationsPrimerPage : ContentPage
{
}
