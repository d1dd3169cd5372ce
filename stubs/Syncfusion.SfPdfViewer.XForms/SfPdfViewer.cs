// Stand-in for the Syncfusion.SfPdfViewer.XForms package, which no registry here serves: renders no PDF; while no valid licence is registered (always, here) it shows a licence notice instead.
using System.Collections.Generic;
using System.IO;
using Syncfusion.Licensing;
using Xamarin.Forms;

namespace Syncfusion.SfPdfViewer.XForms
{
    public enum PageViewMode { PageByPage, Continuous }

    public class Toolbar
    {
        readonly Dictionary<string, bool> visibility = new Dictionary<string, bool>();
        /// <summary>
        /// Only recorded; no item changes, unlike Syncfusion, which hides or shows it.
        /// </summary>
        public void SetToolbarItemVisibility(string itemName, bool isVisible) => visibility[itemName] = isVisible;
    }

    public class SfPdfViewer : ContentView
    {
        public static readonly BindableProperty InputFileStreamProperty =
            BindableProperty.Create(nameof(InputFileStream), typeof(Stream), typeof(SfPdfViewer));
        public static readonly BindableProperty PageViewModeProperty =
            BindableProperty.Create(nameof(PageViewMode), typeof(PageViewMode), typeof(SfPdfViewer), PageViewMode.Continuous);

        /// <summary>
        /// Stored only, never read, so no PDF renders, unlike Syncfusion's viewer, which loads it.
        /// </summary>
        public Stream InputFileStream { get => (Stream)GetValue(InputFileStreamProperty); set => SetValue(InputFileStreamProperty, value); }
        public PageViewMode PageViewMode { get => (PageViewMode)GetValue(PageViewModeProperty); set => SetValue(PageViewModeProperty, value); }
        public Toolbar Toolbar { get; } = new Toolbar();

        public SfPdfViewer()
        {
            if (!SyncfusionLicenseProvider.IsLicenseValid)
                Content = new Label
                {
                    Text = "Licence notice: no valid Syncfusion licence is registered, so this document can't be shown.",
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(20),
                };
        }
    }
}
