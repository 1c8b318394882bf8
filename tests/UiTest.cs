using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EMLoggerOp;
using PelmeLix;

/// <summary>
/// Base of the tests: one form for the boxes, the default units and an English UI. Dispose
/// unsubscribes the form's boxes from unit changes, as the host program does on closing.
/// </summary>
public abstract class UiTest : IDisposable
{
    private static readonly MethodInfo WndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);

    protected readonly Form Form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) };

    protected UiTest()
    {
        Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
        UnitSettingXML.unitSettingParameter = new UnitSettingParamter();
    }

    public virtual void Dispose()
    {
        UnitBase.DisposeAllUnitControl(Form);
        Form.Dispose();
        NumberPanel.GlobalNumberPanel.Hide();
    }

    protected T Add<T>(T box) where T : Control
    {
        box.Top = Form.Controls.Count * 30;
        Form.Controls.Add(box);
        return box;
    }

    /// <summary>
    /// Shows the form and puts the caret into the box, as a click does.
    /// </summary>
    protected void Enter(Control box)
    {
        Form.Show();
        Application.DoEvents();
        Inner(box).Focus();
        Application.DoEvents();
    }

    /// <summary>
    /// Types the keys into the box's text field as the keyboard does (WM_CHAR), replacing the
    /// selection. selectAll selects the whole text first.
    /// </summary>
    protected static void Type(Control box, string keys, bool selectAll = true)
    {
        TextBox inner = Inner(box);
        if (selectAll)
        {
            inner.SelectAll();
        }
        foreach (char key in keys)
        {
            object[] args = { Message.Create(inner.Handle, 0x0102, (IntPtr)key, IntPtr.Zero) };
            WndProc.Invoke(inner, args);
        }
    }

    protected static TextBox Inner(Control box)
    {
        return box.Controls.OfType<TextBox>().Single();
    }

    /// <summary>
    /// Raises an event of the control as Windows Forms does, e.g. Raise(form, "OnActivated").
    /// </summary>
    protected static void Raise(Control control, string handler, EventArgs e = null)
    {
        control.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e ?? EventArgs.Empty });
    }

    protected static void Press(Form form, char key)
    {
        Raise(form, "OnKeyPress", new KeyPressEventArgs(key));
    }

    protected static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true).Single();
    }

    /// <summary>
    /// Runs the action while a timer closes every message box it opens; returns their captions.
    /// </summary>
    protected static List<string> ClosingMessageBoxes(Action action)
    {
        List<string> captions = new List<string>();
        using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
        {
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    captions.Add(box.Text);
                    box.Close();
                }
            };
            timer.Start();
            action();
        }
        return captions;
    }

    /// <summary>
    /// Runs the action and returns what it appended to the log file.
    /// </summary>
    protected static string NewLog(Action action)
    {
        int start = File.Exists(EMLogger.LogFilePath) ? File.ReadAllBytes(EMLogger.LogFilePath).Length : 0;
        action();
        byte[] log = File.Exists(EMLogger.LogFilePath) ? File.ReadAllBytes(EMLogger.LogFilePath) : new byte[0];
        return Encoding.UTF8.GetString(log, start, log.Length - start);
    }
}
