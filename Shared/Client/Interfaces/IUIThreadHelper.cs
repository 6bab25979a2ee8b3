/*
 * Contract for running work, plain or asynchronous, on the UI thread.
 */
using System;
using System.Threading.Tasks;

namespace Shared.Client.Interfaces
{
    public interface IUIThreadHelper
    {
        void RunOnUIThread(Action action);

        Task RunOnUIThreadAsync(Func<Task> action);
    }
}
