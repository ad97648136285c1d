/*
 * Lets callers ask subscribers whether to go on after a failure or before a retry, and stores a
 * retry delay. Each query method reads one delegate field, builds an event-args object, invokes
 * the delegate and returns the args' ContinueRunning flag. The failure queries answer false when
 * nobody subscribes, while the retry queries answer true. The delegate fields are public, so
 * callers subscribe by assigning or combining them directly.
 */
using System;
using ValueEvents;
using StatusEvents2;
using ErrorHandler = ICSharpCode.SharpZipLib.Core.DirectoryFailureHandler;
using FailureEventArgs = ICSharpCode.SharpZipLib.Core.ScanFailureEventArgs;
using NotifyArgs = ICSharpCode.SharpZipLib.Core.DirectoryEventArgs;
using ProgressEventArgs = ICSharpCode.SharpZipLib.Core.ScanEventArgs;

namespace Resilience
{
    // 重试策略
    public class RetryPolicy
    {
        public NotifyHandler Retrying; // 委托事件
        public NotifyEventHandler RetryCheck; // 委托事件
        public RetryObserver Observer;
        public LifecycleEventHandler Confirmation; // 委托事件
        public ErrorHandler ErrorRaised; // 委托事件
        public ValueChangedEventHandler FailureRaised; // 委托事件

        /// <summary>
        /// The class only reads and writes this through GetDelay and SetDelay, and nothing here
        /// waits on it.
        /// </summary>
        private TimeSpan delay = TimeSpan.FromSeconds(3d); // 重试间隔（默认 3 秒）

        // 处理错误，返回是否已处理
        public bool HandleFailure(string message, Exception exception)
        {
            bool handled = false;
            // Copying the field to a local means that if a subscriber is removed on another thread
            // after the null check, the call cannot throw.
            ErrorHandler handler = ErrorRaised;
            if (handler != null)
            {
                FailureEventArgs args = new FailureEventArgs(message, exception);
                handler(this, args);
                // All subscribers share one args object, so the flag left by the last one to run
                // decides the result.
                handled = args.ContinueRunning;
            }
            return handled;
        }

        // 触发失败事件，返回是否已处理
        public bool RaiseFailure(string message, Exception exception)
        {
            ValueChangedEventHandler handler = FailureRaised;
            // Having no subscriber yields false, the same as in HandleFailure.
            bool handled = handler != null;
            if (handled)
            {
                FailureEventArgs args = new FailureEventArgs(message, exception);
                handler(this, args);
                handled = args.ContinueRunning;
            }
            return handled;
        }

        // 询问是否可以重试，无订阅者时默认允许
        public bool CanRetry(string message)
        {
            // This defaults to true, so retries proceed when no one listens.
            bool result = true;
            NotifyEventHandler handler = RetryCheck;
            if (handler != null)
            {
                ProgressEventArgs args = new ProgressEventArgs(message);
                handler(this, args);
                result = args.ContinueRunning;
            }
            return result;
        }

        // 确认重试，无订阅者时默认确认
        public bool ConfirmRetry(string message)
        {
            bool result = true;
            LifecycleEventHandler handler = Confirmation;
            if (handler != null)
            {
                ProgressEventArgs args = new ProgressEventArgs(message);
                handler(this, args);
                result = args.ContinueRunning;
            }
            return result;
        }

        // 通知正在重试，无订阅者时默认继续
        public bool RaiseRetrying(string message, bool value)
        {
            bool result = true;
            NotifyHandler handler = Retrying;
            if (handler != null)
            {
                NotifyArgs args = new NotifyArgs(message, value);
                handler(this, args);
                result = args.ContinueRunning;
            }
            return result;
        }

        public TimeSpan GetDelay()
        {
            return delay;
        }

        public void SetDelay(TimeSpan value)
        {
            // There is no range check, so a zero or negative span is stored as given.
            delay = value;
        }
    }
}
