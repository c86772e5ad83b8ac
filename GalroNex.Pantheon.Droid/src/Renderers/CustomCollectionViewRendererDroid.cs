/*
 * Wraps CollectionView on Android so scrolling can be switched off and shared code can scroll the
 * list forward to a pixel offset. The IsScrollingEnabled flag is copied into a field when the
 * element attaches and whenever the property changes, and DispatchTouchEvent reads that field.
 * ScrollToPositionAction is wired to ScrollToYPosition for the attached element and cleared on the
 * old one.
 */
using Android.Content;
using Android.Views;
using GalroNex.Pantheon.Common.Components;
using Xamarin.Forms.Platform.Android;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Droid.Renderers;

public class CustomCollectionViewRendererDroid : CollectionViewRenderer
{
    private bool _isScrollingEnabled = true;
    public CustomCollectionViewRendererDroid(Context context) : base(context)
    {
    }
    public override bool DispatchTouchEvent(MotionEvent e)
    {
        // With scrolling off, every touch except Down and Up is consumed here, so drags never
        // reach the list while taps still do.
        if (!_isScrollingEnabled && e.Action != MotionEventActions.Down && e.Action != MotionEventActions.Up)
            return true;

        return base.DispatchTouchEvent(e);
    }

    protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.ItemsView> elementChangedEvent)
    {
        base.OnElementChanged(elementChangedEvent);

        if (elementChangedEvent.NewElement is CustomCollectionView customCollectionView)
        {
            _isScrollingEnabled = customCollectionView.IsScrollingEnabled;
            customCollectionView.ScrollToPositionAction = async (position) =>
            {
                await ScrollToYPosition(position);
            };
        }

        if (elementChangedEvent.OldElement is CustomCollectionView oldCustomCollectionView)
            oldCustomCollectionView.ScrollToPositionAction = null;
    }

    protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs changedProperty)
    {
        base.OnElementPropertyChanged(sender, changedProperty);

        if (changedProperty.PropertyName == CustomCollectionView.IsScrollingEnabledProperty.PropertyName)
            _isScrollingEnabled = ((CustomCollectionView)Element).IsScrollingEnabled;
    }

    private async Task ScrollToYPosition(int position)
    {
        // It scrolls only forward. ScrollBy is relative, so it moves by the gap from the current
        // offset; for example, at offset 100 with position 300 it scrolls 200 pixels.
        if (position - ComputeVerticalScrollOffset() > 0)
        {
            // The gap is read again after the wait, so the scroll uses the offset current at that
            // moment.
            await Task.Delay(200);
            ScrollBy(0, position - ComputeVerticalScrollOffset());
        }
    }

}
