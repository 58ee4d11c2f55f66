/*
 * Drives the text-operation dialog opened from Replace_ToolStripButton against the NewFileName
 * column, then compares the column with the expected names. Open fills the grid with files f0.txt,
 * f1.txt and so on, and types the starting names. TextOperation opens the dialog, lets a test set
 * its controls and confirms with OK, so each call applies one operation on top of the previous
 * result. Nested dialogs for running numbers and formulas are answered by handlers registered with
 * Modal.Answer before the click that opens them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MelvaZo.Tests
{
    public class TextOperationTests
    {
        /// <summary>
        /// Names the files by index, one per new name, so row i holds newNames[i]. The caller
        /// disposes the returned AppDir.
        /// </summary>
        private static AppDir Open(params string[] newNames)
        {
            AppDir app = new AppDir();
            app.AddFiles(newNames.Select((n, i) => "f" + i + ".txt").ToArray());
            for (int i = 0; i < newNames.Length; i++)
            {
                app.Grid["NewFileName", i].Value = newNames[i];
            }
            return app;
        }

        /// <summary>
        /// 文本操作 on 新文件名称: sets the dialog up and confirms it.
        /// </summary>
        private static void TextOperation(AppDir app, Action<Form> setUp)
        {
            // setUp runs before OK is clicked, so any control it leaves alone keeps the value the
            // dialog opens with.
            app.Dialog("Replace_ToolStripButton", f =>
            {
                setUp(f);
                Modal.Click(f, "OK_ToolStripButton");
            });
        }

        [Fact]
        public void ReplaceAllOrInARangeFromTheLeftOrTheRight()
        {
            using (AppDir app = Open("abcabc", "xbx"))
            {
                TextOperation(app, f =>
                {
                    // With no range chosen, every b in every row is replaced: abcabc becomes
                    // aBcaBc and xbx becomes xBx.
                    Modal.Get<TextBox>(f, "textBox_Old").Text = "b";
                    Modal.Get<TextBox>(f, "textBox_Replace").Text = "B";
                });
                Assert.Equal(new[] { "aBcaBc", "xBx" }, app.Column("NewFileName"));

                TextOperation(app, f =>
                {
                    Modal.Get<TextBox>(f, "textBox_Old").Text = "a";
                    Modal.Get<TextBox>(f, "textBox_Replace").Text = "-";
                    // Only characters 1 to 3 from the left, aBc in aBcaBc, are searched. The first
                    // a becomes -, and the a at position 4 stays, giving -BcaBc.
                    Modal.Get<RadioButton>(f, "radioButton_SelectTxt").Checked = true;
                    Modal.Get<NumericUpDown>(f, "numericUpDown_Start").Value = 1;
                    Modal.Get<NumericUpDown>(f, "numericUpDown_End").Value = 3;
                });
                Assert.Equal(new[] { "-BcaBc", "xBx" }, app.Column("NewFileName"));

                TextOperation(app, f =>
                {
                    Modal.Get<TextBox>(f, "textBox_Old").Text = "c";
                    Modal.Get<TextBox>(f, "textBox_Replace").Text = "C";
                    Modal.Get<RadioButton>(f, "radioButton_SelectTxt").Checked = true;
                    // From the right, positions 1 to 2 of -BcaBc are its last two characters, Bc,
                    // so only that c becomes C, giving -BcaBC.
                    Modal.Get<RadioButton>(f, "radioButton_Direction_Right").Checked = true;
                    Modal.Get<NumericUpDown>(f, "numericUpDown_Start").Value = 1;
                    Modal.Get<NumericUpDown>(f, "numericUpDown_End").Value = 2;
                });
                Assert.Equal(new[] { "-BcaBC", "xBx" }, app.Column("NewFileName"));

                TextOperation(app, f =>
                {
                    Modal.Get<TextBox>(f, "textBox_Replace").Text = "__";
                    // With checkBox_Replace set and no old text, characters 2 to 3 are overwritten
                    // whatever they hold. Bc in -BcaBC gives -__aBC, and Bx in xBx gives x__.
                    Modal.Get<CheckBox>(f, "checkBox_Replace").Checked = true;
                    Modal.Get<RadioButton>(f, "radioButton_SelectTxt").Checked = true;
                    Modal.Get<NumericUpDown>(f, "numericUpDown_Start").Value = 2;
                    Modal.Get<NumericUpDown>(f, "numericUpDown_End").Value = 3;
                });
                Assert.Equal(new[] { "-__aBC", "x__" }, app.Column("NewFileName"));
            }
        }

        [Fact]
        public void AddTextAtTheFrontTheEndOrBeforeAPositionOfSelectedRows()
        {
            using (AppDir app = Open("abc", "xyz"))
            {
                // Only row 1 is selected, and combo index 1 limits the add to selected rows, so
                // abc stays unchanged.
                app.Grid.ClearSelection();
                app.Grid.Rows[1].Selected = true;
                TextOperation(app, f =>
                {
                    Modal.Click(f, "Add_ToolStripMenuItem");
                    ((ToolStripComboBox)Modal.Item(f, "Range_ToolStripComboBox")).SelectedIndex = 1;
                    Modal.Get<TextBox>(f, "textBox_Add").Text = "1";
                });
                Assert.Equal(new[] { "abc", "1xyz" }, app.Column("NewFileName"));

                // No range is picked this time, so the suffix goes on both rows, abc included.
                TextOperation(app, f =>
                {
                    Modal.Click(f, "Add_ToolStripMenuItem");
                    Modal.Get<TextBox>(f, "textBox_Add").Text = "_";
                    Modal.Get<RadioButton>(f, "radioButton_Add_Right").Checked = true;
                });
                Assert.Equal(new[] { "abc_", "1xyz_" }, app.Column("NewFileName"));

                TextOperation(app, f =>
                {
                    Modal.Click(f, "Add_ToolStripMenuItem");
                    Modal.Get<TextBox>(f, "textBox_Add").Text = "-";
                    // Position 2 inserts before the second character, turning abc_ into a-bc_ and
                    // 1xyz_ into 1-xyz_.
                    Modal.Get<RadioButton>(f, "radioButton_AddAfterNum").Checked = true;
                    Modal.Get<NumericUpDown>(f, "numericUpDown_AddNum").Value = 2;
                });
                Assert.Equal(new[] { "a-bc_", "1-xyz_" }, app.Column("NewFileName"));
            }
        }

        [Fact]
        public void RunningNumberFromFrmAddOtherCountsUpRowByRow()
        {
            using (AppDir app = Open("a", "b", "c"))
            {
                // Filled inside the dialog callback so that they can be asserted after
                // TextOperation returns.
                string cancelled = null, xh = null;
                TextOperation(app, f =>
                {
                    Modal.Click(f, "Add_ToolStripMenuItem");
                    TextBox add = Modal.Get<TextBox>(f, "textBox_Add");
                    add.Text = "";
                    // Cancelling the numbering dialog must leave the empty add text unchanged.
                    Modal.Answer(x => Modal.Get<Button>(x, "Cancel_button").PerformClick());
                    Modal.Click(f, "AddXh_ToolStripMenuItem");
                    cancelled = add.Text;
                    Modal.Answer(x =>
                    {
                        // Start 9 with width 3 becomes the token {xh,9,3}. Added at the front, it
                        // yields 009a, 010b and 011c, one step per row and zero-padded to three
                        // digits.
                        Modal.Get<NumericUpDown>(x, "numericUpDown_Start").Value = 9;
                        Modal.Get<NumericUpDown>(x, "numericUpDown_Width").Value = 3;
                        Modal.Get<Button>(x, "OK_button").PerformClick();
                    });
                    Modal.Click(f, "AddXh_ToolStripMenuItem");
                    xh = add.Text;
                });
                Assert.Equal("", cancelled);
                Assert.Equal("{xh,9,3}", xh);
                Assert.Equal(new[] { "009a", "010b", "011c" }, app.Column("NewFileName"));
            }
        }

        [Fact]
        public void FormulaFromFrmFunctionIsVerifiedAndEvaluatedPerRow()
        {
            // A machine that writes dates day first and in its own calendar.
            using (AppDir app = new AppDir("th-TH"))
            {
                app.AddFiles("f0.txt", "f1.txt");
                string[] functions = null;
                string wrong = null, right = null;
                TextOperation(app, f =>
                {
                    // Overwrite with an empty replacement and no range makes the formula chosen
                    // below stand for each whole new name.
                    Modal.Get<TextBox>(f, "textBox_Replace").Text = "";
                    Modal.Get<CheckBox>(f, "checkBox_Replace").Checked = true;
                    Modal.Answer(g =>
                    {
                        DataGridView funcs = Modal.Get<DataGridView>(g, "FuncGrid");
                        functions = funcs.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["funcName"].Value.ToString()).ToArray();
                        TextBox gs = Modal.Get<TextBox>(g, "textBox_gsTxt");
                        // An unknown function must fail verification. Modal.Read is set up before
                        // the verify click, and message() returns the shown text after it.
                        gs.Text = "nosuch([现文件名称])";
                        Func<string> message = Modal.Read(DialogResult.OK);
                        Modal.Click(g, "VerifyToolStripButton");
                        wrong = message();
                        gs.Text = "";
                        // SelectedText inserts at the caret, so the formula is built in pieces:
                        // upper(, then the column picked by its title through AddFieldbutton, then
                        // the rest.
                        gs.SelectedText = "upper(";
                        ComboBox cols = Modal.Get<ComboBox>(g, "comboBox_Cols");
                        cols.SelectedIndex = cols.Items.Cast<CodeTitleType>().ToList().FindIndex(c => c.Title == "现文件名称");
                        Modal.Get<Button>(g, "AddFieldbutton").PerformClick();
                        gs.SelectedText = ")||'-'||date([修改日期])";
                        message = Modal.Read(DialogResult.OK);
                        Modal.Click(g, "VerifyToolStripButton");
                        right = message();
                        Modal.Click(g, "OKToolStripButton");
                    });
                    Modal.Click(f, "AddFunction_ToolStripMenuItem");
                    // Confirming the formula dialog puts the formula into textBox_Replace, wrapped
                    // in <% %>.
                    Assert.Equal("<%upper([现文件名称])||'-'||date([修改日期])%>", Modal.Get<TextBox>(f, "textBox_Replace").Text);
                });
                Assert.Contains("upper", functions);
                Assert.Contains("公式校验错误", wrong);
                Assert.Contains("公式校验正确", right);
                // The expected date uses the invariant culture, so under th-TH the date() output
                // must still match this Gregorian yyyy-MM-dd text.
                string today = DateTime.Now.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                // Each row's name without its extension is upper-cased, f0 to F0, and joined by -
                // to the modification date, which for files made during the test is expected to be
                // today.
                Assert.Equal(new[] { "F0-" + today, "F1-" + today }, app.Column("NewFileName"));
            }
        }
    }
}
