#pragma warning disable 1591

namespace PerfectTest.Views {
    using System.Reflection.Emit;
    using Xamarin.Forms;
    
    
    public partial class HomePage : global::Xamarin.Forms.ContentPage {
        
        private global::Xamarin.Forms.RowDefinition AppLogoRow;
        private global::Xamarin.Forms.Image appLogoImage;
        private global::Xamarin.Forms.Grid outerGrid;
        private global::Xamarin.Forms.Grid innerGrid;
        private global::Xamarin.Forms.Grid contentGrid;
        private global::Xamarin.Forms.RowDefinition mainBuyContainerRow;
        private global::Xamarin.Forms.ColumnDefinition mainBuyContainerColumn;
        private global::Xamarin.Forms.WebView homeWebView;
        private global::Xamarin.Forms.Button ebookFullBookButton;
        private global::Xamarin.Forms.Grid BuyProGrid;
        private global::Xamarin.Forms.RowDefinition zeroRowProTitle;
        private global::Xamarin.Forms.RowDefinition firstRowAllQuestions;
        private global::Xamarin.Forms.RowDefinition secondRowNoAds;
        private global::Xamarin.Forms.RowDefinition thirdRowPdf;
        private global::Xamarin.Forms.RowDefinition fifthRowPrice;
        private global::Xamarin.Forms.RowDefinition sixthRowBuyButtons;
        private global::Xamarin.Forms.ColumnDefinition firstColumn;
        private global::Xamarin.Forms.ColumnDefinition secondColumn;
        private global::Xamarin.Forms.Grid miniBuyProTitle;
        private global::Xamarin.Forms.Label getProDescription;
        private global::Lottie.Forms.AnimationView getProAnimation;
        private global::Lottie.Forms.AnimationView proAnimation;
        private global::Lottie.Forms.AnimationView noadsAnimation;
        private global::Lottie.Forms.AnimationView pdfAnimation;
        private global::Xamarin.Forms.Label proDescription;
        private global::Xamarin.Forms.Label noadsDescription;
        private global::Xamarin.Forms.Label bookTitle;
        private global::Xamarin.Forms.Label bookPrice;
        private global::Xamarin.Forms.Grid bookBuyButtons;
        private global::Xamarin.Forms.Button ebookBuyButton;
        private global::Xamarin.Forms.Button restorePurchasesButton;
        private global::Xamarin.Forms.Grid buttonsGrid;
        private global::Xamarin.Forms.Button startButton;
        private global::Xamarin.Forms.Grid adsGrid;
        private global::MarcTron.Plugin.Controls.MTAdView myAds;
        
        private void __InitComponentRuntime() {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(HomePage));
            AppLogoRow = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.RowDefinition>(this, "AppLogoRow");
            appLogoImage = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Image>(this, "appLogoImage");
            outerGrid = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Grid>(this, "outerGrid");
            innerGrid = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Grid>(this, "innerGrid");
            contentGrid = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Grid>(this, "contentGrid");
            mainBuyContainerRow = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.RowDefinition>(this, "mainBuyContainerRow");
            mainBuyContainerColumn = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ColumnDefinition>(this, "mainBuyContainerColumn");
            homeWebView = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.WebView>(this, "homeWebView");
            ebookFullBookButton = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Button>(this, "ebookFullBookButton");
            BuyProGrid = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Grid>(this, "BuyProGrid");
            zeroRowProTitle = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.RowDefinition>(this, "zeroRowProTitle");
            firstRowAllQuestions = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.RowDefinition>(this, "firstRowAllQuestions");
            secondRowNoAds = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.RowDefinition>(this, "secondRowNoAds");
            thirdRowPdf = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.RowDefinition>(this, "thirdRowPdf");
            fifthRowPrice = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.RowDefinition>(this, "fifthRowPrice");
            sixthRowBuyButtons = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.RowDefinition>(this, "sixthRowBuyButtons");
            firstColumn = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ColumnDefinition>(this, "firstColumn");
            secondColumn = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ColumnDefinition>(this, "secondColumn");
            miniBuyProTitle = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Grid>(this, "miniBuyProTitle");
            getProDescription = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "getProDescription");
            getProAnimation = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Lottie.Forms.AnimationView>(this, "getProAnimation");
            proAnimation = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Lottie.Forms.AnimationView>(this, "proAnimation");
            noadsAnimation = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Lottie.Forms.AnimationView>(this, "noadsAnimation");
            pdfAnimation = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Lottie.Forms.AnimationView>(this, "pdfAnimation");
            proDescription = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "proDescription");
            noadsDescription = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "noadsDescription");
            bookTitle = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "bookTitle");
            bookPrice = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "bookPrice");
            bookBuyButtons = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Grid>(this, "bookBuyButtons");
            ebookBuyButton = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Button>(this, "ebookBuyButton");
            restorePurchasesButton = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Button>(this, "restorePurchasesButton");
            buttonsGrid = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Grid>(this, "buttonsGrid");
            startButton = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Button>(this, "startButton");
            adsGrid = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Grid>(this, "adsGrid");
            myAds = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::MarcTron.Plugin.Controls.MTAdView>(this, "myAds");
        }
    }
}

#pragma warning restore 1591
