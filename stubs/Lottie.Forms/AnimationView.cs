// Stand-in for the Lottie.Forms package (Lottie animations), which no registry here serves: keeps the properties the app sets, draws nothing; a tap raises Clicked and runs Command.
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Lottie.Forms
{
    public enum AnimationSource { AssetOrBundle, Url, Json, Stream, EmbeddedResource }
    public enum RepeatMode { Restart, Reverse, Infinite }

    /// <summary>
    /// Unlike Lottie.Forms, whose platform renderers load and play the animation, this stub has no
    /// renderer: setting Animation, AutoPlay or RepeatMode plays nothing, and taps arrive only
    /// through SendClicked.
    /// </summary>
    public class AnimationView : View
    {
        public static readonly BindableProperty AnimationProperty =
            BindableProperty.Create(nameof(Animation), typeof(object), typeof(AnimationView));
        public static readonly BindableProperty AnimationSourceProperty =
            BindableProperty.Create(nameof(AnimationSource), typeof(AnimationSource), typeof(AnimationView), AnimationSource.AssetOrBundle);
        public static readonly BindableProperty RepeatModeProperty =
            BindableProperty.Create(nameof(RepeatMode), typeof(RepeatMode), typeof(AnimationView), RepeatMode.Restart);
        public static readonly BindableProperty AutoPlayProperty =
            BindableProperty.Create(nameof(AutoPlay), typeof(bool), typeof(AnimationView), false);
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(AnimationView));

        public object Animation { get => GetValue(AnimationProperty); set => SetValue(AnimationProperty, value); }
        public AnimationSource AnimationSource { get => (AnimationSource)GetValue(AnimationSourceProperty); set => SetValue(AnimationSourceProperty, value); }
        public RepeatMode RepeatMode { get => (RepeatMode)GetValue(RepeatModeProperty); set => SetValue(RepeatModeProperty, value); }
        public bool AutoPlay { get => (bool)GetValue(AutoPlayProperty); set => SetValue(AutoPlayProperty, value); }
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }

        public event EventHandler Clicked;

        /// <summary>Host hook for a finger's tap: raises Clicked, then runs Command if it can execute.</summary>
        public void SendClicked()
        {
            Clicked?.Invoke(this, EventArgs.Empty);
            var command = Command;
            if (command != null && command.CanExecute(null))
                command.Execute(null);
        }
    }
}
