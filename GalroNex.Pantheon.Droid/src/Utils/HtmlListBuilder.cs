/*
 * Tracks nested HTML lists while Android's HTML parser fills an editable buffer, and puts a bullet
 * span on each finished list item. StartList returns a child builder and CloseList returns its
 * parent, so the caller must replace its reference after each call. Items in a top-level list get
 * filled bullets, while items in a nested list get outlined bullets with extra side margin.
 */
using Android.Graphics;
using Android.Text;

namespace GalroNex.Pantheon.Droid.Utils
{
    public class HtmlListBuilder
    {
        private readonly HtmlListBuilder _parent;
        private readonly bool _isChild;
        private readonly int _widthGap = 30;
        private readonly int _childrenGap = 45;
        private readonly int _bulletRadius = 7;
        private int _liStart = -1;

        public HtmlListBuilder()
        {
            _parent = null;
        }

        HtmlListBuilder(HtmlListBuilder parent, bool isChild)
        {
            _parent = parent;
            _isChild = isChild;
        }

        public HtmlListBuilder StartList(IEditable output)
        {
            if (_parent == null && output.Length() > 0)
                output.Append("\n");

            return new HtmlListBuilder(this, _parent != null);
        }

        public void AddListItem(bool isOpening, IEditable output)
        {

            if (isOpening)
            {
                EnsureParagraphBoundary(output);
                // The start is recorded after the line break, so the bullet begins on the item's
                // own line. A value of -1 means no item is open, and a closing tag without an open
                // item is ignored.
                _liStart = output.Length();
            }
            else if (_liStart >= 0)
            {
                EnsureParagraphBoundary(output);

                CustomBulletSpan bulletSpan = new CustomBulletSpan(_widthGap, Color.Black, _bulletRadius);

                if (_isChild)
                {
                    bulletSpan.IsStroked = true;
                    bulletSpan.SideMargin = _childrenGap;
                }

                output.SetSpan(bulletSpan, _liStart, output.Length(), SpanTypes.ExclusiveExclusive);
                _liStart = -1;
            }
        }

        public HtmlListBuilder CloseList(IEditable output)
        {
            EnsureParagraphBoundary(output);
            var parent = _parent ?? this;
            if (parent._parent == null)
                output.Append('\n');
            return parent;
        }

        static void EnsureParagraphBoundary(IEditable output)
        {
            if (output.Length() == 0)
                return;

            if (output.CharAt(output.Length() - 1) != '\n')
                output.Append('\n');
        }
    }
}
