/*
 * Runs a "find next" search over the rows of the grid on the BrowseWords form held in bs. It
 * starts just after the current row, checks up to the last row, then wraps to the top and stops
 * before the current row. In word mode a row matches when its ColumnWord value starts with the
 * typed text; in definition mode it matches when its ColumnCnDef value contains that text. The
 * first match becomes the grid's current cell; if no row matches, a message box reports it.
 */
using System;
using System.Windows.Forms;

namespace LearnWords
{
    public partial class BrowseSearch : Form
    {
        public BrowseSearch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be assigned by the caller before the search button is clicked: the handler reads
        /// its grid and radioButtonAll with no null check.
        /// </summary>
        public BrowseWords bs;

        /// <summary>
        /// 查询下一个相匹配的单词
        /// </summary>
        private void buttonFindNext_Click(object sender, EventArgs e)
        {
            string sPrevious = "";
            string sFoundResult = "";
            // An empty search box makes the click do nothing.
            if (this.textBoxSearch.Text != "")
            {
                if ((sPrevious != "") && (this.textBoxSearch.Text.Length > sPrevious.Length) && (this.textBoxSearch.Text.Substring(0, sPrevious.Length) == sPrevious))
                {
                    return;
                }
                sFoundResult = "";
                int from = 0;
                int end = 0;
                // Picks the first row to test. With 10 rows and the current row at index 3, this
                // pass tests rows 4 to 9; if the current row is the last one (index 9), it starts
                // at 0 and tests every row.
                if (bs.dataGridViewMain.CurrentRow.Index == bs.dataGridViewMain.Rows.Count - 1)
                {
                    from = 0;
                }
                else
                {
                    from = bs.dataGridViewMain.CurrentRow.Index + 1;
                }
                // Rows.Count is exclusive, so the last row tested is Count - 1.
                end = bs.dataGridViewMain.Rows.Count;
                for (int i = from; i < end; i++)
                {
                    // The radio button is re-read for every row, so the mode in effect is the one
                    // checked when the button was pressed.
                    if (this.radioButtonWord.Checked)
                    {
                        if (bs.dataGridViewMain.Rows[i].Cells["ColumnWord"].Value == null)
                        {
                            continue;
                        }
                        string nextWord;
                        nextWord = bs.dataGridViewMain.Rows[i].Cells["ColumnWord"].Value.ToString();
                        // The length test comes first so that Substring never asks for more
                        // characters than the word has; the == comparison is case-sensitive.
                        if ((nextWord.Length >= this.textBoxSearch.Text.Length) && (nextWord.Substring(0, this.textBoxSearch.Text.Length) == this.textBoxSearch.Text))
                        {
                            // Setting CurrentCell moves the grid's selection, so the next click
                            // starts its search after this row.
                            bs.dataGridViewMain.CurrentCell = bs.dataGridViewMain.Rows[i].Cells["ColumnWord"];
                            sFoundResult = this.textBoxSearch.Text;
                            sPrevious = "";
                            break;
                        }
                    }
                    else
                    {
                        if (bs.dataGridViewMain.Rows[i].Cells["ColumnCnDef"].Value == null)
                        {
                            continue;
                        }
                        string nextCnDef;
                        nextCnDef = bs.dataGridViewMain.Rows[i].Cells["ColumnCnDef"].Value.ToString();
                        // Unlike word mode, which needs a prefix, a definition matches when the
                        // text appears anywhere in it.
                        if (nextCnDef.IndexOf(this.textBoxSearch.Text) > -1)
                        {
                            bs.dataGridViewMain.CurrentCell = bs.dataGridViewMain.Rows[i].Cells["ColumnCnDef"];
                            sFoundResult = this.textBoxSearch.Text;
                            sPrevious = "";
                            break;
                        }
                    }
                }
                // Wrap-around pass, run only if the first pass found nothing.
                if (sFoundResult == "")
                {
                    from = 0;
                    // End is exclusive, so the current row itself is not tested again. With the
                    // current row at 3, this pass tests rows 0 to 2.
                    end = bs.dataGridViewMain.CurrentRow.Index;
                    for (int i = from; i < end; i++)
                    {
                        if (this.radioButtonWord.Checked)
                        {
                            if (bs.dataGridViewMain.Rows[i].Cells["ColumnWord"].Value == null)
                            {
                                continue;
                            }
                            string nextWord;
                            nextWord = bs.dataGridViewMain.Rows[i].Cells["ColumnWord"].Value.ToString();
                            if ((nextWord.Length >= this.textBoxSearch.Text.Length) && (nextWord.Substring(0, this.textBoxSearch.Text.Length) == this.textBoxSearch.Text))
                            {
                                bs.dataGridViewMain.CurrentCell = bs.dataGridViewMain.Rows[i].Cells["ColumnWord"];
                                sFoundResult = this.textBoxSearch.Text;
                                sPrevious = "";
                                break;
                            }
                        }
                        else
                        {
                            if (bs.dataGridViewMain.Rows[i].Cells["ColumnCnDef"].Value == null)
                            {
                                continue;
                            }
                            string nextCnDef;
                            nextCnDef = bs.dataGridViewMain.Rows[i].Cells["ColumnCnDef"].Value.ToString();
                            if (nextCnDef.IndexOf(this.textBoxSearch.Text) > -1)
                            {
                                bs.dataGridViewMain.CurrentCell = bs.dataGridViewMain.Rows[i].Cells["ColumnCnDef"];
                                sFoundResult = this.textBoxSearch.Text;
                                sPrevious = "";
                                break;
                            }
                        }
                    }
                }
                if (sFoundResult == "")
                {
                    sPrevious = this.textBoxSearch.Text;
                    // When radioButtonAll on the browse form is unchecked, the message suggests
                    // switching to all words and searching again; otherwise it says the word is
                    // not in "my words".
                    if (bs.radioButtonAll.Checked == false)
                    {
                        MessageBox.Show("在本表中没有找到指定词汇，您可以选择所有词汇再查找试一试。", "快速查找", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("在\"我的单词\"中没有找到指定词汇。", "快速查找", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Closes only this search dialog; the browse form and its grid stay open.
        /// </summary>
        private void buttonCloseFind_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
