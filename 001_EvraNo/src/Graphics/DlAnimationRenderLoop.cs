using System;
using System.Collections.Generic;
using System.Threading;

namespace EvraNo.Graphics
{
    /// <summary>
    /// The rendering loop of the host views. While a view lives, its renderer is rendered when a
    /// repaint is needed, and the view is invalidated on its own UI thread when its renderer has a
    /// new frame. Views are held through their weak references and dropped once they are gone.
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
        /// Call on the view's UI thread, so that invalidation comes back to that thread.
        /// </summary>
        public static void SubscribeViewForUpdate(DlGraphicsViewRendererInterface view)
        {
            lock (Subscriptions)
            {
                Subscriptions.Add(new Subscription { View = view.myWeakReference, UiContext = SynchronizationContext.Current });
                if (LoopThread == null)
                {
                    LoopThread = new Thread(Loop) { IsBackground = true, Name = "DlAnimationRenderLoop" };
                    LoopThread.Start();
                }
            }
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
                        UpdateView(view, subscription.UiContext);
                    }
                }
                Thread.Sleep(FrameMillis);
            }
        }

        private static void UpdateView(DlGraphicsViewRendererInterface view, SynchronizationContext uiContext)
        {
            try
            {
                DlGraphicsRenderer renderer = view.GetRenderer();
                if (renderer.RepaintNeeded)
                {
                    renderer.Render();
                }
                if (renderer.InvalidateNeeded)
                {
                    renderer.InvalidateNeeded = false;
                    if (uiContext != null)
                    {
                        uiContext.Post(_ => view.InvalidateBaseView(), null);
                    }
                    else
                    {
                        view.InvalidateBaseView();
                    }
                }
            }
            catch (Exception e)
            {
                EvraNo.Common.Debug.DebugLog.WriteDebugString("DlAnimationRenderLoop: " + e.Message);
            }
        }
    }
}
