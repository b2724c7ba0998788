using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Budget.Behaviors;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.ViewModels;
using EveryDollar.Extensions;
using EveryDollar.Shared.Transactions;
using Lorrivik.Logging.Core;
using Syncfusion.Maui.Calendar;
using DateTime = System.DateTime;

#if __ANDROID__
using View = Android.Views.View;
#endif

namespace EveryDollar.Domains.Budget.Pages;

public partial class BudgetPageOld
{
	private DataTemplate TransactionCoinTemplate => new(() =>
	{
		var coinView = new CoinView();
		coinView.DragStarting += TransactionCoinDragStart;
		coinView.DropCompleted += TransactionCoinDrop;
		return coinView;
	});
}

#if __ANDROID__
public class BudgetPageOldHandler: Microsoft.Maui.Handlers.PageHandler
{
	protected override Microsoft.Maui.Platform.ContentViewGroup CreatePlatformView()
	{
		return new BudgetPagePlatformView(Context) { CrossPlatformLayout = VirtualView };
	}

	protected override void ConnectHandler(Microsoft.Maui.Platform.ContentViewGroup platformView)
	{
		if (platformView is not BudgetPagePlatformView budgetPagePlatformView)
		{
			throw new ArgumentException("The Android platform view must be of type BudgetPagePlatformView");
		}
		
		base.ConnectHandler(budgetPagePlatformView);
	}
	
	private sealed class BudgetPagePlatformView: Microsoft.Maui.Platform.ContentViewGroup, View.IOnDragListener, View.IOnLongClickListener, View.IOnTouchListener
	{
		private BudgetPageOld? BudgetPage => CrossPlatformLayout as BudgetPageOld;
		public BudgetPagePlatformView(Android.Content.Context context) : base(context)
		{
			SetOnDragListener(this);
		}
		
		public override void SetOnDragListener(View.IOnDragListener? l)
		{
			if (l != null)
			{
				base.SetOnDragListener(this);
			}
		}
		
		public bool OnDrag(View? v, Android.Views.DragEvent? dragEvent)
		{
			if(dragEvent == null)
			{
				return false;
			}
			
			switch(dragEvent.Action)
			{
				case Android.Views.DragAction.Started:
					return true;
				case Android.Views.DragAction.Ended:
					StopScrollingBudgetGroupCollection();
					return true;
				case Android.Views.DragAction.Location:
					StartScrollingBudgetGroupCollection(dragEvent.GetY());
					return true;
				default:
					return false;
			}
		}
		
		public bool OnTouch(View? v, Android.Views.MotionEvent? e)
		{
			if(e == null)
			{
				return base.OnTouchEvent(e);
			}
			
			if(e.Action == Android.Views.MotionEventActions.Move)
			{
				StartScrollingBudgetGroupCollection(e.GetY());
				return true;
			}
			
			return base.OnTouchEvent(e);
		}
		
		public bool OnLongClick(View? v)
		{
			return true;
		}
		
		private void StopScrollingBudgetGroupCollection()
		{
			BudgetPage?.BudgetScrollView.StopScrolling();
		}
		
		private void StartScrollingBudgetGroupCollection(float dragY)
		{
			var direction = this.GetScrollVector(dragY);
			BudgetPage?.BudgetScrollView.StartScrolling(direction);
		}
	}
}
#endif
