using System;

namespace EvraNo.Graphics
{
    /// <summary>
    /// Holders of myWeakReference must call TryGetTarget and handle a target that has been
    /// collected.
    /// </summary>
    public interface DlGraphicsViewRendererInterface
    {
        void InvalidateBaseView();

        DlGraphicsRenderer GetRenderer();

        #region Weak Reference
        // Container for the Interpreter to access the Window/Page without causing a reference-counting memory leak
        System.WeakReference<DlGraphicsViewRendererInterface> myWeakReference { get; }
        #endregion

    }
}
