/*
 * Wraps a native web request timing and, whenever timing stops, tells the native auto action that
 * the request linked to an action id has finished. The action id is parsed once in the constructor
 * from the request tag; both stop overloads end the native timing before sending that
 * notification.
 */
using Prisatix.MAUI.Native;

namespace Prisatix.MAUI.Android
{

    internal class WebRequestTimingBinding : IWebRequestTimingBinding
    {
        private readonly Binding.Android.WebRequestTiming webRequestTiming;
        private readonly Binding.Android.DTXAutoAction autoAction;
        private readonly long actionId = -1L;

        public WebRequestTimingBinding(Binding.Android.WebRequestTiming webRequestTiming, string tag)
        {
            this.webRequestTiming = webRequestTiming;
            autoAction = Binding.Android.DTXAutoAction.AutoAction;
            // Example: the tag "MT_a_b_c_d_e_42_f_g" splits into 9 parts, ar[6] is "42", so
            // actionId becomes 42; a tag with any other part count keeps -1.
            if (tag != null && tag.StartsWith("MT_"))
            {
                string[] ar = tag.Split('_');
                if (ar.Length == 9)
                {
                    try
                    {
                        actionId = long.Parse(ar[6]);
                    }
                    catch
                    {
                        // A non-numeric or overflowing field throws in long.Parse, and the id
                        // falls back to -1, which suppresses the finish notification.
                        actionId = -1L;
                    }
                }
            }
        }

        public void StartWebRequestTiming()
        {
            webRequestTiming.StartWebRequestTiming();
        }

        public void StopWebRequestTiming()
        {
            webRequestTiming.StopWebRequestTiming();
            finishWebRequestForAction();
        }

        public void StopWebRequestTiming(string url, int statusCode, string respPhrase)
        {
            webRequestTiming.StopWebRequestTiming(url, statusCode, respPhrase);
            finishWebRequestForAction();
        }

        private void finishWebRequestForAction()
        {
            // The notification is skipped when there is no auto action or when no valid id was
            // parsed from the tag.
            if (autoAction != null && actionId >= 0L)
            {
                autoAction.OnWrFinished(actionId);
            }
        }
    }
}
