/*
 * Static GDI+ drawing and picker helpers for display objects. The line, label, gauge and
 * rounded-rectangle routines draw straight onto a caller's Graphics, and a selected state swaps
 * the line colour for the selection colour at twice the width. Fonts come from FSIZE values, which
 * are used directly as pixel sizes. Icons are looked up by 1-based position in the config's
 * comma-separated icon file list and loaded from embedded resources. The two gallery dialogs show
 * icons or user media bitmaps and map the checked item back to an index by matching its caption.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;

namespace Valralio.SDM_V2.Display_Pages.Display_Objects {
    /// <summary>
    /// VALRALIO_SDM_V2 Valralio drawing and misc helpers
    /// </summary>
    public static class DrawingHelpers {
        /// <summary>
        /// Draws a line that looks like selected when required
        /// </summary>
        public static void FT_Screen_Line(Graphics gr, System.Drawing.Color linecolor, System.Drawing.Color selcolor, float linewidth, int xstart, int ystart, int xend, int yend, bool selected) {
            // Delegates with round_end set to true, so lines drawn through this overload always
            // get round caps.
            FT_Screen_Line(gr, linecolor, selcolor, linewidth, xstart, ystart, xend, yend, true, selected);
        }

        /// <summary>
        /// Draws a line that looks like selected when required
        /// </summary>
        public static void FT_Screen_Line(Graphics gr, System.Drawing.Color linecolor, System.Drawing.Color selcolor, float linewidth, int xstart, int ystart, int xend, int yend, bool round_end, bool selected) {
            // When selected, the normal pen is replaced by one in selcolor at double width, so the
            // highlight is wider than the line and covers it.
            Pen pen = new System.Drawing.Pen(linecolor, linewidth);
            if (selected) {
                pen = new System.Drawing.Pen(selcolor, 2 * linewidth);
            }

            Point p1 = new System.Drawing.Point(xstart, ystart);
            Point p2 = new System.Drawing.Point(xend, yend);
            // Round caps stretch each end by half the pen width, and flat caps stop exactly at the
            // end points.
            if (round_end) {
                pen.StartCap = LineCap.Round;
                pen.EndCap = LineCap.Round;
            } else {
                pen.StartCap = LineCap.Flat;
                pen.EndCap = LineCap.Flat;
            }

            gr.DrawLine(pen, p1, p2);
        }

        /// <summary>
        /// Draws a label
        /// </summary>
        public static void FT_Screen_TextCP(Graphics gr, System.Drawing.Color textcolor, BASE_Graph_Obj.FSIZE fsize, int xpos, int ypos, string label, XALIGN x_aling, YALIGN y_align) {
            // The numeric value of the FSIZE member becomes the font height in pixels.
            Font font = new Font("Microsoft Sans Serif", (float)fsize, FontStyle.Regular, GraphicsUnit.Pixel);
            StringFormat sf = new StringFormat();
            // Values outside the enum leave the StringFormat defaults (Near), which is the same as
            // LEFT.
            switch (x_aling) {
                case XALIGN.LEFT:
                    sf.Alignment = StringAlignment.Near;
                    break;
                case XALIGN.CENTER:
                    sf.Alignment = StringAlignment.Center;
                    break;
                case XALIGN.RIGHT:
                    sf.Alignment = StringAlignment.Far;
                    break;
            }
            // LineAlignment sets where the text sits on the vertical axis relative to the anchor.
            switch (y_align) {
                case YALIGN.TOP:
                    sf.LineAlignment = StringAlignment.Near;
                    break;
                case YALIGN.CENTER:
                    sf.LineAlignment = StringAlignment.Center;
                    break;
                case YALIGN.BOTTOM:
                    sf.LineAlignment = StringAlignment.Far;
                    break;
            }
            SolidBrush brush = new SolidBrush(textcolor);
            // With a point anchor, alignment is relative to (xpos, ypos). For example,
            // CENTER/CENTER centres the text on the point, and RIGHT/BOTTOM ends the text above
            // and left of it.
            gr.DrawString(label, font, brush, xpos, ypos, sf);
        }

        /// <summary>
        /// Draws a label contained in given rectangle
        /// </summary>
        public static void FT_Screen_TextCP_Area(Graphics gr, System.Drawing.Color textcolor, BASE_Graph_Obj.FSIZE fsize, Rectangle str_area, string label, XALIGN x_aling, YALIGN y_align) {
            // Same font and alignment mapping as FT_Screen_TextCP, but the text is laid out inside
            // str_area instead of around a point.
            Font font = new Font("Microsoft Sans Serif", (float)fsize, FontStyle.Regular, GraphicsUnit.Pixel);
            StringFormat sf = new StringFormat();
            switch (x_aling) {
                case XALIGN.LEFT:
                    sf.Alignment = StringAlignment.Near;
                    break;
                case XALIGN.CENTER:
                    sf.Alignment = StringAlignment.Center;
                    break;
                case XALIGN.RIGHT:
                    sf.Alignment = StringAlignment.Far;
                    break;
            }
            switch (y_align) {
                case YALIGN.TOP:
                    sf.LineAlignment = StringAlignment.Near;
                    break;
                case YALIGN.CENTER:
                    sf.LineAlignment = StringAlignment.Center;
                    break;
                case YALIGN.BOTTOM:
                    sf.LineAlignment = StringAlignment.Far;
                    break;
            }
            SolidBrush brush = new SolidBrush(textcolor);
            // Passing a layout rectangle makes DrawString wrap the text within str_area and align
            // it to that rectangle's edges.
            gr.DrawString(label, font, brush, str_area, sf);
        }

        /// <summary>
        /// Needle type gauge object draw including frame
        /// </summary>
        public static void FT_Gauge_Needle(Graphics gr, Color needle_color, Color selcolor, float linewidth, int needle_length, int posx, int posy, int angle_start, int angle_end, bool selected) {
            // The pen drawn here is used only for the dashed sweep arc and the end-angle line. The
            // needle itself is drawn through FT_Screen_Line with its own width.
            Pen pen = new Pen(needle_color, linewidth);
            if (selected) {
                pen = new Pen(selcolor, 2 * linewidth);
            }

            // A square with half-side needle_length, centred on (posx, posy), so the arc lies on
            // the circle that the needle tip follows.
            int x1 = posx - (needle_length);
            int y1 = posy - (needle_length);
            int width1 = (needle_length * 2);
            int height1 = (needle_length * 2);
            Rectangle rect1 = new Rectangle(x1, y1, width1, height1);

            pen.DashStyle = DashStyle.Dash;

            // GDI+ measures angles clockwise from the +x axis, so adding 90 lines the arc up with
            // the tip formula below. With angle_start = 90 the arc starts at 180 degrees (left of
            // centre), which is where the needle points.
            gr.DrawArc(pen, rect1, angle_start + 90, angle_end - angle_start);

            // Needle thickness and barrel half-width scale with the length. For L = 100 they are
            // 2.1 and 1.6 px, and the int casts below truncate the barrel offsets toward zero.
            float flen = (float)(needle_length * 0.021);
            float barrel_len = (float)(needle_length * 0.016);

            // (−barx, +bary) is perpendicular to the needle direction (−cos θ, −sin θ) with θ =
            // angle_start − 90. The two outer lines therefore start either side of the centre and
            // meet at the tip, giving a thin wedge. For example, angle_start = 90 gives a tip at
            // (posx − L, posy) and bases at posy ± barrel.
            int barx = (int)(Math.Sin((angle_start - 90) * (Math.PI / 180)) * barrel_len);
            int bary = (int)(Math.Cos((angle_start - 90) * (Math.PI / 180)) * barrel_len);
            int stopx = (int)(Math.Cos((angle_start - 90) * (Math.PI / 180)) * (needle_length));
            int stopy = (int)(Math.Sin((angle_start - 90) * (Math.PI / 180)) * (needle_length));

            // The 9-argument overload always uses round caps, so the three strokes blend at the
            // shared tip.
            FT_Screen_Line(gr, needle_color, selcolor, flen, posx - barx, posy + bary, posx - stopx, posy - stopy, selected);
            FT_Screen_Line(gr, needle_color, selcolor, flen, posx, posy, posx - stopx, posy - stopy, selected);
            FT_Screen_Line(gr, needle_color, selcolor, flen, posx + barx, posy - bary, posx - stopx, posy - stopy, selected);

            // The end of the range is marked with a dashed line from the centre, using the same
            // tip formula as the needle but with angle_end.
            int stopxe = (int)(Math.Cos((angle_end - 90) * (Math.PI / 180)) * (needle_length));
            int stopye = (int)(Math.Sin((angle_end - 90) * (Math.PI / 180)) * (needle_length));
            gr.DrawLine(pen, posx, posy, posx - stopxe, posy - stopye);
        }

        /// <summary>
        /// Returns Valralio font with given size from FSIZE enumeration values
        /// </summary>
        public static Font Get_Font(BASE_Graph_Obj.FSIZE size) {
            // Uses the same face, style and pixel unit as the label helpers, so measurements made
            // with this font match what they draw.
            return new Font("Microsoft Sans Serif", (float)size, FontStyle.Regular, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Draws framed rounded rectangle with given selected color when required
        /// </summary>
        public static void FT_DrawRoundedRectangle(Graphics gr, Color linecolor, Color selcolor, float linewidth, int x, int y, int w, int h, int radius, bool selected) {
            Pen pen = new Pen(linecolor, linewidth);
            if (selected) {
                pen = new Pen(selcolor, 2 * linewidth);
            }

            // The outline is grown outward by radius on every side, so the rounded border encloses
            // the given rectangle. For example, x=10, y=10, w=100, h=40, r=5 gives x=5, y=5,
            // w=109, h=49.
            x -= radius;
            y -= radius;
            w += 2 * radius - 1;
            h += 2 * radius - 1;

            // Create Gp and add arcs and lines
            GraphicsPath gp = new GraphicsPath();
            // Arcs run clockwise from the top-left corner (180°) through the top-right (270°),
            // bottom-right (0°) and bottom-left (90°), with straight edges between them. Each
            // arc's bounding square is 2·radius wide.
            gp.AddArc(x, y, radius + radius, radius + radius, 180f, 90f);
            gp.AddLine(x + radius, y, x + w - radius, y);
            gp.AddArc((x + w) - (2 * radius), y, 2 * radius, 2 * radius, 270f, 90f);
            gp.AddLine(x + w, y + radius, x + w, y + h - radius);

            // The bottom two arcs sweep 91° instead of 90°.
            gp.AddArc((x + w) - (2 * radius), (y + h) - (2 * radius), radius + radius, radius + radius, 0f, 91f);

            gp.AddLine(x + radius, y + h, x + w - radius, y + h);
            gp.AddArc(x, (y + h) - (2 * radius), 2 * radius, 2 * radius, 90f, 91f);

            // CloseFigure joins the last point back to the start of the top-left arc, which closes
            // the left edge.
            gp.CloseFigure();
            gr.DrawPath(pen, gp);
        }

        /// <summary>
        /// Draws filled then framed rounded rectangle with given selected color when required.
        /// Supports zero radius rectangle as well.
        /// </summary>
        public static void FT_DrawRoundedFilledRectangle(Graphics gr, Color linecolor, Color fillcolor, Color selcolor, float linewidth, int x, int y, int w, int h, int radius, bool selected) {
            Pen pen = new Pen(linecolor, linewidth);
            if (selected) {
                pen = new Pen(selcolor, 2 * linewidth);
            }

            SolidBrush bkbrush = new SolidBrush(fillcolor);

            // Unlike FT_DrawRoundedRectangle, the size grows by a full 2·radius here, so for the
            // same input this shape is one pixel larger in width and height.
            x -= radius;
            y -= radius;
            w += 2 * radius;
            h += 2 * radius;

            // Create Gp and add arcs and lines
            GraphicsPath gp = new GraphicsPath();
            // With radius 0 every arc is skipped and only the straight edges remain, which gives a
            // plain rectangle with square corners.
            if (radius > 0) {
                gp.AddArc(x, y, radius + radius, radius + radius, 180f, 90f);
            }
            gp.AddLine(x + radius, y, x + w - radius, y);

            if (radius > 0) {
                gp.AddArc((x + w) - (2 * radius), y, 2 * radius, 2 * radius, 270f, 90f);
            }
            gp.AddLine(x + w, y + radius, x + w, y + h - radius);

            if (radius > 0) {
                gp.AddArc((x + w) - (2 * radius), (y + h) - (2 * radius), radius + radius, radius + radius, 0f, 91f);
            }

            // For the square-corner case the bottom edge is drawn right to left, ending at the
            // bottom-left corner, so CloseFigure can finish the left edge.
            if (radius == 0) {
                gp.AddLine(x + w, y + h, x, y + h);
            } else {
                gp.AddArc(x, (y + h) - (2 * radius), 2 * radius, 2 * radius, 90f, 91f);
            }

            gp.CloseFigure();

            // Filling before outlining keeps the full border width visible on top of the fill.
            gr.FillPath(bkbrush, gp);
            gr.DrawPath(pen, gp);
        }

        /// <summary>
        /// Returns .NET Color from given UInt32 value as read from PLXG format
        /// </summary>
        public static Color FT_Color_from_UInt32(uint ucolor) {
            // Bits 16–23 become red, bits 8–15 green and bits 0–7 blue. The top byte is dropped
            // and alpha is forced opaque. For example, 0x00FF8000 gives R=255, G=128, B=0.
            return Color.FromArgb(255, (byte)(ucolor >> 16), (byte)(ucolor >> 8), (byte)(ucolor));
        }

        /// <summary>
        /// Returns icon stored in the program resources. Index starts from 1
        /// </summary>
        public static Bitmap Get_Icon(Valralio_Config_V2 refconfig, int iconno) {
            // Icon_FileNames is comma-separated and iconno is 1-based. With "a.png,b.png", iconno
            // 2 loads "b.png", and 0 or 3 return null.
            string[] tfiles = refconfig.Icon_FileNames.Split(',');
            if (tfiles != null) {
                if ((iconno > 0) && (iconno <= tfiles.Length)) {
                    return Get_Image_From_Resources(tfiles[iconno - 1]);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns user media library bitmap scaled down to at most 150 pixel size.
        /// </summary>
        public static Bitmap Get_Bitmap(Valralio_Config_V2 refconfig, int bitmapno) {
            // Returns null when the media library has no image for bitmapno.
            Image timage = refconfig.media_lib.Get_User_Media_Image(bitmapno);
            if (timage != null) {
                // The longer side sets the divisor so that side becomes 150 px, and the divisor is
                // clamped to 1 so small images are never enlarged. For example, 600×300 gives a
                // divisor of 4 and a 150×75 result, while 100×80 stays 100×80.
                float div = 1f;
                if (timage.Width > timage.Height) {
                    div = timage.Width / 150f;
                } else {
                    div = timage.Height / 150f;
                }
                if (div < 1.0f) {
                    div = 1;
                }
                // A new Bitmap is always returned, even when no scaling happens.
                return new Bitmap(timage, new Size((int)(timage.Width / div), (int)(timage.Height / div)));
            }
            return null;
        }

        /// <summary>
        /// These shared statics are overwritten on every call to Get_Image_From_Resources.
        /// </summary>
        static Assembly res_assembly;
        static Stream res_stream;

        /// <summary>
        /// Returns file as bitmap model retrieved from the program assembly
        /// </summary>
        public static Bitmap Get_Image_From_Resources(string imagefilename) {
            res_assembly = Assembly.GetExecutingAssembly();
            // The manifest resource name is the icons namespace prefix plus the file name exactly
            // as listed in the config. A null stream means no such embedded resource exists.
            res_stream = res_assembly.GetManifestResourceStream("Valralio.SDM_V2.Icons." + imagefilename);
            if (res_stream != null) {
                return new Bitmap(res_stream);
            }
            return null;
        }

        /// <summary>
        /// Displays gallery with VALRALIO_SDM icons. Returns 0 when nothing is selected and icon index 1..N otherwise
        /// </summary>
        public static int Show_Icons_Gallery(Valralio_Config_V2 refconfig, int prevsel) {
            // Without a config there is nothing to list, so the previous selection is returned
            // unchanged and no dialog is shown.
            if (refconfig == null) {
                return prevsel;
            }

            var gallery_form = new Shared.GallerySelectionForm();
            gallery_form.Text = "Icon select";

            gallery_form.galleryControl1.Gallery.ItemImageLayout = DevExpress.Utils.Drawing.ImageLayoutMode.ZoomInside;
            gallery_form.galleryControl1.Gallery.ShowItemText = true;
            // SingleRadio allows at most one checked item, and the caption lookup after the dialog
            // depends on that.
            gallery_form.galleryControl1.Gallery.ItemCheckMode = DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleRadio;

            gallery_form.galleryControl1.Gallery.AutoSize = DevExpress.XtraBars.Ribbon.GallerySizeMode.Vertical;
            gallery_form.galleryControl1.Gallery.ColumnCount = 4;

            gallery_form.galleryControl1.Gallery.ImageSize = new Size(50, 50);

            DevExpress.XtraBars.Ribbon.GalleryItemGroup group_Items = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            group_Items.Caption = "Valralio SDM V2 icons";
            gallery_form.galleryControl1.Gallery.Groups.Add(group_Items);

            // The first item means "no icon" and maps to return value 0.
            DevExpress.XtraBars.Ribbon.GalleryItem std_Item = new DevExpress.XtraBars.Ribbon.GalleryItem();
            std_Item.Caption = "No icon";
            std_Item.Image = null;
            group_Items.Items.Add(std_Item);
            if (prevsel == 0) {
                std_Item.Checked = true;
            }

            // Icon_Names and Icon_FileNames are paired by position. Name i gets the image from
            // Get_Icon(i + 1), and a missing file just gives an item with no image.
            string[] tnames = refconfig.Icon_Names.Split(',');
            for (int i = 0; i < tnames.Length; i++) {
                DevExpress.XtraBars.Ribbon.GalleryItem font_Item = new DevExpress.XtraBars.Ribbon.GalleryItem();
                font_Item.Caption = tnames[i];
                font_Item.Image = Get_Icon(refconfig, i + 1);
                group_Items.Items.Add(font_Item);
                if (prevsel == (i + 1)) {
                    font_Item.Checked = true;
                }
            }

            // The dialog result is not used. The choice is read from the gallery's check state
            // after the form closes.
            gallery_form.ShowDialog();

            var checkedItem = gallery_form.galleryControl1.Gallery.GetCheckedItem();
            if (checkedItem != null) {
                // The checked item is found by caption. With duplicate names the first one wins,
                // and "No icon" or no check at all falls through to 0.
                for (int i = 0; i < tnames.Length; i++) {
                    if (checkedItem.Caption.Equals(tnames[i])) {
                        return i + 1;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Displays gallery with user media file bitmaps. Returns user bitmap index 0..N, -1 when nothing is selected
        /// </summary>
        public static int Show_Bitmaps_Gallery(Valralio_Config_V2 refconfig, int prevsel) {
            // Same gallery setup as the icon picker but with 150 px thumbnails, and no item is
            // pre-checked.
            var gallery_form = new Shared.GallerySelectionForm();
            gallery_form.Text = "Bitmap select";

            gallery_form.galleryControl1.Gallery.ItemImageLayout = DevExpress.Utils.Drawing.ImageLayoutMode.ZoomInside;
            gallery_form.galleryControl1.Gallery.ShowItemText = true;
            gallery_form.galleryControl1.Gallery.ItemCheckMode = DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleRadio;

            gallery_form.galleryControl1.Gallery.AutoSize = DevExpress.XtraBars.Ribbon.GallerySizeMode.Vertical;
            gallery_form.galleryControl1.Gallery.ColumnCount = 4;

            gallery_form.galleryControl1.Gallery.ImageSize = new Size(150, 150);

            DevExpress.XtraBars.Ribbon.GalleryItemGroup group_Items = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            group_Items.Caption = "User media library";
            gallery_form.galleryControl1.Gallery.Groups.Add(group_Items);

            // Items are added in library order, and the caption from Get_Info is the only key
            // later used to find the selected entry.
            foreach (MediaItems.MediaItem mitem in refconfig.media_lib.Get_User_Media_Library()) {
                DevExpress.XtraBars.Ribbon.GalleryItem font_Item = new DevExpress.XtraBars.Ribbon.GalleryItem();
                font_Item.Caption = mitem.Get_Info();
                font_Item.Image = mitem.Get_Image();
                group_Items.Items.Add(font_Item);
            }

            gallery_form.ShowDialog();

            var checkedItem = gallery_form.galleryControl1.Gallery.GetCheckedItem();
            if (checkedItem != null) {
                // The returned index is 0-based in library order. If two entries share the same
                // Get_Info text, the first one is returned, and −1 means nothing checked or no
                // caption match.
                for (int i = 0; i < refconfig.media_lib.Get_User_Media_Library().Count; i++) {
                    if (checkedItem.Caption.Equals(refconfig.media_lib.Get_User_Media_Library()[i].Get_Info())) {
                        return i;
                    }
                }
            }
            return -1;
        }


        /// <summary>
        /// Maps to StringFormat.Alignment: LEFT→Near, CENTER→Center, RIGHT→Far.
        /// </summary>
        public enum XALIGN {
            LEFT = 0,
            CENTER = 1,
            RIGHT = 2
        }

        /// <summary>
        /// Maps to StringFormat.LineAlignment: TOP→Near, CENTER→Center, BOTTOM→Far.
        /// </summary>
        public enum YALIGN {
            TOP = 0,
            CENTER = 1,
            BOTTOM = 2
        }
    }
}
