// Stand-in for the Windows Runtime: Windows.Foundation (points, sizes, async operations) and small namespaces the code imports.
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Windows.Foundation;

namespace Windows.Foundation
{
    public partial struct Point
    {
        public Point(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
    }

    public partial struct Size
    {
        public Size(double width, double height) { Width = width; Height = height; }
        public double Width { get; set; }
        public double Height { get; set; }
    }

    public partial struct Rect
    {
        /// <summary>
        /// There is no argument check here; the real Rect rejects a negative width or height with
        /// an exception.
        /// </summary>
        public Rect(double x, double y, double width, double height) { X = x; Y = y; Width = width; Height = height; }
        public Rect(Point point, Size size) : this(point.X, point.Y, size.Width, size.Height) { }
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Right { get { return X + Width; } }
        public double Bottom { get { return Y + Height; } }
    }

    public delegate void TypedEventHandler<TSender, TResult>(TSender sender, TResult args);

    public partial interface IAsyncAction
    {
    }

    public partial interface IAsyncOperation<TResult>
    {
    }

    // An IAsyncAction / IAsyncOperation over a Task.
    internal sealed class TaskAsync<T> : IAsyncAction, IAsyncOperation<T>
    {
        internal readonly Task<T> Task;
        internal TaskAsync(Task<T> task) { Task = task; }
    }
}

namespace Windows.Foundation.Metadata
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed partial class WebHostHiddenAttribute : Attribute
    {
    }
}

namespace Windows.Foundation.Collections
{
    public enum CollectionChange { Reset = 0 }
}

namespace System
{
    // Makes IAsyncAction / IAsyncOperation awaitable, as the .NET projection of the Windows Runtime does.
    public static partial class WindowsRuntimeSystemExtensions
    {
        /// <summary>
        /// Only TaskAsync objects can be awaited here, because the source is cast to that type,
        /// whereas the .NET projection awaits any IAsyncAction.
        /// </summary>
        public static TaskAwaiter GetAwaiter(this IAsyncAction source) { return ((Task)((TaskAsync<object>)source).Task).GetAwaiter(); }
        public static TaskAwaiter<TResult> GetAwaiter<TResult>(this IAsyncOperation<TResult> source) { return ((TaskAsync<TResult>)source).Task.GetAwaiter(); }
    }
}

namespace System.Runtime.InteropServices.WindowsRuntime
{
    public static partial class WindowsRuntimeBufferExtensions
    {
    }
}

namespace Windows.UI.Input
{
    public sealed partial class PointerPoint
    {
    }
}

namespace Windows.ApplicationModel.Core
{
    public static partial class CoreApplication
    {
    }
}

namespace Windows.ApplicationModel
{
    public sealed partial class SuspendingDeferral
    {
        private readonly SuspendingOperation operation;
        internal SuspendingDeferral(SuspendingOperation operation) { this.operation = operation; }
        public void Complete() { operation.Pending--; }
    }

    public sealed partial class SuspendingOperation
    {
        internal int Pending;
        internal SuspendingOperation() { }
        public SuspendingDeferral GetDeferral() { Pending++; return new SuspendingDeferral(this); }
    }

    public sealed partial class SuspendingEventArgs
    {
        internal SuspendingEventArgs(SuspendingOperation operation) { SuspendingOperation = operation; }
        public SuspendingOperation SuspendingOperation { get; private set; }
    }
}

namespace Windows.ApplicationModel.Activation
{
    public sealed partial class LaunchActivatedEventArgs
    {
        internal LaunchActivatedEventArgs(string arguments) { Arguments = arguments; }
        public string Arguments { get; private set; }
    }
}
