/*
 * Shows caller-supplied HTML in a popup: the constructor wraps it in a viewport/style header and a
 * left-aligned div, then stores it in ExplanationText, which raises change notification for
 * bindings on this popup. The close button dismisses it with a result string.
 */
using System;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PerfectTest {
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PopupPage : Popup {
		string explanationText;
		public string ExplanationText {
			get => explanationText; set {
				explanationText = value;
				OnPropertyChanged(nameof(ExplanationText));
			}
		}
		public static string extraIOSHtml = "<style type='text/css'>html,body {width:100%;height:100%;margin:0px;padding:0px;}</style><meta name='viewport' content='width=device-width,initial-scale=1,maximum-scale=1,user-scalable=no'/>";
		public PopupPage (string Text) {
			InitializeComponent();
			BindingContext = this;
			if(Device.Idiom == TargetIdiom.Tablet || Device.Idiom == TargetIdiom.Desktop) {
				// Only the exact text "height:70px;width:70px" is enlarged to 175px; other spacing
				// or order is left as is.
				Text = Text.Replace("height:70px;width:70px", "height:175px;width:175px");
			}
			ExplanationText = extraIOSHtml + 
				"<div style='text-align:left;font-family:verdana,arial,helvetica;'>" +
				Text + "</div>";
		}
		private void CloseButton_Clicked (object sender, EventArgs e) {
			Dismiss("Closed by close button");
		}
	}
}
