/*
 * Renders an Entry with a transparent background and zero padding. When a BorderlessEntry has
 * CanPaste set to false, it blocks pasting by turning off long-click and text selection and
 * cancelling the selection action mode. The renderer itself is the action-mode callback, and its
 * creation hook returns false, so no cut/copy/paste toolbar appears. CanPaste is applied when an
 * element attaches and again whenever that property changes.
 */
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using GalroNex.Pantheon.Common.Components;
using System.ComponentModel;
using ActionMode = Android.Views.ActionMode;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace GalroNex.Pantheon.Droid.Renderers
{
  /// <summary>
  /// Borderless entry renderer
  /// </summary>
  /// <seealso cref="Xamarin.Forms.Platform.Android.EntryRenderer" />
  /// <seealso cref="Android.Views.ActionMode.ICallback" />
  public class
    BorderlessEntryRenderer : EntryRenderer, ActionMode.ICallback
  {
    public BorderlessEntryRenderer(Android.Content.Context context) : base(context)
    {
    }

    protected override void OnElementChanged(ElementChangedEventArgs<Entry> args)
    {
      base.OnElementChanged(args);

      if (args.NewElement != null)
      {
        if (Control != null)
        {
          Control.SetBackgroundColor(Android.Graphics.Color.Transparent);
          Control.SetPadding(0, 0, 0, 0);

          // We need to check BorderlessEntry.CanPaste here if BorderlessEntry
          // is loaded since OnElementPropertyChanged event isn't run
          // when navigating back from some page with such entry without
          // scrolling the screen (without changing some BorderlessEntry property)
          if (args.NewElement is BorderlessEntry { CanPaste: false })
          {
            SetCanPaste(canPaste: false);
          }
        }
      }

      // When an old BorderlessEntry is detached, long-click, selection and the default action mode
      // are restored on the native control.
      if (Control != null && args.OldElement is BorderlessEntry)
      {
        SetCanPaste(canPaste: true);
      }
    }

    protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs args)
    {
      base.OnElementPropertyChanged(sender, args);

      if (args.PropertyName == BorderlessEntry.CanPasteProperty.PropertyName)
      {
        if (Element is BorderlessEntry entry)
        {
          SetCanPaste(entry.CanPaste);
        }
      }
    }

    /// <summary>
    /// True clears the callback to restore the default selection menu. False installs this renderer
    /// as the callback, which cancels the menu.
    /// </summary>
    private void SetCanPaste(bool canPaste)
    {
      Control.LongClickable = canPaste;
      Control.SetTextIsSelectable(canPaste);

      Control.CustomSelectionActionModeCallback = canPaste ? null : this;
    }

    public bool OnActionItemClicked(Android.Views.ActionMode mode, IMenuItem item)
    {
      return false;
    }

    /// <summary>
    /// Returning false aborts the action mode, so the cut/copy/paste toolbar never opens.
    /// </summary>
    public bool OnCreateActionMode(Android.Views.ActionMode mode, IMenu menu)
    {
      return false;
    }

    public void OnDestroyActionMode(Android.Views.ActionMode mode)
    {
    }

    public bool OnPrepareActionMode(Android.Views.ActionMode mode, IMenu menu)
    {
      return false;
    }
  }
}
