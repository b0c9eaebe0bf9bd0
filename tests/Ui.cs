using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace kurikaeshikun3.Tests
{
    /// <summary>
    /// Drives FormMain as a user does: through its own controls, menus and mouse handlers. The
    /// form's fields are private, so they are reached by reflection.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static readonly int Red = Color.Red.ToArgb();

        /// <summary>Creates and shows the main window as Program does, and lets Shown run.</summary>
        public static FormMain Start()
        {
            FormMain form = new FormMain();
            form.Show();
            Pump();
            return form;
        }

        public static void Pump()
        {
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static T Get<T>(this object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, Any);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void Set(this object owner, string name, object value)
        {
            owner.GetType().GetField(name, Any).SetValue(owner, value);
        }

        public static object Call(this object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, Any).Invoke(owner, args);
        }

        /// <summary>Raises a mouse event on a control, so the handler the designer wired runs.</summary>
        public static void Mouse(this Form form, string control, string what, MouseButtons button, int x, int y)
        {
            Control c = form.Get<Control>(control);
            typeof(Control).GetMethod("On" + what, Any).Invoke(c, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        public static void Tap(this Form form, string control, int x, int y, MouseButtons button = MouseButtons.Left)
        {
            form.Mouse(control, "MouseDown", button, x, y);
            form.Mouse(control, "MouseUp", button, x, y);
        }

        /// <summary>Presses at the first point, moves through the others and releases at the last.</summary>
        public static void Drag(this Form form, string control, params Point[] points)
        {
            form.Mouse(control, "MouseMove", MouseButtons.None, points[0].X, points[0].Y);
            form.Mouse(control, "MouseDown", MouseButtons.Left, points[0].X, points[0].Y);
            foreach (Point p in points)
                form.Mouse(control, "MouseMove", MouseButtons.Left, p.X, p.Y);
            Point last = points[points.Length - 1];
            form.Mouse(control, "MouseUp", MouseButtons.Left, last.X, last.Y);
        }

        /// <summary>A ring of brush strokes around a centre.</summary>
        public static Point[] Ring(int cx, int cy, int r)
        {
            Point[] points = new Point[37];
            for (int i = 0; i < points.Length; i++)
                points[i] = new Point(cx + (int)Math.Round(r * Math.Cos(i * Math.PI / 18)), cy + (int)Math.Round(r * Math.Sin(i * Math.PI / 18)));
            return points;
        }

        public static void Choose(this Form form, string item)
        {
            form.Get<ToolStripMenuItem>(item).PerformClick();
            Pump();
        }

        public static void Pick(this Form form, string radio)
        {
            form.Get<RadioButton>(radio).Checked = true;
        }

        public static int Argb(this Form form, string image, int x, int y)
        {
            object o = form.Get<object>(image);
            Bitmap bmp = (Bitmap)(o is PictureBox ? ((PictureBox)o).Image : o);
            return bmp.GetPixel(x, y).ToArgb();
        }

        public static T Owned<T>(this Form form) where T : Form
        {
            foreach (Form f in form.OwnedForms)
                if (f is T)
                    return (T)f;
            return null;
        }

        /// <summary>
        /// Runs an action that opens one of the program's file dialogs and answers it at the
        /// keyboard, as a user does: types the path and Enter, or Escape when path is null.
        /// </summary>
        public static void Answer(string path, Action open)
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Visible && f.Text.StartsWith("「くりかえし君３」"))
                    {
                        timer.Stop();
                        string keys = (path == null) ? "xdotool key Escape" : "xdotool type --delay 10 '" + path + "'; xdotool key Return";
                        Process.Start("bash", "-c \"sleep 0.5; " + keys + "\"");
                        return;
                    }
                }
            };
            timer.Start();
            open();
            timer.Dispose();
            Pump();
        }

        public static string TempDir()
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "kurikaeshikun3-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
