/*
 * Styles WinForms controls: it sets a container's background for a light or dark choice, tints
 * images through a colour matrix, and gives buttons a stretched border image loaded from the
 * Newicon_2026 folder under the application's start-up path, with flat, transparent chrome and a
 * hover text colour. The button stylers differ only in image file, text colours and whether they
 * also set position or size. Each one leaves the button untouched when its image file is missing,
 * and shows any exception's message in a message box instead of throwing. No state is kept between
 * calls, but every styling call subscribes new mouse handlers on the button it is given.
 */
using MySql.Data.MySqlClient;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Zaltezo._7
{
    /// <summary>
    /// Stateless helpers; every member is static and acts only on the control or image passed in.
    /// </summary>
    internal class ApplyTheme
    {
        public enum AppTheme
        {
            Light,
            Dark
        }

        /// <summary>
        /// In Light the container takes the caller's colour, and in Dark it takes a fixed
        /// near-black (30, 30, 30). Child controls' colours are not changed.
        /// </summary>
        public static void ApplyThemes(Control container, AppTheme theme, Color myColor)
        {
            Color backColor;
            switch (theme)
            {
                case AppTheme.Light:
                    backColor = myColor;
                    break;
                case AppTheme.Dark:
                    backColor = Color.FromArgb(30, 30, 30);
                    Color foreColor = Color.White;
                    Color borderColor = Color.DimGray;
                    break;
                default:
                    // An enum value outside Light and Dark returns here before anything is
                    // touched, so the container keeps its current colour.
                    return;
            }

            container.BackColor = backColor;

            // Only direct children are visited; panels nested deeper keep their images as they
            // are.
            foreach (Control control in container.Controls)
            {
                if (control is Panel panel && panel.BackgroundImage != null)
                {
                    // Each panel gets its own new bitmap copy of the image it already shows, so it
                    // no longer shares that image object with other owners.
                    panel.BackgroundImage = new Bitmap(panel.BackgroundImage);
                }
            }
        }

        /// <summary>
        /// Returns a new bitmap of the same size in which each pixel's red, green and blue are
        /// scaled by the tint colour's channel divided by 255, with alpha unchanged. For example, a
        /// tint of (255, 128, 0) gives factors 1, about 0.502 and 0, so a grey pixel (200, 200,
        /// 200) becomes about (200, 100, 0). The caller owns and must dispose the returned bitmap.
        /// </summary>
        public static Image TintImage(Image image, Color color)
        {
            Bitmap tinted = new Bitmap(image.Width, image.Height);
            using (Graphics g = Graphics.FromImage(tinted))
            {
                float r = color.R / 255f;
                float g_ = color.G / 255f;
                float b = color.B / 255f;

                // The diagonal holds the three channel factors plus 1 for alpha and 1 for the
                // homogeneous term, and there is no offset row, so white tints to exactly the tint
                // colour and black stays black.
                System.Drawing.Imaging.ColorMatrix matrix = new System.Drawing.Imaging.ColorMatrix(new float[][]
                {
                new float[] {r, 0, 0, 0, 0},
                new float[] {0, g_, 0, 0, 0},
                new float[] {0, 0, b, 0, 0},
                new float[] {0, 0, 0, 1, 0},
                new float[] {0, 0, 0, 0, 1}
                });

                // Disposing the attributes is left to the garbage collector.
                System.Drawing.Imaging.ImageAttributes attrs = new System.Drawing.Imaging.ImageAttributes();
                attrs.SetColorMatrix(matrix);
                // Drawing onto the full destination rectangle at source size keeps a 1:1 pixel
                // scale.
                g.DrawImage(image, new Rectangle(0, 0, tinted.Width, tinted.Height),
                    0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attrs);
            }
            return tinted;
        }

        /// <summary>
        /// Unlike the other stylers, this one also moves the button to the given top and resizes
        /// it, using Button_Border_2.png. Left position is left as it is.
        /// </summary>
        public static void ApplyCardStyle(Button btnLogin, int intTop, int intWidth, int intHeight)
        {
            try
            {
                string imagePath = Path.Combine(Application.StartupPath, "Newicon_2026", "Button_Border_2.png");

                // A missing file skips all styling, so size, top and colours keep their designer
                // values.
                if (File.Exists(imagePath))
                {
                    // A bitmap loaded from a file holds the file open for its lifetime, so the
                    // file bitmap is disposed here and only an in-memory copy is kept on the
                    // button.
                    using (Bitmap bmp = new Bitmap(imagePath))
                    {
                        btnLogin.BackgroundImage = new Bitmap(bmp);
                    }

                    btnLogin.BackgroundImageLayout = ImageLayout.Stretch;
                    btnLogin.Top = intTop;
                    btnLogin.Size = new Size(intWidth, intHeight); // wider button

                    btnLogin.FlatStyle = FlatStyle.Flat;
                    btnLogin.FlatAppearance.BorderSize = 0;
                    // Transparent hover and press colours stop the flat button from painting a
                    // block over its image, so the only hover feedback is the text colour change
                    // below.
                    btnLogin.FlatAppearance.MouseOverBackColor = Color.Transparent;
                    btnLogin.FlatAppearance.MouseDownBackColor = Color.Transparent;

                    btnLogin.BackColor = Color.Transparent;
                    btnLogin.UseVisualStyleBackColor = false;

                    // text styling
                    btnLogin.TextAlign = ContentAlignment.MiddleCenter;
                    btnLogin.ForeColor = Color.Black;
                    btnLogin.Font = new Font("Arial", 9, FontStyle.Bold);

                    // These handlers are added again on each call; both always set the same two
                    // colours, so repeats do not change what is shown.
                    btnLogin.MouseEnter += (s, e) => btnLogin.ForeColor = Color.FromArgb(61, 61, 61);
                    btnLogin.MouseLeave += (s, e) => btnLogin.ForeColor = Color.Black;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as an unreadable image, is reported to the user and the button
                // stays partly styled up to the failing step.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Same styling as ApplyCardStyle but with Button_Border.png, and the button's size and
        /// position are left alone.
        /// </summary>
        public static void ApplyCardStyleAll(Button btnLogin)
        {
            try
            {
                string imagePath = Path.Combine(Application.StartupPath, "Newicon_2026", "Button_Border.png");
                // Load image from file
                if (File.Exists(imagePath))
                {
                    using (Bitmap bmp = new Bitmap(imagePath))
                    {
                        btnLogin.BackgroundImage = new Bitmap(bmp); // deep copy
                    }

                    btnLogin.BackgroundImageLayout = ImageLayout.Stretch;
                    btnLogin.FlatStyle = FlatStyle.Flat;
                    btnLogin.FlatAppearance.BorderSize = 0;

                    btnLogin.FlatAppearance.MouseOverBackColor = Color.Transparent;
                    btnLogin.FlatAppearance.MouseDownBackColor = Color.Transparent;

                    btnLogin.BackColor = Color.Transparent;
                    btnLogin.UseVisualStyleBackColor = false;

                    // ---- Explicit text styling ----
                    btnLogin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    btnLogin.ForeColor = System.Drawing.Color.Black;
                    btnLogin.Font = new Font("Arial", 9, FontStyle.Bold);

                    btnLogin.MouseEnter += (s, e) => btnLogin.ForeColor = System.Drawing.Color.FromArgb(61, 61, 61);
                    btnLogin.MouseLeave += (s, e) => btnLogin.ForeColor = System.Drawing.Color.Black;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Uses Button_Border_All.png and fixes the size at 190 by 40, so buttons styled this way
        /// share one size whatever the designer set.
        /// </summary>
        public static void ApplyCardStyleReports(Button btnLogin)
        {
            try
            {
                string imagePath = Path.Combine(Application.StartupPath, "Newicon_2026", "Button_Border_All.png");
                // Load image from file

                if (File.Exists(imagePath))
                {
                    using (Bitmap bmp = new Bitmap(imagePath))
                    {
                        btnLogin.BackgroundImage = new Bitmap(bmp); // deep copy
                    }

                    btnLogin.BackgroundImageLayout = ImageLayout.Stretch;
                    btnLogin.Size = new System.Drawing.Size(190, 40);
                    btnLogin.FlatStyle = FlatStyle.Flat;
                    btnLogin.FlatAppearance.BorderSize = 0;

                    btnLogin.FlatAppearance.MouseOverBackColor = Color.Transparent;
                    btnLogin.FlatAppearance.MouseDownBackColor = Color.Transparent;

                    btnLogin.BackColor = Color.Transparent;
                    btnLogin.UseVisualStyleBackColor = false;

                    // ---- Explicit text styling ----
                    btnLogin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    btnLogin.ForeColor = System.Drawing.Color.Black;
                    btnLogin.Font = new Font("Arial", 9, FontStyle.Bold);

                    btnLogin.MouseEnter += (s, e) => btnLogin.ForeColor = System.Drawing.Color.FromArgb(61, 61, 61);
                    btnLogin.MouseLeave += (s, e) => btnLogin.ForeColor = System.Drawing.Color.Black;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Orange variant of the report styler: Button_Border_Orange.png at a fixed 190 by 40, with
        /// white text that turns a light warm shade on hover.
        /// </summary>
        public static void ApplyCardStyleReportsOrange(Button btnLogin)
        {
            try
            {
                string imagePath = Path.Combine(Application.StartupPath, "Newicon_2026", "Button_Border_Orange.png");

                if (File.Exists(imagePath))
                {
                    using (Bitmap bmp = new Bitmap(imagePath))
                    {
                        btnLogin.BackgroundImage = new Bitmap(bmp); // deep copy
                    }

                    btnLogin.BackgroundImageLayout = ImageLayout.Stretch;
                    btnLogin.Size = new System.Drawing.Size(190, 40);
                    btnLogin.FlatStyle = FlatStyle.Flat;
                    btnLogin.FlatAppearance.BorderSize = 0;

                    btnLogin.FlatAppearance.MouseOverBackColor = Color.Transparent;
                    btnLogin.FlatAppearance.MouseDownBackColor = Color.Transparent;
                    btnLogin.BackColor = Color.Transparent;
                    btnLogin.UseVisualStyleBackColor = false;

                    // ---- Explicit text styling ----
                    btnLogin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    // White text is used against the orange image, where the black of the other
                    // stylers would be used on the plain border images.
                    btnLogin.ForeColor = Color.White;
                    btnLogin.Font = new Font("Arial", 9, FontStyle.Bold);
                    btnLogin.MouseEnter += (s, e) => btnLogin.ForeColor = System.Drawing.Color.FromArgb(255, 222, 173);
                    btnLogin.MouseLeave += (s, e) => btnLogin.ForeColor = System.Drawing.Color.White;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Orange variant of ApplyCardStyleAll, with Button_Border_Orange_2.png; size and position
        /// are kept.
        /// </summary>
        public static void ApplyCardStyleAllOrange(Button btnLogin)
        {
            try
            {
                string imagePath = Path.Combine(Application.StartupPath, "Newicon_2026", "Button_Border_Orange_2.png");
                // Load image from file

                if (File.Exists(imagePath))
                {
                    using (Bitmap bmp = new Bitmap(imagePath))
                    {
                        btnLogin.BackgroundImage = new Bitmap(bmp); // deep copy
                    }
                    btnLogin.BackgroundImageLayout = ImageLayout.Stretch;
                    btnLogin.FlatStyle = FlatStyle.Flat;
                    btnLogin.FlatAppearance.BorderSize = 0;

                    btnLogin.FlatAppearance.MouseOverBackColor = Color.Transparent;
                    btnLogin.FlatAppearance.MouseDownBackColor = Color.Transparent;

                    btnLogin.BackColor = Color.Transparent;
                    btnLogin.UseVisualStyleBackColor = false;

                    // ---- Explicit text styling ----
                    btnLogin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    btnLogin.ForeColor = Color.White;
                    btnLogin.Font = new Font("Arial", 9, FontStyle.Bold);
                    btnLogin.MouseEnter += (s, e) => btnLogin.ForeColor = System.Drawing.Color.FromArgb(255, 222, 173);
                    btnLogin.MouseLeave += (s, e) => btnLogin.ForeColor = System.Drawing.Color.White;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Same image as ApplyCardStyleReports, Button_Border_All.png, but the button keeps its own
        /// size.
        /// </summary>
        public static void ApplyCardStyleOthers(Button btnLogin)
        {
            try
            {
                string imagePath = Path.Combine(Application.StartupPath, "Newicon_2026", "Button_Border_All.png");
                // Load image from file

                if (File.Exists(imagePath))
                {
                    using (Bitmap bmp = new Bitmap(imagePath))
                    {
                        btnLogin.BackgroundImage = new Bitmap(bmp); // deep copy
                    }
                    btnLogin.BackgroundImageLayout = ImageLayout.Stretch;
                    btnLogin.FlatStyle = FlatStyle.Flat;
                    btnLogin.FlatAppearance.BorderSize = 0;

                    btnLogin.FlatAppearance.MouseOverBackColor = Color.Transparent;
                    btnLogin.FlatAppearance.MouseDownBackColor = Color.Transparent;

                    btnLogin.BackColor = Color.Transparent;
                    btnLogin.UseVisualStyleBackColor = false;

                    // ---- Explicit text styling ----
                    btnLogin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    btnLogin.ForeColor = System.Drawing.Color.Black;
                    btnLogin.Font = new Font("Arial", 9, FontStyle.Bold);

                    btnLogin.MouseEnter += (s, e) => btnLogin.ForeColor = System.Drawing.Color.FromArgb(61, 61, 61);
                    btnLogin.MouseLeave += (s, e) => btnLogin.ForeColor = System.Drawing.Color.Black;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same image and colours as ApplyCardStyleReportsOrange, but without the fixed 190 by 40
        /// size.
        /// </summary>
        public static void ApplyCardStyleOthersOrange(Button btnLogin)
        {
            try
            {
                string imagePath = Path.Combine(Application.StartupPath, "Newicon_2026", "Button_Border_Orange.png");
                // Load image from file

                if (File.Exists(imagePath))
                {
                    using (Bitmap bmp = new Bitmap(imagePath))
                    {
                        btnLogin.BackgroundImage = new Bitmap(bmp); // deep copy
                    }
                    btnLogin.BackgroundImageLayout = ImageLayout.Stretch;
                    btnLogin.FlatStyle = FlatStyle.Flat;
                    btnLogin.FlatAppearance.BorderSize = 0;

                    btnLogin.FlatAppearance.MouseOverBackColor = Color.Transparent;
                    btnLogin.FlatAppearance.MouseDownBackColor = Color.Transparent;

                    btnLogin.BackColor = Color.Transparent;
                    btnLogin.UseVisualStyleBackColor = false;

                    // ---- Explicit text styling ----
                    btnLogin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    btnLogin.ForeColor = Color.White;
                    btnLogin.Font = new Font("Arial", 9, FontStyle.Bold);
                    btnLogin.MouseEnter += (s, e) => btnLogin.ForeColor = System.Drawing.Color.FromArgb(255, 222, 173);
                    btnLogin.MouseLeave += (s, e) => btnLogin.ForeColor = System.Drawing.Color.White;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
