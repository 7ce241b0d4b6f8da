using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using AlvoZa;
using GaltaRio.Buttons;
using Xunit;

namespace VelmeRel.Tests
{
    /// <summary>
    /// The rules of the AlvoZa and GaltaRio controls that the list and login pages rest on.
    /// </summary>
    public class ControlTests
    {
        /// <summary>
        /// Calls the protected On* handler straight away, so no window handle or message loop is
        /// needed. The overload is matched on the exact type of e, so a MouseEventArgs or
        /// PaintEventArgs reaches its own overload.
        /// </summary>
        private static void Raise(Control c, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(c, new object[] { e });
        }

        private static void Wheel(Control c, int delta)
        {
            Raise(c, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, delta));
        }

        private static ElvaroGroupLabel GroupLabel(string tag)
        {
            return new ElvaroGroupLabel
            {
                GroupTag = tag,
                BackColorNormal = Color.White,
                BackColorMouseEnter = Color.WhiteSmoke,
                BackColorSelected = Color.Gainsboro,
                ForeColorNormal = Color.Gray,
                ForeColorMouseEnter = Color.Gray,
                ForeColorSelected = Color.Black,
                ImageSelected = new Bitmap(2, 2),
                ImageUnSelected = new Bitmap(2, 2)
            };
        }

        private static List<Label> AddItems(ElvaroPanel panel, int count, int height)
        {
            var items = new List<Label>();
            for (int i = 0; i < count; i++)
            {
                var item = new Label { Location = new Point(0, i * height), Size = new Size(100, height) };
                items.Add(item);
                panel.Controls.Add(item);
            }
            return items;
        }

        [Fact]
        public void ClickingAGroupLabelUnselectsOnlyTheOthersOfItsGroup()
        {
            var parent = new Panel();
            // a and b share a tag and other has its own, so clicking b unselects a but leaves
            // other selected.
            ElvaroGroupLabel a = GroupLabel("assessment_moudle"), b = GroupLabel("assessment_moudle"), other = GroupLabel("other");
            parent.Controls.AddRange(new Control[] { a, b, other });
            Raise(a, "OnClick", EventArgs.Empty);
            Raise(other, "OnClick", EventArgs.Empty);
            Raise(b, "OnClick", EventArgs.Empty);

            Assert.False(a.Selected);
            Assert.True(b.Selected);
            Assert.True(other.Selected);
            Assert.Equal(Color.Gainsboro, b.BackColor);
            Assert.Equal(Color.Black, b.ForeColor);
            Assert.Same(b.ImageSelected, b.Image);
            Assert.Equal(Color.White, a.BackColor);
            Assert.Same(a.ImageUnSelected, a.Image);
        }

        [Fact]
        public void HoverShowsOnUnselectedLabelsOnly()
        {
            var parent = new Panel();
            ElvaroGroupLabel a = GroupLabel("g"), b = GroupLabel("g");
            parent.Controls.AddRange(new Control[] { a, b });
            b.Selected = true;

            Raise(a, "OnMouseEnter", EventArgs.Empty);
            Raise(b, "OnMouseEnter", EventArgs.Empty);
            // Neither hover nor a mouse down changes the colour of a label that is already
            // selected.
            Raise(b, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.Equal(Color.WhiteSmoke, a.BackColor);
            Assert.Equal(Color.Gainsboro, b.BackColor);

            Raise(a, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal(Color.White, a.BackColor);
        }

        [Fact]
        public void SelectedButtonAndRadioKeepTheSelectedImage()
        {
            var button = new ElvaroButton { NormalImage = new Bitmap(1, 1), EnterImage = new Bitmap(1, 1), SelectedImage = new Bitmap(1, 1), Selected = true };
            Raise(button, "OnMouseEnter", EventArgs.Empty);
            Raise(button, "OnMouseLeave", EventArgs.Empty);
            Assert.Same(button.SelectedImage, button.Image);

            var radio = new ElvaroPanelRadio { ImageSelected = new Bitmap(1, 1), Selected = true };
            radio.ImageUnSelected = new Bitmap(1, 1);
            // Reads the private _Image field. Setting ImageUnSelected after Selected must not
            // replace the picture that is showing.
            Assert.Same(radio.ImageSelected, ((PictureBox)typeof(ElvaroPanelRadio).GetField("_Image", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(radio)).Image);
        }

        [Fact]
        public void PanelButtonPaintsItsWholeAreaWhenOnlyAPartIsRepainted()
        {
            var button = new ElvaroPanelButton { Size = new Size(100, 30), NormalColor = Color.Red, Content = "OK" };
            using (var bitmap = new Bitmap(100, 30))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // The clip rectangle covers only the right half. Checking a pixel at x = 10, in
                // the left half, shows the button fills its whole area on every paint.
                Raise(button, "OnPaint", new PaintEventArgs(g, new Rectangle(50, 0, 50, 30)));
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(10, 15).ToArgb());
            }
        }

        [Fact]
        public void PanelScrollsOnlyWithinTheRangeOfItsItems()
        {
            var panel = new ElvaroPanel { Size = new Size(200, 100), ScrollBarWidth = 5 };
            List<Label> items = AddItems(panel, 3, 50);
            // Before ActiveSlidingEffect the wheel does not move the items.
            Wheel(panel, -120);
            Assert.Equal(0, items[0].Top);

            panel.ActiveSlidingEffect();
            // Three items of 50 make 150 in a panel 100 high, so scrolling stops once the last
            // bottom reaches 100, an offset of -50.
            Wheel(panel, -120 * 5);
            Assert.Equal(100, items[2].Bottom);
            Wheel(panel, 120 * 5);
            Assert.Equal(0, items[0].Top);

            var shortPanel = new ElvaroPanel { Size = new Size(200, 100) };
            List<Label> few = AddItems(shortPanel, 1, 50);
            shortPanel.ActiveSlidingEffect();
            // One item of 50 fits in 100, so nothing scrolls.
            Wheel(shortPanel, -120);
            Assert.Equal(0, few[0].Top);
        }

        [Fact]
        public void ReleaseGoesBackToTopAndControlsClearRemovesOnlyTheItems()
        {
            var panel = new ElvaroPanel { Size = new Size(200, 100) };
            List<Label> items = AddItems(panel, 4, 50);
            panel.ActiveSlidingEffect();
            Wheel(panel, -120);
            // One notch of -120 moves the items up by 60.
            Assert.Equal(-60, items[0].Top);
            panel.Release();
            Assert.Equal(0, items[0].Top);

            Wheel(panel, -120);
            // The items must be removed but not disposed, so the same labels can be added again.
            panel.ControlsClear();
            Assert.All(items, i => Assert.False(panel.Controls.Contains(i) || i.IsDisposed));

            // The search page adds the same items again; the list starts from the top once more.
            items.ForEach(i => i.Top = items.IndexOf(i) * 50);
            items.ForEach(i => panel.Controls.Add(i));
            panel.ActiveSlidingEffect();
            Wheel(panel, 120 * 5);
            Assert.Equal(0, items[0].Top);
            Wheel(panel, -120 * 5);
            // Four items make 200, so the furthest offset is -100.
            Assert.Equal(100, items[3].Bottom);
        }
    }
}
