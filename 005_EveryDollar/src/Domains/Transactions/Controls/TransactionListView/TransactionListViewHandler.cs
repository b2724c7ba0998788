/*
 * Tunes the Android list behind the transaction view. It overrides ItemMaxRecyclerViews to 25 and
 * keeps ten off-screen item views cached on each RecyclerView it creates.
 */
using AndroidX.RecyclerView.Widget;
using Microsoft.Maui;

namespace EveryDollar.Domains.Transactions.Controls.TransactionListView;

#pragma warning disable CS0618
public class TransactionListViewHandler : VirtualListViewHandler
{
  protected override int ItemMaxRecyclerViews => 25;

  protected override RecyclerView CreateRecyclerView()
  {
    var recyclerView = base.CreateRecyclerView();
    recyclerView.SetItemViewCacheSize(10);
    return recyclerView;
  }
}
#pragma warning restore CS0618
