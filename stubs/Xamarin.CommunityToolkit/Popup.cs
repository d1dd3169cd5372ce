// Stand-in for the Xamarin.CommunityToolkit package, which no registry here serves: a Popup the console phone host shows and closes, XCT.Init, and Navigation.ShowPopup.
using System;
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://xamarin.com/schemas/2020/toolkit", "Xamarin.CommunityToolkit.UI.Views")]

namespace Xamarin.CommunityToolkit.UI.Views
{
    /// <summary>A popup holding one view. The host finds the open one through Current and closes it with Dismiss.</summary>
    [ContentProperty(nameof(Content))]
    public class Popup : Element
    {
        public static readonly BindableProperty SizeProperty =
            BindableProperty.Create(nameof(Size), typeof(Size), typeof(Popup), default(Size));
        public static readonly BindableProperty VerticalOptionsProperty =
            BindableProperty.Create(nameof(VerticalOptions), typeof(LayoutOptions), typeof(Popup), LayoutOptions.Center);
        public static readonly BindableProperty HorizontalOptionsProperty =
            BindableProperty.Create(nameof(HorizontalOptions), typeof(LayoutOptions), typeof(Popup), LayoutOptions.Center);

        public Size Size { get => (Size)GetValue(SizeProperty); set => SetValue(SizeProperty, value); }
        public LayoutOptions VerticalOptions { get => (LayoutOptions)GetValue(VerticalOptionsProperty); set => SetValue(VerticalOptionsProperty, value); }
        public LayoutOptions HorizontalOptions { get => (LayoutOptions)GetValue(HorizontalOptionsProperty); set => SetValue(HorizontalOptionsProperty, value); }

        View content;
        public View Content
        {
            get => content;
            set
            {
                if (content != null) content.Parent = null;
                content = value;
                if (content != null)
                {
                    content.Parent = this;
                    SetInheritedBindingContext(content, BindingContext);
                }
                OnPropertyChanged();
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (content != null) SetInheritedBindingContext(content, BindingContext);
        }

        /// <summary>Host hook: the open popup, or null.</summary>
        public static Popup Current { get; private set; }

        /// <summary>Host hook: raised after a popup opens or closes (read Current).</summary>
        public static event EventHandler CurrentChanged;

        public event EventHandler<PopupDismissedEventArgs> Dismissed;

        internal static void Open(Popup popup)
        {
            Current = popup;
            CurrentChanged?.Invoke(null, EventArgs.Empty);
        }

        public void Dismiss(object result)
        {
            if (Current == this)
            {
                Current = null;
                CurrentChanged?.Invoke(null, EventArgs.Empty);
            }
            Dismissed?.Invoke(this, new PopupDismissedEventArgs(result));
        }
    }

    public class PopupDismissedEventArgs : EventArgs
    {
        public PopupDismissedEventArgs(object result) => Result = result;
        public object Result { get; }
    }
}

namespace Xamarin.CommunityToolkit.Helpers
{
    public static class XCT
    {
        public static void Init() { }
    }
}

namespace Xamarin.CommunityToolkit.Extensions
{
    using Xamarin.CommunityToolkit.UI.Views;

    public static class NavigationExtensions
    {
        /// <summary>Makes popup the open one (Popup.Current); the host shows it and a tap on its button dismisses it.</summary>
        public static void ShowPopup(this INavigation navigation, Popup popup) => Popup.Open(popup);
    }
}
