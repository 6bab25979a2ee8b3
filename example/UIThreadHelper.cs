using Shared.Client.Interfaces;
using System;
using System.Threading.Tasks;
using System.Windows;

namespace Example
{
    public class UIThreadHelper : IUIThreadHelper
    {
        public void RunOnUIThread(Action action)
        {
            Application.Current.Dispatcher.Invoke(action);
        }

        /// <summary>
        /// Queues the work rather than running it at once, so work asked for in a dialog's
        /// constructor runs once the dialog is shown.
        /// </summary>
        public Task RunOnUIThreadAsync(Func<Task> action)
        {
            return Application.Current.Dispatcher.InvokeAsync(action).Task.Unwrap();
        }
    }
}
