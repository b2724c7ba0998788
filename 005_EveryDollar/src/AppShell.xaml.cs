/*
 * Builds the app's Shell. The constructor resolves ShellViewModel from the service provider, makes
 * it the binding context, fills the tab bar from one of two layouts chosen by the view model's
 * TabBarVariant, and then registers the global routes that map route strings to page types. Tabs
 * get their badges from view-model properties, either through bindings that resolve against the
 * shell's binding context or through PropertyChanged handlers on the view model. Every tab reports
 * its own selection as an ElementTapped event. The view model's flags are read only during
 * construction, so the tab layout and the conditional routes stay fixed for the life of this
 * shell.
 */
using EveryDollar.Common;
using EveryDollar.DebugMenu;
using EveryDollar.Domains.BankConnect.Pages;
using EveryDollar.Domains.Budget.Pages;
using EveryDollar.Domains.Dashboard.Views;
using EveryDollar.Domains.Insights.Pages;
using EveryDollar.Domains.PaycheckPlanning.Pages;
using EveryDollar.Domains.PersonalizedContent.Pages;
using EveryDollar.Domains.Profile.Pages;
using EveryDollar.Domains.Profile.Pages.Learn;
using EveryDollar.Domains.SmartMoney.Pages.Enrollment;
using EveryDollar.Domains.SmartMoney.Pages.Guides;
using EveryDollar.Domains.SmartMoney.Pages.OnPace;
using EveryDollar.Domains.SmartMoney.Pages.Recommendations;
using EveryDollar.Domains.Transactions.Pages;
using EveryDollar.Shared;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.Controls.BottomSheet;
using EveryDollar.Shared.Controls.Navigation;
using EveryDollar.Shared.Pages;
using EveryDollar.Shared.User.Pages;
using EveryDollar.Shared.ViewModels;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile.Events;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppShell
    {
        /// <summary>
        /// Set once in the constructor and read by the tab builders and by the two instance route
        /// methods. Changing TabBarVariant, IsSmartMoneyEnabled or BudgetVirtualListViewEnabled
        /// later rebuilds neither tabs nor routes.
        /// </summary>
        private readonly ShellViewModel viewModel;

        public AppShell()
        {
            InitializeComponent();
            // This must come first: AddTabBarItems, RegisterProfileRoutes and
            // RegisterSmartMoneySmartMovesRoutes all dereference viewModel. The tabs' SetBinding
            // calls name view-model properties as paths, and they resolve against this
            // BindingContext once the tabs join the shell's Items.
            BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<ShellViewModel>();
            AddTabBarItems();
            this.AddSharedRoutes();

            // Routing.RegisterRoute is static and app-wide. Several page types are registered
            // under more than one route string (HowFundsWorkModal,
            // BudgetItemFillScheduleDetailsPage, UnitPage, HelpPage, FeedbackPage,
            // RecommendationDetailsPage), so the same page can be pushed from different parent
            // locations.
            RegisterGlobalRoutes();
            RegisterAppLaunchRoutes();
            RegisterAccountRoutes();
            RegisterBudgetRoutes();
            RegisterTransactionsRoutes();
            RegisterPaycheckPlanningRoutes();
            RegisterGuidesRoutes();
            RegisterSmartMoneyOnboardingRoutes();
            RegisterRecommendationRoutes();
            RegisterProfileRoutes();
            RegisterSmartMoneySmartMovesRoutes();
        }

        /// <summary>
        /// The "accounts" prefix matches the Route of the Accounts tab's ShellContent, which ties
        /// these pages to that tab's navigation stack.
        /// </summary>
        static void RegisterAccountRoutes()
        {
            Routing.RegisterRoute("accounts/InstitutionSearchPage", typeof(InstitutionSearchPage));
            Routing.RegisterRoute("accounts/AccountPage", typeof(AccountPage));
        }

        static void RegisterBudgetRoutes()
        {
            // The details page is a root route, and its sub-pages are registered beneath it as
            // children.
            Routing.RegisterRoute("BudgetItemDetailsPage", typeof(BudgetItemDetailsPage));
            Routing.RegisterRoute("BudgetItemDetailsPage/BudgetItemDueDateDetailsPage", typeof(BudgetItemDueDateDetailsPage));
            Routing.RegisterRoute("BudgetItemDetailsPage/BudgetItemFillScheduleDetailsPage", typeof(BudgetItemFillScheduleDetailsPage));
            Routing.RegisterRoute("BudgetItemDetailsPage/BudgetItemFundDetailsPage", typeof(BudgetItemFundDetailsPage));
            Routing.RegisterRoute("BudgetItemDetailsPage/BudgetItemFundPrimerPage", typeof(BudgetItemFundPrimerPage));
            // HowFundsWorkModal is registered twice, under the fund primer and under fund details,
            // so it resolves from either parent route.
            Routing.RegisterRoute("BudgetItemDetailsPage/BudgetItemFundPrimerPage/HowFundsWorkModal", typeof(HowFundsWorkModal));
            Routing.RegisterRoute("BudgetItemDetailsPage/BudgetItemGoalDetailsPage", typeof(BudgetItemGoalDetailsPage));
            Routing.RegisterRoute("BudgetItemDetailsPage/BudgetItemLegacyDebtDetailsPage", typeof(BudgetItemLegacyDebtDetailsPage));
            Routing.RegisterRoute("BudgetItemDetailsPage/BudgetItemFundDetailsPage/HowFundsWorkModal", typeof(HowFundsWorkModal));
            // The snowball debt page is its own root route rather than a child of
            // BudgetItemDetailsPage, and SelectDebtTypePage hangs off it.
            Routing.RegisterRoute("BudgetItemSnowballDebtDetailsPage", typeof(BudgetItemSnowballDebtDetailsPage));
            Routing.RegisterRoute("BudgetItemSnowballDebtDetailsPage/SelectDebtTypePage", typeof(SelectDebtTypePage));
        }

        static void RegisterAppLaunchRoutes()
        {
            Routing.RegisterRoute("AppTrackingPage", typeof(AppTrackingPage));
            Routing.RegisterRoute("NotificationPrimerPage", typeof(NotificationPrimerPage));
        }
        static void RegisterGlobalRoutes()
        {
            // These global routes have no parent prefix. A few of the same page types (HelpPage,
            // FeedbackPage, LearnToBudgetPage, AuthenticatedWebViewPage) are also registered under
            // "profile/" in RegisterProfileRoutes.
            Routing.RegisterRoute("DebugMenuPage", typeof(DebugMenuPage));
            Routing.RegisterRoute("TermsOfUseModal", typeof(TermsOfUseModal));
            Routing.RegisterRoute("PrivacyPolicyModal", typeof(PrivacyPolicyModal));
            Routing.RegisterRoute("UpgradePrimerPage", typeof(UpgradePrimerPage));
            Routing.RegisterRoute("LorrivikPlusUpgradePrimerPage", typeof(LorrivikPlusUpgradePrimerPage));
            Routing.RegisterRoute("DashboardPage", typeof(DashboardPage));
            Routing.RegisterRoute("UpgradePurchasePage", typeof(UpgradePurchasePage));
            Routing.RegisterRoute("UpgradeTestPurchasePage", typeof(UpgradeTestPurchasePage));
            Routing.RegisterRoute("LorrivikPlusUpgradePurchasePage", typeof(LorrivikPlusUpgradePurchasePage));
            Routing.RegisterRoute("UpgradeSuccessPage", typeof(UpgradeSuccessPage));
            Routing.RegisterRoute("PaycheckPlanningTrialPrimer", typeof(PaycheckPlanningTrialPrimer));
            Routing.RegisterRoute("ResetBudgetPage", typeof(ResetBudgetPage));
            Routing.RegisterRoute("ConfirmSubscriptionPage", typeof(ConfirmSubscriptionPage));
            Routing.RegisterRoute("InsightsUpgradePrimer", typeof(InsightsUpgradePrimer));
            Routing.RegisterRoute("AccountsLoadedPageModal", typeof(AccountsLoadedPageModal));
            Routing.RegisterRoute("LearnVideoPage", typeof(LearnVideoPage));
            Routing.RegisterRoute("UpgradeFailedPage", typeof(UpgradeFailedPage));
            Routing.RegisterRoute("LearnToBudgetPage", typeof(LearnToBudgetPage));
            Routing.RegisterRoute("FeedbackPage", typeof(FeedbackPage));
            Routing.RegisterRoute("WheelOfHappinessPage", typeof(WheelOfHappinessPage));
            Routing.RegisterRoute("HelpPage", typeof(HelpPage));
            Routing.RegisterRoute("BottomSheetModal", typeof(BottomSheetModal));
            Routing.RegisterRoute("LessonLibraryPage", typeof(LessonLibraryPage));
            Routing.RegisterRoute("AuthenticatedModalWebView", typeof(AuthenticatedModalWebView));
            Routing.RegisterRoute("AuthenticatedWebViewPage", typeof(AuthenticatedWebViewPage));
        }

        static void RegisterPaycheckPlanningRoutes()
        {
            // The "budget/" prefix matches the Budget tab's ShellContent route.
            // BudgetItemFillScheduleDetailsPage is reachable here under PaycheckPlanningPage as
            // well as under BudgetItemDetailsPage.
            Routing.RegisterRoute("budget/StartingBufferDetailsPage", typeof(StartingBufferDetailsPage));
            Routing.RegisterRoute("budget/PaycheckPlanningPage", typeof(PaycheckPlanningPage));
            Routing.RegisterRoute("budget/PaycheckPlanningPage/BudgetItemFillScheduleDetailsPage", typeof(BudgetItemFillScheduleDetailsPage));
        }

        /// <summary>
        /// This is an instance method because it reads viewModel.TabBarVariant. With the Default
        /// variant, ProfileTab already supplies the "profile" route through its ShellContent, so no
        /// second registration is made. With the Dashboard variant, BuildDashboardTabBar leaves out
        /// ProfileTab, so "profile" is registered here as a pushable page instead.
        /// </summary>
        void RegisterProfileRoutes()
        {
            // Profile has conditional routing information too! It doesn't register itself if it's inside of a tabbar.
            if (viewModel.TabBarVariant != TabBarVariant.Default)
            {
                Routing.RegisterRoute("profile", typeof(ProfilePage));
            }

            // Profile pages always need to be routable because Favorites depend on them
            Routing.RegisterRoute("profile/RemindersPage", typeof(RemindersPage));
            Routing.RegisterRoute("profile/LearnToBudgetPage", typeof(LearnToBudgetPage));
            Routing.RegisterRoute("profile/SettingsPage", typeof(SettingsPage));
            // AuthenticatedWebViewPage is also a global route. This registration nests it under
            // the settings page.
            Routing.RegisterRoute("profile/SettingsPage/AuthenticatedWebViewPage", typeof(AuthenticatedWebViewPage));
            Routing.RegisterRoute("profile/LorrivikProsPage", typeof(LorrivikProsPage));
            Routing.RegisterRoute("profile/HelpPage", typeof(HelpPage));
            Routing.RegisterRoute("profile/AboutPage", typeof(AboutPage));
            Routing.RegisterRoute("profile/AboutPage/TermsOfUsePage", typeof(TermsOfUsePage));
            Routing.RegisterRoute("profile/AboutPage/PrivacyPolicyPage", typeof(PrivacyPolicyPage));
            Routing.RegisterRoute("profile/FeedbackPage", typeof(FeedbackPage));
            Routing.RegisterRoute("profile/FeatureRequestPage", typeof(FeatureRequestPage));
            Routing.RegisterRoute("profile/ContentFeedPage", typeof(ContentFeedPage));
            Routing.RegisterRoute("profile/WeldaRexPage", typeof(WeldaRexPage));
        }

        static void RegisterTransactionsRoutes()
        {
            // Edit and budget-item selection are root routes. The deleted list sits under the
            // Transactions tab's "transactions" route.
            Routing.RegisterRoute("EditTransactionPage", typeof(EditTransactionPage));
            Routing.RegisterRoute("transactions/DeletedTransactionsPage", typeof(DeletedTransactionsPage));
            Routing.RegisterRoute("SelectBudgetItemsPage", typeof(SelectBudgetItemsPage));
        }

        static void RegisterGuidesRoutes()
        {
            // UnitPage is both a root route and a child of lessons/ModulePage. "lessons" is a
            // registered route to GuidesPage, not a tab.
            Routing.RegisterRoute("UnitPage", typeof(UnitPage));
            Routing.RegisterRoute("lessons", typeof(GuidesPage));
            Routing.RegisterRoute("lessons/ModulePage", typeof(ModulePage));
            Routing.RegisterRoute("lessons/ModulePage/UnitPage", typeof(UnitPage));
        }

        static void RegisterRecommendationRoutes()
        {
            // These are registered whatever the tab variant, under the "dashboard" path that
            // DashboardTab uses as its ShellContent route.
            Routing.RegisterRoute("/dashboard/RecommendationDetailsPage", typeof(RecommendationDetailsPage));
            Routing.RegisterRoute("/dashboard/RecommendationCelebrationPage", typeof(RecommendationCelebrationPage));
        }

        /// <summary>
        /// When IsSmartMoneyEnabled is false at construction, none of these three routes are
        /// registered for this shell, so the SmartMoves paths cannot be resolved.
        /// RecommendationDetailsPage and RecommendationCelebrationPage are nested here as a second
        /// registration beside their direct dashboard routes.
        /// </summary>
        void RegisterSmartMoneySmartMovesRoutes()
        {
            if (!viewModel.IsSmartMoneyEnabled)
            {
                return;
            }

            Routing.RegisterRoute("/dashboard/SmartMovesPage", typeof(SmartMovesPage));
            Routing.RegisterRoute("/dashboard/SmartMovesPage/RecommendationDetailsPage", typeof(RecommendationDetailsPage));
            Routing.RegisterRoute("/dashboard/SmartMovesPage/RecommendationDetailsPage/RecommendationCelebrationPage", typeof(RecommendationCelebrationPage));
        }

        static void RegisterSmartMoneyOnboardingRoutes()
        {
            Routing.RegisterRoute("GetYourPersonalizedPlanPage", typeof(GetYourPersonalizedPlanPage));
            Routing.RegisterRoute("RecommendationsPrimerPage", typeof(RecommendationsPrimerPage));
            Routing.RegisterRoute("RecommendationOnboardingResultsPage", typeof(RecommendationOnboardingResultsPage));
            Routing.RegisterRoute("SmartMoneyExpectationsPage", typeof(SmartMoneyExpectationsPage));
            Routing.RegisterRoute("SmartMoneyOptInPage", typeof(SmartMoneyOptInPage));
        }

        /// <summary>
        /// Every tab built in this class attaches this handler. It fires on any tab property
        /// change, but it tracks only when IsChecked becomes true. Switching from Budget to
        /// Accounts therefore records one ElementTapped with Screen "AppShell" and Element
        /// "Accounts"; the Budget tab being unchecked is ignored.
        /// </summary>
        private void TabPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (sender is not Tab tab)
            {
                return;
            }

            if (e.PropertyName == Tab.IsCheckedProperty.PropertyName && tab.IsChecked)
            {
                new ElementTapped
                {
                    Screen = nameof(AppShell),
                    Element = tab.Title,
                }.Track();
            }
        }

        /// <summary>
        /// The Dashboard variant gives Today, Budget, Transactions, Accounts and Insights, with no
        /// Profile tab. Any other variant gives Budget, Transactions, Accounts, Insights and
        /// Profile. The tabs are appended in list order, which is the order they appear in.
        /// </summary>
        private void AddTabBarItems()
        {
            var tabBar = viewModel.TabBarVariant == TabBarVariant.Dashboard
                ? BuildDashboardTabBar()
                : BuildDefaultTabBar();

            foreach (var tab in tabBar)
            {
                Items.Add(tab);
            }
        }

        private List<Tab> BuildDefaultTabBar()
        {
            return
            [
                BudgetTab(),
                TransactionsTab(),
                AccountsTab(),
                InsightsTab(),
                ProfileTab(),
            ];
        }

        private List<Tab> BuildDashboardTabBar()
        {
            return
            [
                DashboardTab(),
                BudgetTab(),
                TransactionsTab(),
                AccountsTab(),
                InsightsTab(),
            ];
        }

        /// <summary>
        /// The "accounts" route here is the prefix that RegisterAccountRoutes builds on.
        /// </summary>
        private Tab AccountsTab()
        {
            var accountsTab = new Tab
            {
                Title = "Accounts",
                AutomationId = "AccountsTab",
                Icon = "tab_icon_accounts",
                Items =
                {
                    new ShellContent
                    {
                        Content = new AccountsPage(),
                        Route = "accounts",
                    },
                },
            };

            // Setting the color of a pill badge can only be done before the object it's on is rendered
            // We get around this by setting the static value and binding the instance value to it.
            Badge.SetBackgroundColor(accountsTab, RdsColors.Jade.ToColor());
            // The attached property gets the current value first, and the binding then keeps it in
            // step with ShowPremiumTags. The badge text is bound straight to
            // HasAccountsInDistress.
            Badge.SetShowPremiumTag(accountsTab, viewModel.ShowPremiumTags);
            accountsTab.SetBinding(Badge.ShowPremiumTagProperty, nameof(viewModel.ShowPremiumTags));
            accountsTab.SetBinding(Badge.TextProperty, nameof(viewModel.HasAccountsInDistress));

            // Each tab builder subscribes to TabPropertyChanged so that selection analytics cover
            // every tab.
            accountsTab.PropertyChanged += TabPropertyChanged;

            return accountsTab;
        }

        private Tab BudgetTab()
        {
            var budgetTab = new Tab
            {
                Title = "Budget",
                AutomationId = "BudgetTab",
                Icon = "tab_icon_budget",
                Items =
                {
                    new ShellContent
                    {
                        // The budget page implementation is chosen once from
                        // BudgetVirtualListViewEnabled when the tab is built.
                        Content = viewModel.BudgetVirtualListViewEnabled ? new BudgetPage() : new BudgetPageOld(),
                        Route = "budget",
                    },
                },
            };

            budgetTab.PropertyChanged += TabPropertyChanged;

            return budgetTab;
        }

        private Tab InsightsTab()
        {
            var insightsTab = new Tab()
            {
                Title = "Insights",
                AutomationId = "InsightsTab",
                Icon = "tab_icon_insights",
                Items =
                {
                    new ShellContent
                    {
                        Content = new InsightsPage(),
                        Route = "insights",
                    },
                },
            };

            // This uses the same initial-value-then-binding pattern as the Accounts tab, without
            // the colour or the text binding.
            Badge.SetShowPremiumTag(insightsTab, viewModel.ShowPremiumTags);
            insightsTab.SetBinding(Badge.ShowPremiumTagProperty, nameof(viewModel.ShowPremiumTags));
            insightsTab.PropertyChanged += TabPropertyChanged;

            return insightsTab;
        }

        private Tab ProfileTab()
        {
            var profileTab = new Tab
            {
                Title = "Profile",
                AutomationId = "ProfileTab",
                Icon = "tab_icon_profile",
                Items =
                {
                    new ShellContent
                    {
                        Content = new ProfilePage(),
                        Route = "profile",
                    },
                },
            };

            // The notification dot does not use a binding. The view model's PropertyChanged is
            // filtered by property name and pushes HasNotifications onto the tab. The lambda
            // captures profileTab, so the view model's event keeps a reference to the tab.
            Badge.SetShowNotification(profileTab, viewModel.HasNotifications);
            viewModel.PropertyChanged += (_, args) =>
            {
                if (args.PropertyName == nameof(viewModel.HasNotifications))
                {
                    Badge.SetShowNotification(profileTab, viewModel.HasNotifications);
                }
            };

            profileTab.PropertyChanged += TabPropertyChanged;

            return profileTab;
        }

        private Tab TransactionsTab()
        {
            var transactionsTab = new Tab
            {
                Title = "Transactions",
                AutomationId = "TransactionsTab",
                Icon = "tab_icon_transactions",
                Items =
                {
                    new ShellContent
                    {
                        Content = new TransactionsPage(),
                        Route = "transactions",
                    },
                },
            };

            // This follows the Profile tab pattern: the initial value is set here and later
            // updates come through a name-filtered PropertyChanged handler that captures this tab.
            Badge.SetShowNotification(transactionsTab, viewModel.ShowTransactionsBadge);
            viewModel.PropertyChanged += (_, args) =>
            {
                if (args.PropertyName == nameof(viewModel.ShowTransactionsBadge))
                {
                    Badge.SetShowNotification(transactionsTab, viewModel.ShowTransactionsBadge);
                }
            };

            transactionsTab.PropertyChanged += TabPropertyChanged;

            return transactionsTab;
        }

        private Tab DashboardTab()
        {
            // Every other tab page is created with new, but the dashboard page is resolved from
            // the service provider, so its dependencies and lifetime follow its container
            // registration. Only the Dashboard variant calls this.
            var dashboard = Startup.ServiceProvider.GetRequiredService<DashboardPage>();

            var dashboardTab = new Tab
            {
                Title = "Today",
                AutomationId = "DashboardTab",
                Icon = "tab_icon_home",
                Items =
                {
                    new ShellContent
                    {
                        Content = dashboard,
                        Route = "dashboard",
                    },
                },
            };

            dashboardTab.PropertyChanged += TabPropertyChanged;

            return dashboardTab;
        }
    }
}
