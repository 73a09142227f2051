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
        public override string ToString() { return X + "," + Y; }
    }

    public partial struct Size
    {
        public Size(double width, double height) { Width = width; Height = height; }
        public double Width { get; set; }
        public double Height { get; set; }
        public static bool operator ==(Size a, Size b) { return a.Width == b.Width && a.Height == b.Height; }
        public static bool operator !=(Size a, Size b) { return !(a == b); }
        public override bool Equals(object o) { return o is Size && (Size)o == this; }
        public override int GetHashCode() { return Width.GetHashCode() ^ Height.GetHashCode(); }
        public override string ToString() { return Width + "," + Height; }
    }

    public partial struct Rect
    {
        public Rect(double x, double y, double width, double height) { X = x; Y = y; Width = width; Height = height; }
        public Rect(Point point, Size size) : this(point.X, point.Y, size.Width, size.Height) { }
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Left { get { return X; } }
        public double Top { get { return Y; } }
        public double Right { get { return X + Width; } }
        public double Bottom { get { return Y + Height; } }
        public override string ToString() { return X + "," + Y + "," + Width + "," + Height; }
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
    public enum CollectionChange { Reset = 0, ItemInserted = 1, ItemRemoved = 2, ItemChanged = 3 }
}

namespace System
{
    // Makes IAsyncAction / IAsyncOperation awaitable, as the .NET projection of the Windows Runtime does.
    public static partial class WindowsRuntimeSystemExtensions
    {
        public static Task AsTask(this IAsyncAction source) { return ((TaskAsync<object>)source).Task; }
        public static Task<TResult> AsTask<TResult>(this IAsyncOperation<TResult> source) { return ((TaskAsync<TResult>)source).Task; }
        public static TaskAwaiter GetAwaiter(this IAsyncAction source) { return source.AsTask().GetAwaiter(); }
        public static TaskAwaiter<TResult> GetAwaiter<TResult>(this IAsyncOperation<TResult> source) { return source.AsTask().GetAwaiter(); }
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
        internal PointerPoint(Point position) { Position = position; }
        public Point Position { get; private set; }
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
