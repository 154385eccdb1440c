using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds MainForm as the program does, in a fresh working directory, and drives it: fields are
/// read and set by name and handlers are called as a click would call them. Message boxes that a
/// handler opens are answered with OK and their texts kept.
/// </summary>
internal sealed class FormDriver : IDisposable
{
    private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    public readonly MainForm Form;
    public readonly string Dir;
    public readonly List<string> Messages = new List<string>();

    /// <param name="settings">lines of the settings file isEncodeMode, written before the form loads</param>
    public FormDriver(params string[] settings)
    {
        Dir = Path.Combine(Path.GetTempPath(), "qrtest-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Dir);
        Environment.CurrentDirectory = Dir;
        if (settings.Length > 0)
        {
            File.WriteAllLines(Path.Combine(Dir, "isEncodeMode"), settings);
        }
        Form = new MainForm();
        Form.Show();
        Application.DoEvents();
    }

    public T Get<T>(string field)
    {
        return (T)typeof(MainForm).GetField(field, Any).GetValue(Form);
    }

    /// <summary>Calls a method of the form; a handler gets (the form, null) unless arguments are given.</summary>
    public object Call(string method, params object[] args)
    {
        MethodInfo info = typeof(MainForm).GetMethod(method, Any);
        if (args.Length == 0 && info.GetParameters().Length == 2)
        {
            args = new object[] { Form, null };
        }
        return Answering(() => info.Invoke(Form, args));
    }

    /// <summary>
    /// Called with each dialog a handler opens: the CommonDialog (file, folder, colour, font) or the
    /// modal form. A dialog still open afterwards is closed, which cancels a common dialog.
    /// </summary>
    public Action<object> OnDialog;

    /// <summary>The modal forms and dialogs that were opened, by type name.</summary>
    public readonly List<string> Dialogs = new List<string>();

    /// <summary>Runs an action while every message box it opens is read and closed.</summary>
    public object Answering(Func<object> action)
    {
        var seen = new HashSet<Form>();
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                if (open == Form || !open.Visible || !seen.Add(open))
                {
                    continue;
                }
                if (open.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)open.GetType().GetField("msgbox_text", Any).GetValue(open));
                    open.Close();
                    continue;
                }
                FieldInfo owner = open.GetType().GetField("owner", Any);
                object dialog = owner != null ? owner.GetValue(open) : open;
                Dialogs.Add(dialog.GetType().Name);
                Action<object> onDialog = OnDialog;
                // Posted rather than run here, so that message boxes the dialog opens are still
                // answered by this timer.
                open.BeginInvoke((Action)(() =>
                {
                    if (onDialog != null)
                    {
                        onDialog(dialog);
                    }
                    if (open.Visible)
                    {
                        open.Close();
                    }
                }));
            }
        };
        timer.Start();
        try
        {
            return action();
        }
        catch (TargetInvocationException ex)
        {
            throw ex.InnerException;
        }
        finally
        {
            timer.Stop();
            timer.Dispose();
        }
    }

    /// <summary>Types a path into an open or save dialog and presses its OK button.</summary>
    public static void Choose(object fileDialog, string path)
    {
        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(fileDialog)).Text = path;
        ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(fileDialog)).PerformClick();
    }

    /// <summary>Presses the OK button of a dialog that has one (colour, font, folder).</summary>
    public static void Accept(object dialog)
    {
        ((Button)dialog.GetType().GetField("okButton", Any).GetValue(dialog)).PerformClick();
    }

    public void Dispose()
    {
        Answering(() => { Form.Close(); return null; });
        Form.Dispose();
        Environment.CurrentDirectory = Path.GetTempPath();
        Directory.Delete(Dir, true);
    }
}
