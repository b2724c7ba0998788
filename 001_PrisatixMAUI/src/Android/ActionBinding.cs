/*
 * Wraps a native action handle so shared code can enter child actions, report events, values and
 * errors, and close the action. A null handle is accepted: the report and close calls then do
 * nothing, and the action counts as closed from the start. isOpen only reflects Cancel and
 * LeaveAction calls made through this wrapper.
 */
using Prisatix.MAUI.Native;

namespace Prisatix.MAUI.Android
{

    internal class ActionBinding : IActionBinding
    {

        private readonly Binding.Android.IDTXAction action;
        private bool isOpen;

        public ActionBinding(Binding.Android.IDTXAction action)
        {
            this.action = action;
            // A null native handle makes the wrapper start out closed.
            isOpen = action != null;
        }

        public void Cancel()
        {
            action?.Cancel();
            isOpen = false;
        }

        public IActionBinding EnterAction(string actionName)
        {
            // The child is entered with this native action as its parent, and the child wrapper is
            // closed if the native call returns null.
            return new ActionBinding(Binding.Android.Prisatix.EnterAction(actionName, action));
        }

        public string GetRequestTag(string url)
        {
            // The url argument is not used; the tag comes from the native action itself.
            return action.RequestTag;
        }

        public string GetRequestTagHeader()
        {
            return action.RequestTagHeader;
        }

        public bool IsActionOpen()
        {
            return isOpen;
        }

        public void LeaveAction()
        {
            action?.LeaveAction();
            isOpen = false;
        }

        public void ReportError(string errorName, int errorCode)
        {
            action?.ReportError(errorName, errorCode);
        }

        public void ReportEvent(string eventName)
        {
            action?.ReportEvent(eventName);
        }

        public void ReportValue(string valueName, int value)
        {
            action?.ReportValue(valueName, value);
        }

        public void ReportValue(string valueName, double value)
        {
            action?.ReportValue(valueName, value);
        }

        public void ReportValue(string valueName, string value)
        {
            action?.ReportValue(valueName, value);
        }
    }
}
