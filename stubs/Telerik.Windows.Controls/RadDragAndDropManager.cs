// Stand-in for the Telerik control library's drag and drop, handing on to WPF's own.
using System;
using System.Windows;
using System.Windows.Input;

namespace Telerik.Windows.Controls.DragDrop
{
    // Where a drag stands, as DropInfo tells its target
    public enum DragStatus
    {
        DropAllowed,
        DropRefused,
        DropComplete,
    }

    public class DragDropOptions
    {
        public DragStatus Status { get; set; }
    }

    public class DragDropEventArgs : RoutedEventArgs
    {
        public DragDropEventArgs(DragStatus status) : base(RadDragAndDropManager.DropInfoEvent)
        {
            Options.Status = status;
        }

        public DragDropOptions Options { get; } = new DragDropOptions();
    }

    // A DropQuery handler sets QueryResult to true to take the drag
    public class DragDropQueryEventArgs : RoutedEventArgs
    {
        public DragDropQueryEventArgs() : base(RadDragAndDropManager.DropQueryEvent)
        {
        }

        public bool QueryResult { get; set; }
    }

    /// <summary>
    /// Starts a WPF drag from an AllowDrag element; an AllowDrop element takes it when its
    /// DropQuery handlers allow it.
    /// </summary>
    public static class RadDragAndDropManager
    {
        public static readonly RoutedEvent DropQueryEvent = EventManager.RegisterRoutedEvent(
            "DropQuery", RoutingStrategy.Bubble, typeof(EventHandler<DragDropQueryEventArgs>), typeof(RadDragAndDropManager));

        public static readonly RoutedEvent DropInfoEvent = EventManager.RegisterRoutedEvent(
            "DropInfo", RoutingStrategy.Bubble, typeof(EventHandler<DragDropEventArgs>), typeof(RadDragAndDropManager));

        public static readonly DependencyProperty AllowDragProperty = DependencyProperty.RegisterAttached(
            "AllowDrag", typeof(bool), typeof(RadDragAndDropManager), new PropertyMetadata(false, OnAllowDragChanged));

        public static readonly DependencyProperty AllowDropProperty = DependencyProperty.RegisterAttached(
            "AllowDrop", typeof(bool), typeof(RadDragAndDropManager), new PropertyMetadata(false, OnAllowDropChanged));

        public static bool GetAllowDrag(DependencyObject element) => (bool)element.GetValue(AllowDragProperty);

        public static void SetAllowDrag(DependencyObject element, bool value) => element.SetValue(AllowDragProperty, value);

        public static bool GetAllowDrop(DependencyObject element) => (bool)element.GetValue(AllowDropProperty);

        public static void SetAllowDrop(DependencyObject element, bool value) => element.SetValue(AllowDropProperty, value);

        public static void AddDropQueryHandler(UIElement target, EventHandler<DragDropQueryEventArgs> handler)
            => target.AddHandler(DropQueryEvent, handler);

        public static void AddDropInfoHandler(UIElement target, EventHandler<DragDropEventArgs> handler)
            => target.AddHandler(DropInfoEvent, handler);

        private static void OnAllowDragChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UIElement source = (UIElement)d;
            source.PreviewMouseMove -= OnMouseMove;
            if ((bool)e.NewValue)
            {
                source.PreviewMouseMove += OnMouseMove;
            }
        }

        private static void OnAllowDropChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UIElement target = (UIElement)d;
            target.AllowDrop = (bool)e.NewValue;
            target.DragEnter -= OnDrag;
            target.DragOver -= OnDrag;
            target.Drop -= OnDrag;
            if (target.AllowDrop)
            {
                target.DragEnter += OnDrag;
                target.DragOver += OnDrag;
                target.Drop += OnDrag;
            }
        }

        private static void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // The dragged data is the source element itself, with every effect allowed, and
                // the drag starts on any mouse move while the left button is down. The Telerik
                // manager instead raises DragQuery on the source so that its handlers can allow
                // the drag and set a payload. This stub has no DragQuery or DragInfo events at
                // all.
                System.Windows.DragDrop.DoDragDrop((DependencyObject)sender, sender, DragDropEffects.All);
            }
        }

        // Asks the target's DropQuery handlers whether it takes the drag; on entering and on the
        // drop, DropInfo tells the target how the drag stands
        private static void OnDrag(object sender, DragEventArgs e)
        {
            DragDropQueryEventArgs query = new DragDropQueryEventArgs();
            ((UIElement)sender).RaiseEvent(query);
            e.Effects = query.QueryResult ? e.AllowedEffects : DragDropEffects.None;
            e.Handled = true;
            if (e.RoutedEvent != UIElement.DragOverEvent)
            {
                DragStatus status = !query.QueryResult ? DragStatus.DropRefused
                    : e.RoutedEvent == UIElement.DropEvent ? DragStatus.DropComplete : DragStatus.DropAllowed;
                ((UIElement)sender).RaiseEvent(new DragDropEventArgs(status));
            }
        }
    }
}
