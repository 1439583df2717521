/*
 * Builds a fixed-size modal prompt in code and returns both how it closed and what was typed. OK
 * and Cancel carry DialogResult values, and AcceptButton and CancelButton map Enter and Esc to
 * them, so ShowDialog ends with no click handlers.
 */
using System.Drawing;
using System.Windows.Forms;

namespace JALVONOR
{
    /// <summary>
    /// What Show returns. Text holds the box's contents even when ReturnCode is Cancel, so callers
    /// check ReturnCode first, as the transfer report in frmBuild does.
    /// </summary>
    public class InputBoxResult
    {
        public DialogResult ReturnCode;
        public string Text;
    }

    /// <summary>
    /// A small modal prompt with a text box, OK and Cancel.
    /// </summary>
    public static class InputBox
    {
        public static InputBoxResult Show(string prompt, string title)
        {
            using (Form frmInput = new Form())
            {
                Label lblPrompt = new Label();
                TextBox txtInput = new TextBox();
                Button cmdOK = new Button();
                Button cmdCancel = new Button();

                lblPrompt.Location = new Point(12, 12);
                lblPrompt.Size = new Size(300, 16);
                lblPrompt.Text = prompt;
                txtInput.Location = new Point(12, 32);
                txtInput.Size = new Size(300, 20);
                cmdOK.Location = new Point(156, 60);
                cmdOK.Text = "OK";
                cmdOK.DialogResult = DialogResult.OK;
                cmdCancel.Location = new Point(237, 60);
                cmdCancel.Text = "Cancel";
                cmdCancel.DialogResult = DialogResult.Cancel;

                frmInput.Text = title;
                frmInput.ClientSize = new Size(324, 94);
                frmInput.FormBorderStyle = FormBorderStyle.FixedDialog;
                frmInput.StartPosition = FormStartPosition.CenterScreen;
                frmInput.MaximizeBox = false;
                frmInput.MinimizeBox = false;
                frmInput.AcceptButton = cmdOK;
                frmInput.CancelButton = cmdCancel;
                frmInput.Controls.AddRange(new Control[] { lblPrompt, txtInput, cmdOK, cmdCancel });

                InputBoxResult result = new InputBoxResult();
                // Blocks until OK, Cancel, Enter, Esc or the close box ends the dialog. The close
                // box gives Cancel. The text box is read afterwards, while the form is still
                // undisposed inside the using block.
                result.ReturnCode = frmInput.ShowDialog();
                result.Text = txtInput.Text;
                return result;
            }
        }
    }
}
