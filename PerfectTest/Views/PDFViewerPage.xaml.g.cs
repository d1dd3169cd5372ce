#pragma warning disable 1591

namespace PerfectTest.Views {
    using System;
    using System.Reflection;
    using System.Reflection.Emit;
    using Xamarin.Forms;
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Views\\PDFViewerPage.xaml")]
    public class PDFViewerPage : global::Xamarin.Forms.ContentPage {
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Xamarin.Forms.Grid pdfViewGrid;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Syncfusion.SfPdfViewer.XForms.SfPdfViewer pdfViewerControl;
        
        public PDFViewerPage() {
            this.InitializeComponent();
            pdfViewerControl.Toolbar.SetToolbarItemVisibility("save", false);
            pdfViewerControl.Toolbar.SetToolbarItemVisibility("print", false);
            pdfViewerControl.Toolbar.SetToolbarItemVisibility("annotation", false);
            pdfViewerControl.Toolbar.SetToolbarItemVisibility("redo", false);
            pdfViewerControl.Toolbar.SetToolbarItemVisibility("undo", false);
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent() {
            if (global::Xamarin.Forms.Internals.ResourceLoader.IsEnabled) {
                if (global::Xamarin.Forms.Internals.ResourceLoader.CanProvideContentFor(new global::Xamarin.Forms.Internals.ResourceLoader.ResourceLoadingQuery {
                    AssemblyName = typeof(PDFViewerPage).GetTypeInfo().Assembly.GetName(),
                    ResourcePath = "Views/PDFViewerPage.xaml",
                    Instance = this,
                })) {
                    this.__InitComponentRuntime();
                    return;
                }
            }
            if ((global::Xamarin.Forms.Xaml.Internals.XamlLoader.XamlFileProvider != null) && (global::Xamarin.Forms.Xaml.Internals.XamlLoader.XamlFileProvider(this.GetType()) != null)) {
                this.__InitComponentRuntime();
                return;
            }
            global::Xamarin.Forms.Xaml.BindingExtension __bindinginclude0;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__bindinginclude0 = new global::Xamarin.Forms.Xaml.BindingExtension(), new global::System.Uri("Views\\PDFViewerPage.xaml;assembly=PerfectTest", global::System.UriKind.RelativeOrAbsolute), 4, 56);
            global::Xamarin.Forms.Xaml.BindingExtension __bindinginclude1;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__bindinginclude1 = new global::Xamarin.Forms.Xaml.BindingExtension(), new global::System.Uri("Views\\PDFViewerPage.xaml;assembly=PerfectTest", global::System.UriKind.RelativeOrAbsolute), 9, 20);
            global::Xamarin.Forms.On __mark0;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__mark0 = new global::Xamarin.Forms.On(), new global::System.Uri("Views\\PDFViewerPage.xaml;assembly=PerfectTest", global::System.UriKind.RelativeOrAbsolute), 16, 26);
            global::Xamarin.Forms.On __mark1;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__mark1 = new global::Xamarin.Forms.On(), new global::System.Uri("Views\\PDFViewerPage.xaml;assembly=PerfectTest", global::System.UriKind.RelativeOrAbsolute), 17, 26);
            global::Xamarin.Forms.OnPlatform<global::Xamarin.Forms.Thickness> __mark2;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__mark2 = new global::Xamarin.Forms.OnPlatform<global::Xamarin.Forms.Thickness>(), new global::System.Uri("Views\\PDFViewerPage.xaml;assembly=PerfectTest", global::System.UriKind.RelativeOrAbsolute), 15, 22);
            global::Xamarin.Forms.Label __mark3;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__mark3 = new global::Xamarin.Forms.Label(), new global::System.Uri("Views\\PDFViewerPage.xaml;assembly=PerfectTest", global::System.UriKind.RelativeOrAbsolute), 9, 14);
            global::Xamarin.Forms.StackLayout __mark4;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__mark4 = new global::Xamarin.Forms.StackLayout(), new global::System.Uri("Views\\PDFViewerPage.xaml;assembly=PerfectTest", global::System.UriKind.RelativeOrAbsolute), 8, 10);
            global::PerfectTest.ViewModels.PDFViewerViewModel __mark5;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__mark5 = new global::PerfectTest.ViewModels.PDFViewerViewModel(), new global::System.Uri("Views\\PDFViewerPage.xaml;assembly=PerfectTest", global::System.UriKind.RelativeOrAbsolute), 25, 10);
            global::Xamarin.Forms.Xaml.BindingExtension __bindinginclude2;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__bindinginclude2 = new global::Xamarin.Forms.Xaml.BindingExtension(), new global::System.Uri("Views\\PDFViewerPage.xaml;assembly=PerfectTest", global::System.UriKind.RelativeOrAbsolute), 29, 59);
            global::Syncfusion.SfPdfViewer.XForms.SfPdfViewer __mark6;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__mark6 = new global::Syncfusion.SfPdfViewer.XForms.SfPdfViewer(), new global::System.Uri("Views\\PDFViewerPage.xaml;assembly=PerfectTest", global::System.UriKind.RelativeOrAbsolute), 29, 10);
            global::Xamarin.Forms.Grid __mark7;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__mark7 = new global::Xamarin.Forms.Grid(), new global::System.Uri("Views\\PDFViewerPage.xaml;assembly=PerfectTest", global::System.UriKind.RelativeOrAbsolute), 28, 6);
            global::PerfectTest.Views.PDFViewerPage __parentPage0;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__parentPage0 = this, new global::System.Uri("Views\\PDFViewerPage.xaml;assembly=PerfectTest", global::System.UriKind.RelativeOrAbsolute), 2, 2);
            global::Xamarin.Forms.Internals.INameScope __namescope0 = (global::Xamarin.Forms.Internals.INameScope)global::Xamarin.Forms.Internals.NameScope.GetNameScope(__parentPage0);
            if (__namescope0 == null) {
                __namescope0 = new global::Xamarin.Forms.Internals.NameScope();
            }
            global::Xamarin.Forms.Internals.NameScope.SetNameScope(__parentPage0, __namescope0);
            __namescope0.RegisterName("pdfViewGrid", __mark7);
            if (__mark7.StyleId == null) {
                __mark7.StyleId = "pdfViewGrid";
            }
            __namescope0.RegisterName("pdfViewerControl", __mark6);
            if (__mark6.StyleId == null) {
                __mark6.StyleId = "pdfViewerControl";
            }
            this.pdfViewGrid = __mark7;
            this.pdfViewerControl = __mark6;
            __bindinginclude0.Path = "Title";
            global::Xamarin.Forms.BindingBase __BindingBase_1 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)__bindinginclude0).ProvideValue(null);
            __parentPage0.SetBinding(global::Xamarin.Forms.Page.TitleProperty, __BindingBase_1);
            __mark4.SetValue(global::Xamarin.Forms.StackLayout.OrientationProperty, global::Xamarin.Forms.StackOrientation.Horizontal);
            __mark4.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.CenterAndExpand);
            __mark4.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
            __mark4.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 44D);
            __bindinginclude1.Path = "Title";
            global::Xamarin.Forms.BindingBase __BindingBase_0 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)__bindinginclude1).ProvideValue(null);
            __mark3.SetBinding(global::Xamarin.Forms.Label.TextProperty, __BindingBase_0);
            __mark3.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.CenterAndExpand);
            __mark3.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.CenterAndExpand);
            __mark3.SetValue(global::Xamarin.Forms.Label.TextColorProperty, global::Xamarin.Forms.Color.White);
            global::Xamarin.Forms.Label __mark3_FontSizeConverter = __mark3;
            global::Xamarin.Forms.FontSizeConverter __FontSizeConverter_1 = new global::Xamarin.Forms.FontSizeConverter();
            string __FontSizeConverter_1_0 = "18";
            global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider __ServiceProvider_0 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            global::System.Type __SimpleValueTargetProvider_4_IProvideValueTarget_0 = typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget);
            object[] __SimpleValueTargetProvider_4_0 = new object[0 + 3];
            __SimpleValueTargetProvider_4_0[0] = __mark3;
            __SimpleValueTargetProvider_4_0[1] = __mark4;
            __SimpleValueTargetProvider_4_0[2] = __parentPage0;
            global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider __SimpleValueTargetProvider_4 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(__SimpleValueTargetProvider_4_0, global::Xamarin.Forms.Label.FontSizeProperty, (global::Xamarin.Forms.Internals.INameScope)__namescope0);
            __ServiceProvider_0.Add(__SimpleValueTargetProvider_4_IProvideValueTarget_0, __SimpleValueTargetProvider_4);
            global::System.Type __SimpleValueTargetProvider_4_IReferenceProvider_0 = typeof(global::Xamarin.Forms.Xaml.IReferenceProvider);
            __ServiceProvider_0.Add(__SimpleValueTargetProvider_4_IReferenceProvider_0, (object)__SimpleValueTargetProvider_4);
            global::System.Type __IXamlTypeResolver_4_IXamlTypeResolver_0 = typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver);
            global::Xamarin.Forms.Xaml.Internals.XmlNamespaceResolver __IXamlTypeResolver_4_5 = new global::Xamarin.Forms.Xaml.Internals.XmlNamespaceResolver();
            __IXamlTypeResolver_4_5.Add("", "http://xamarin.com/schemas/2014/forms");
            __IXamlTypeResolver_4_5.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
            __IXamlTypeResolver_4_5.Add("vm", "clr-namespace:PerfectTest.ViewModels");
            __IXamlTypeResolver_4_5.Add("syncfusion", "clr-namespace:Syncfusion.SfPdfViewer.XForms;assembly=Syncfusion.SfPdfViewer.XForms");
            __ServiceProvider_0.Add(__IXamlTypeResolver_4_IXamlTypeResolver_0, new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(__IXamlTypeResolver_4_5, typeof(global::PerfectTest.Views.PDFViewerPage).GetTypeInfo().Assembly));
            global::System.Type __IXmlLineInfoProvider_4_IXmlLineInfoProvider_0 = typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider);
            __ServiceProvider_0.Add(__IXmlLineInfoProvider_4_IXmlLineInfoProvider_0, (object)new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider((global::System.Xml.IXmlLineInfo)new global::Xamarin.Forms.Xaml.XmlLineInfo(13, 20)));
            ((global::Xamarin.Forms.BindableObject)__mark3_FontSizeConverter).SetValue(global::Xamarin.Forms.Label.FontSizeProperty, ((global::Xamarin.Forms.IExtendedTypeConverter)__FontSizeConverter_1).ConvertFromInvariantString(__FontSizeConverter_1_0, __ServiceProvider_0));
            __mark0.Platform = new global::System.Collections.Generic.List<string>(1) {
                "Android",
            };
            __mark0.Value = "-60,0,0,0";
            __mark2.Platforms.Add(__mark0);
            __mark1.Platform = new global::System.Collections.Generic.List<string>(1) {
                "iOS",
            };
            __mark1.Value = "-30,0,0,0";
            __mark2.Platforms.Add(__mark1);
            __mark3.SetValue(global::Xamarin.Forms.View.MarginProperty, (global::Xamarin.Forms.Thickness)__mark2);
            ((global::Xamarin.Forms.Layout<global::Xamarin.Forms.View>)__mark4).Children.Add(__mark3);
            __parentPage0.SetValue(global::Xamarin.Forms.Shell.TitleViewProperty, __mark4);
            __parentPage0.SetValue(global::Xamarin.Forms.BindableObject.BindingContextProperty, __mark5);
            __bindinginclude2.Path = "PdfDocumentStream";
            global::Xamarin.Forms.BindingBase __BindingBase_2 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)__bindinginclude2).ProvideValue(null);
            __mark6.SetBinding(global::Syncfusion.SfPdfViewer.XForms.SfPdfViewer.InputFileStreamProperty, __BindingBase_2);
            __mark6.SetValue(global::Syncfusion.SfPdfViewer.XForms.SfPdfViewer.PageViewModeProperty, global::Syncfusion.SfPdfViewer.XForms.PageViewMode.PageByPage);
            ((global::System.Collections.Generic.ICollection<global::Xamarin.Forms.View>)__mark7.Children).Add(__mark6);
            __parentPage0.SetValue(global::Xamarin.Forms.ContentPage.ContentProperty, __mark7);
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void __InitComponentRuntime() {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(PDFViewerPage));
            pdfViewGrid = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Grid>(this, "pdfViewGrid");
            pdfViewerControl = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.SfPdfViewer.XForms.SfPdfViewer>(this, "pdfViewerControl");
        }
    }
}

#pragma warning restore 1591
