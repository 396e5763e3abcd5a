using System;
using System.Collections.Generic;
using System.Threading;

namespace EvraNo.Graphics
{
    /// <summary>
    /// The rendering loop of the host views. While a view lives, its renderer is rendered when a
    /// repaint is needed, and the view is invalidated when its renderer has a new frame, both on
    /// the view's UI thread so that painting never meets a render half done. Views are held
    /// through their weak references and dropped once they are gone or fail.
    /// </summary>
    public static class DlAnimationRenderLoop
    {
        private const int FrameMillis = 16;

        private class Subscription
        {
            public WeakReference<DlGraphicsViewRendererInterface> View;
            public SynchronizationContext UiContext;
        }

        private static readonly List<Subscription> Subscriptions = new List<Subscription>();
        private static Thread LoopThread;

        /// <summary>
        /// Call on the view's UI thread, so that updates come back to that thread.
        /// </summary>
        public static void SubscribeViewForUpdate(DlGraphicsViewRendererInterface view)
        {
            lock (Subscriptions)
            {
                Subscriptions.Add(new Subscription { View = view.myWeakReference, UiContext = SynchronizationContext.Current ?? GetDispatcherContext() });
                if (LoopThread == null)
                {
                    LoopThread = new Thread(Loop) { IsBackground = true, Name = "DlAnimationRenderLoop" };
                    LoopThread.Start();
                }
            }
        }

        /// <summary>
        /// A WPF page in a native host's window has a dispatcher but no synchronization context.
        /// </summary>
        private static SynchronizationContext GetDispatcherContext()
        {
            var dispatcher = System.Windows.Threading.Dispatcher.FromThread(Thread.CurrentThread);
            return dispatcher == null ? null : new System.Windows.Threading.DispatcherSynchronizationContext(dispatcher);
        }

        private static void Loop()
        {
            while (true)
            {
                Subscription[] subscriptions;
                lock (Subscriptions)
                {
                    Subscriptions.RemoveAll(s => !s.View.TryGetTarget(out _));
                    subscriptions = Subscriptions.ToArray();
                }
                foreach (Subscription subscription in subscriptions)
                {
                    if (subscription.View.TryGetTarget(out DlGraphicsViewRendererInterface view))
                    {
                        try
                        {
                            if (subscription.UiContext != null)
                            {
                                subscription.UiContext.Send(_ => UpdateView(view), null);
                            }
                            else
                            {
                                UpdateView(view);
                            }
                        }
                        catch (Exception e)
                        {
                            EvraNo.Common.Debug.DebugLog.WriteDebugString("DlAnimationRenderLoop: " + e.Message);
                            lock (Subscriptions)
                            {
                                Subscriptions.Remove(subscription);
                            }
                        }
                    }
                }
                Thread.Sleep(FrameMillis);
            }
        }

        private static void UpdateView(DlGraphicsViewRendererInterface view)
        {
            DlGraphicsRenderer renderer = view.GetRenderer();
            if (renderer.RepaintNeeded)
            {
                renderer.Render();
            }
            if (renderer.InvalidateNeeded)
            {
                renderer.InvalidateNeeded = false;
                view.InvalidateBaseView();
            }
        }
    }
}
