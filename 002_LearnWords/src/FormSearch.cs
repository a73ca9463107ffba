/*
 * Runs a dictionary lookup window. Text typed into the box fills a prefix suggestion list from the
 * word library. A search creates a `word` object in `myword` and `display` copies its definitions,
 * pronunciation and up to three example sentences into the controls. `rearrange` then stacks the
 * visible sentence labels and resizes the form to fit. Other handlers play audio, hand `myword` to
 * an edit dialog, save it to the learning list, or open web search pages for the current text.
 * `myword` is the shared state that every handler reads.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace LearnWords
{
    public class FormSearch : Form
    {
        /// <summary>
        /// Set by the form that opens this window; read only on closing, to clear that form's
        /// `searchformExist` flag.
        /// </summary>
        public FirstForm callForm;
        private IContainer components;
        private TextBox textBoxWord;
        private Button buttonSearch;
        private Button buttonPlaySent0;
        public Label labelSentOrig0;
        public Label labelWord;
        private Button buttonPlayAudio;
        public Label labelSentOrig1;
        private Button buttonPlaySent1;
        public Label labelSentOrig2;
        private Button buttonPlaySent2;
        /// <summary>
        /// Current entry shown by the form. The constructor, searches and the edit dialog replace
        /// it, and all display, audio and save handlers read it.
        /// </summary>
        public word myword;
        private Button button1;
        private RichTextBox richTextBoxCnDef;
        private Label label1;
        private RichTextBox richTextBoxEngDef;
        private Label label2;
        private Label labelsenttag;
        private Button buttonEdit;
        private Label labelCHINA;
        private LinkLabel linkLabelAll;
        private PictureBox pictureBoxCHINA;
        private Label label3;
        private PictureBox pictureBoxDict;
        private PictureBox pictureBoxCIBA;
        private PictureBox pictureBoxGoogle;
        private LinkLabel linkLabelGoogle;
        private Label labelCIBA;
        private Button buttonNetsearch;
        private ToolTip toolTip1;
        private ListBox listBoxWord;
        private PictureBox pictureBoxlogo;

        /// <summary>
        /// `myword` starts as a placeholder `word` so handlers and the `display` call on `Shown`
        /// have an object before the first search.
        /// </summary>
        public FormSearch()
        {
            this.InitializeComponent();
            this.myword = new word("word");
        }

        /// <summary>
        /// Shared by `buttonSearch`, `buttonNetsearch`, Enter in the text box and list selections;
        /// the sender picks which `word` constructor runs.
        /// </summary>
        private void Search_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only input does nothing, and the previous entry stays on screen.
            if (this.textBoxWord.Text.Trim() != "")
            {
                // Only `buttonNetsearch` uses the bool overload. Every other caller, including the
                // text box and list box paths, uses the int overload.
                if (sender != this.buttonNetsearch)
                {
                    this.myword = new word(this.textBoxWord.Text.Trim(), 1);
                }
                else
                {
                    this.myword = new word(this.textBoxWord.Text.Trim(), true);
                }
                // On success the entry is shown, its audio is played once if present, and edit/add
                // are enabled. On failure both buttons are disabled before the prompt.
                if (this.myword.Exist)
                {
                    this.display();
                    if (this.myword.Audio != null)
                    {
                        this.myword.Playaudio();
                    }
                    this.buttonEdit.Enabled = true;
                    this.button1.Enabled = true;
                }
                else
                {
                    this.buttonEdit.Enabled = false;
                    this.button1.Enabled = false;
                    // The prompt defaults to No (Button2), so pressing Enter on it does not open
                    // the editor.
                    if (System.Windows.Forms.MessageBox.Show("对不起, 查不到 " + this.myword.Id + " 的相关信息,\n您要手工添加其含义等信息吗？", "查不到", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The null sender tells `buttonEdit_Click` this came from the not-found
                        // path, so it will offer to add the new entry to the learning list.
                        this.buttonEdit_Click(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// This button is visible only when `display` found audio for sentence 0, which keeps this
        /// index read paired with a shown sentence.
        /// </summary>
        private void buttonPlaySent0_Click(object sender, EventArgs e)
        {
            this.myword.Playaudio(this.myword.sent[0].Audio);
        }

        private void buttonPlayAudio_Click(object sender, EventArgs e)
        {
            this.myword.Playaudio();
        }

        private void buttonPlaySent1_Click(object sender, EventArgs e)
        {
            this.myword.Playaudio(this.myword.sent[1].Audio);
        }

        private void buttonPlaySent2_Click(object sender, EventArgs e)
        {
            this.myword.Playaudio(this.myword.sent[2].Audio);
        }

        /// <summary>
        /// Used after a search, on `Shown`, and after a successful edit. When `myword.Exist` is
        /// false it only disables edit/add and leaves the old text in place.
        /// </summary>
        public void display()
        {
            if (this.myword.Exist)
            {
                this.button1.Enabled = true;
                this.buttonEdit.Enabled = true;
                this.richTextBoxCnDef.Text = this.myword.Def;
                this.richTextBoxEngDef.Text = this.myword.EngDef;
                this.labelWord.Text = this.myword.Id;
                // The pronunciation is appended in brackets only when non-empty, e.g. an id
                // "apple" with pron "ap'l" becomes "apple  [ap'l]".
                if (this.myword.Pron != "")
                {
                    this.labelWord.Text += "  [" + this.myword.Pron + "]";
                }
                this.buttonPlayAudio.Visible = (this.myword.Audio != null);
                // A null sentence array hides all three sentence rows. Otherwise slots 1 and 2 are
                // checked against `sent.Length`, while slot 0 is read unchecked.
                if (this.myword.sent == null)
                {
                    this.labelSentOrig0.Visible = false;
                    this.labelSentOrig1.Visible = false;
                    this.labelSentOrig2.Visible = false;
                    this.labelSentOrig0.Visible = false;
                    this.labelSentOrig1.Visible = false;
                    this.labelSentOrig2.Visible = false;
                    this.buttonPlaySent0.Visible = false;
                    this.buttonPlaySent1.Visible = false;
                    this.buttonPlaySent2.Visible = false;
                }
                else
                {
                    // A sentence label shows only when it has original text; its play button also
                    // needs audio.
                    if (this.myword.sent[0].Orig != "")
                    {
                        this.labelSentOrig0.Text = this.myword.sent[0].Orig;
                        this.labelSentOrig0.Visible = true;
                        if (this.myword.sent[0].Audio != null)
                        {
                            this.buttonPlaySent0.Visible = true;
                        }
                        else
                        {
                            this.buttonPlaySent0.Visible = false;
                        }
                    }
                    else
                    {
                        this.labelSentOrig0.Visible = false;
                        this.buttonPlaySent0.Visible = false;
                    }
                    // The translation goes on a second line of the same label. The label
                    // auto-sizes, so its height grows, which `rearrange` uses.
                    if (this.myword.sent[0].Trans != "")
                    {
                        this.labelSentOrig0.Text = this.labelSentOrig0.Text + "\n" + this.myword.sent[0].Trans;
                    }
                    // With one sentence, slots 1 and 2 are hidden; with two, slot 2 is hidden.
                    if (this.myword.sent.Length > 1)
                    {
                        if (this.myword.sent[1].Orig != "")
                        {
                            this.labelSentOrig1.Text = this.myword.sent[1].Orig;
                            this.labelSentOrig1.Visible = true;
                            if (this.myword.sent[1].Audio != null)
                            {
                                this.buttonPlaySent1.Visible = true;
                            }
                            else
                            {
                                this.buttonPlaySent1.Visible = false;
                            }
                        }
                        else
                        {
                            this.labelSentOrig1.Visible = false;
                            this.buttonPlaySent1.Visible = false;
                        }
                        if (this.myword.sent[1].Trans != "")
                        {
                            this.labelSentOrig1.Text = this.labelSentOrig1.Text + "\n" + this.myword.sent[1].Trans;
                        }
                    }
                    else
                    {
                        this.labelSentOrig1.Visible = false;
                        this.buttonPlaySent1.Visible = false;
                    }
                    if (this.myword.sent.Length > 2)
                    {
                        if (this.myword.sent[2].Orig != "")
                        {
                            this.labelSentOrig2.Text = this.myword.sent[2].Orig;
                            this.labelSentOrig2.Visible = true;
                            if (this.myword.sent[2].Audio != null)
                            {
                                this.buttonPlaySent2.Visible = true;
                            }
                            else
                            {
                                this.buttonPlaySent2.Visible = false;
                            }
                        }
                        else
                        {
                            this.labelSentOrig2.Visible = false;
                            this.buttonPlaySent2.Visible = false;
                        }
                        if (this.myword.sent[2].Trans != "")
                        {
                            this.labelSentOrig2.Text = this.labelSentOrig2.Text + "\n" + this.myword.sent[2].Trans;
                        }
                    }
                    else
                    {
                        this.labelSentOrig2.Visible = false;
                        this.buttonPlaySent2.Visible = false;
                    }
                }
                // Runs after all visibility flags are set, because `rearrange` branches on them.
                this.rearrange();
                base.Refresh();
            }
            else
            {
                this.buttonEdit.Enabled = false;
                this.button1.Enabled = false;
            }
        }

        /// <summary>
        /// Lays the visible sentence labels out top to bottom with 20 px gaps and aligns each play
        /// button with its label. It then sets the form height to the bottom of the last visible
        /// label plus 70. With designer values, label 0 at Y 330 and height 32 puts label 1 at
        /// 330+32+20 = 382. If only label 0 is visible, the height is 330+32+20+50 = 432.
        /// </summary>
        private void rearrange()
        {
            if (this.labelSentOrig0.Visible)
            {
                if (this.labelSentOrig1.Visible)
                {
                    this.labelSentOrig1.Location = new Point(this.labelSentOrig1.Location.X, this.labelSentOrig0.Location.Y + this.labelSentOrig0.Height + 20);
                    if (this.buttonPlaySent1.Visible)
                    {
                        this.buttonPlaySent1.Location = new Point(this.buttonPlaySent1.Location.X, this.labelSentOrig1.Location.Y);
                    }
                    // Label 2 is moved only inside the label 1 branch, so its position depends on
                    // label 1 being visible.
                    if (this.labelSentOrig2.Visible)
                    {
                        this.labelSentOrig2.Location = new Point(this.labelSentOrig2.Location.X, this.labelSentOrig1.Location.Y + this.labelSentOrig1.Height + 20);
                        if (this.buttonPlaySent2.Visible)
                        {
                            this.buttonPlaySent2.Location = new Point(this.buttonPlaySent2.Location.X, this.labelSentOrig2.Location.Y);
                        }
                        base.Size = new Size(base.Size.Width, this.labelSentOrig2.Location.Y + this.labelSentOrig2.Height + 20 + 50);
                        return;
                    }
                    base.Size = new Size(base.Size.Width, this.labelSentOrig1.Location.Y + this.labelSentOrig1.Height + 20 + 50);
                    return;
                }
                else
                {
                    base.Size = new Size(base.Size.Width, this.labelSentOrig0.Location.Y + this.labelSentOrig0.Height + 20 + 50);
                    return;
                }
            }
            else
            {
                // With no sentences, the height follows the sentence caption label: with designer
                // values 302+15+20+50 = 387.
                base.Size = new Size(base.Size.Width, this.labelsenttag.Location.Y + this.labelsenttag.Height + 20 + 50);
            }
        }

        /// <summary>
        /// Enter hides the suggestion list before searching so it does not cover the new result.
        /// </summary>
        private void textBoxWord_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.listBoxWord.Visible = false;
                this.Search_Click(sender, e);
            }
        }

        private void FormSearch_Shown(object sender, EventArgs e)
        {
            this.display();
        }

        /// <summary>
        /// Saves only an existing entry. A three-second message appears only when
        /// `SaveToLearning(false)` returns true. Focus goes back to the input either way.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            if (this.myword.Exist && this.myword.SaveToLearning(false))
            {
                FormMessage formMessage = new FormMessage();
                formMessage.showtime = 3;
                formMessage.showinfo = this.myword.Id + " 加入了\"我的单词\".";
                formMessage.Show();
            }
            this.textBoxWord.Focus();
        }

        private void FormSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.callForm != null)
            {
                this.callForm.searchformExist = false;
            }
        }

        /// <summary>
        /// Opens the editor on `myword` modally. After OK, `myword` takes the dialog's
        /// `wordEditing` and is redisplayed if it exists.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            EditWordForm editWordForm = new EditWordForm();
            editWordForm.wordEditing = this.myword;
            if (editWordForm.ShowDialog() == DialogResult.OK)
            {
                // The add-to-list offer appears only on the not-found path (null sender). It runs
                // before `myword` is reassigned, so it saves the object that was passed into the
                // dialog.
                if (sender == null && System.Windows.Forms.MessageBox.Show("您已经添加了 " + this.myword.Id + " 到字典库，要同时添加该词条到\"我的单词\"吗？", "词条添加成功", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                {
                    this.button1_Click_1(null, null);
                }
                this.myword = editWordForm.wordEditing;
                if (this.myword.Exist)
                {
                    this.display();
                }
            }
        }

        /// <summary>
        /// Trims the input, or falls back to the current entry's id when the box is empty. It then
        /// opens a dictionary page for that text with the shell's default URL handler. The fallback
        /// writes the id into the text box, and later clicks reuse it.
        /// </summary>
        private void pictureBoxDict_Click(object sender, EventArgs e)
        {
            this.textBoxWord.Text = this.textBoxWord.Text.Trim();
            if (this.textBoxWord.Text == "" && this.myword.Id != null && this.myword.Exist)
            {
                this.textBoxWord.Text = this.myword.Id;
            }
            if (this.textBoxWord.Text != "")
            {
                string url;
                // Spaces in a phrase are encoded as %20, e.g. "look up" becomes "look%20up".
                // Single words are appended as typed.
                if (this.textBoxWord.Text.IndexOf(" ") < 0)
                {
                    url = "http://dict.cn/" + this.textBoxWord.Text;
                }
                else
                {
                    url = "http://dict.cn/" + this.textBoxWord.Text.Replace(" ", "%20");
                }
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.FileName = url;
                process.StartInfo.UseShellExecute = true;
                process.Start();
            }
        }

        /// <summary>
        /// Same steps as the dictionary handler, against a different dictionary site.
        /// </summary>
        private void pictureBoxCIBA_Click(object sender, EventArgs e)
        {
            this.textBoxWord.Text = this.textBoxWord.Text.Trim();
            if (this.textBoxWord.Text == "" && this.myword.Id != null && this.myword.Exist)
            {
                this.textBoxWord.Text = this.myword.Id;
            }
            if (this.textBoxWord.Text != "")
            {
                string url;
                if (this.textBoxWord.Text.IndexOf(" ") < 0)
                {
                    url = "http://www.iciba.com/" + this.textBoxWord.Text;
                }
                else
                {
                    url = "http://www.iciba.com/" + this.textBoxWord.Text.Replace(" ", "%20");
                }
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.FileName = url;
                process.StartInfo.UseShellExecute = true;
                process.Start();
            }
        }

        /// <summary>
        /// Same steps, building an image search query from the text.
        /// </summary>
        private void pictureBoxGoogle_Click(object sender, EventArgs e)
        {
            this.textBoxWord.Text = this.textBoxWord.Text.Trim();
            if (this.textBoxWord.Text == "" && this.myword.Id != null && this.myword.Exist)
            {
                this.textBoxWord.Text = this.myword.Id;
            }
            if (this.textBoxWord.Text != "")
            {
                string url;
                if (this.textBoxWord.Text.IndexOf(" ") < 0)
                {
                    url = "http://images.google.com/images?&q=" + this.textBoxWord.Text;
                }
                else
                {
                    url = "http://images.google.com/images?&q=" + this.textBoxWord.Text.Replace(" ", "%20");
                }
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.FileName = url;
                process.StartInfo.UseShellExecute = true;
                process.Start();
            }
        }

        /// <summary>
        /// Same fallback and launch steps as the other web handlers. Multi-word text becomes a
        /// quoted phrase with "+" between words, repeated in a second parameter: "look up" gives
        /// %22look+up%22 and searchword=look+up.
        /// </summary>
        private void pictureBoxCHINA_Click(object sender, EventArgs e)
        {
            this.textBoxWord.Text = this.textBoxWord.Text.Trim();
            if (this.textBoxWord.Text == "" && this.myword.Id != null && this.myword.Exist)
            {
                this.textBoxWord.Text = this.myword.Id;
            }
            if (this.textBoxWord.Text != "")
            {
                string url;
                if (this.textBoxWord.Text.IndexOf(" ") < 0)
                {
                    url = "http://search.chinadaily.com.cn/searchce.jsp?searchText=" + this.textBoxWord.Text;
                }
                else
                {
                    url = "http://search.chinadaily.com.cn/searchce.jsp?searchText=%22" + this.textBoxWord.Text.Replace(" ", "+") + "%22&Submit=Search&ch=2%40lt&searchword=" + this.textBoxWord.Text.Replace(" ", "+");
                }
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.FileName = url;
                process.StartInfo.UseShellExecute = true;
                process.Start();
            }
        }

        /// <summary>
        /// Opens all four pages in turn. The first call may copy `myword.Id` into the box, and the
        /// following calls then use that text.
        /// </summary>
        private void linkLabelAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.pictureBoxGoogle_Click(null, null);
            this.pictureBoxDict_Click(null, null);
            this.pictureBoxCIBA_Click(null, null);
            this.pictureBoxCHINA_Click(null, null);
        }

        /// <summary>
        /// The single `toolTip1` is reconfigured on every hover because each control sets a
        /// different title. Zero delays make tips appear at once.
        /// </summary>
        private void buttonSearch_MouseEnter(object sender, EventArgs e)
        {
            this.toolTip1.ToolTipTitle = "";

            this.toolTip1.ShowAlways = true;
            this.toolTip1.ReshowDelay = 0;
            this.toolTip1.InitialDelay = 0;
            this.toolTip1.BackColor = SystemColors.Info;
            this.toolTip1.ForeColor = Color.Teal;
            this.toolTip1.SetToolTip(this.buttonSearch, "先在本地硬盘查找解释，本地查不到则从互联网进行查询，查到后自动存储在本地硬盘。");
        }

        private void buttonNetsearch_MouseEnter(object sender, EventArgs e)
        {
            this.toolTip1.ToolTipTitle = "强制网络查询模式";
            this.toolTip1.ShowAlways = true;
            this.toolTip1.ReshowDelay = 0;
            this.toolTip1.InitialDelay = 0;
            this.toolTip1.BackColor = SystemColors.Info;
            this.toolTip1.ForeColor = Color.Teal;
            this.toolTip1.SetToolTip(this.buttonNetsearch, "直接从互联网查询词汇解释和例句，查到后存储到本地硬盘，本地原有的相关信息会被覆盖。");
        }

        private void textBoxWord_MouseEnter(object sender, EventArgs e)
        {
            this.toolTip1.ToolTipTitle = "";

            this.toolTip1.ShowAlways = true;
            this.toolTip1.ReshowDelay = 0;
            this.toolTip1.InitialDelay = 0;
            this.toolTip1.BackColor = SystemColors.Info;
            this.toolTip1.ForeColor = Color.Teal;
            this.toolTip1.SetToolTip(this.textBoxWord, "输入英语或中文词汇，按回车。别忘了，系统支持中文反查对应的英文词汇哦！");
        }

        private void button1_MouseEnter(object sender, EventArgs e)
        {
            this.toolTip1.ToolTipTitle = "";

            this.toolTip1.ShowAlways = true;
            this.toolTip1.ReshowDelay = 0;
            this.toolTip1.InitialDelay = 0;
            this.toolTip1.BackColor = SystemColors.Info;
            this.toolTip1.ForeColor = Color.Teal;
            this.toolTip1.SetToolTip(this.button1, "加入\"我的单词\"后就可以开始学习这个词汇了。");
        }

        /// <summary>
        /// Shared by all four play buttons, so the tip is attached to the sender rather than a
        /// fixed button.
        /// </summary>
        private void buttonPlayAudio_MouseEnter(object sender, EventArgs e)
        {
            this.toolTip1.ToolTipTitle = "";

            this.toolTip1.ShowAlways = true;
            this.toolTip1.ReshowDelay = 0;
            this.toolTip1.InitialDelay = 0;
            this.toolTip1.BackColor = SystemColors.Info;
            this.toolTip1.ForeColor = Color.Teal;
            this.toolTip1.SetToolTip((Button)sender, "点此朗读");
        }

        /// <summary>
        /// An empty box hides the list. Otherwise it looks up at most 20 word ids starting with the
        /// trimmed text, with single quotes doubled for the SQL literal. A space-only entry trims
        /// to an empty prefix and so lists the first 20 ids.
        /// </summary>
        private void textBoxWord_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxWord.Text == "")
            {
                this.listBoxWord.Visible = false;
                return;
            }
            this.listBoxWord.Items.Clear();
            System.Data.DataSet dataSet = word.mydb.GetDataList("select top 20 wordid from wordslist IN '" + Program.APPPATH + "\\" + Program.libraryname + "' where WordID like '" + this.textBoxWord.Text.Trim().Replace("'", "''") + "%' order by wordid");
            // The list shows only for more than one match. Exactly one or zero matches leave it
            // hidden.
            if (dataSet.Tables[0].Rows.Count > 1)
            {
                this.listBoxWord.Items.Clear();
                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    this.listBoxWord.Items.Add(dataSet.Tables[0].Rows[i][0].ToString());
                }
                this.listBoxWord.Visible = true;
                return;
            }
            this.listBoxWord.Visible = false;
        }

        private void listBoxWord_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter copies the highlighted suggestion into the text box, then searches with the list
        /// box as sender, which takes the int-overload branch.
        /// </summary>
        private void listBoxWord_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.textBoxWord.Text = this.listBoxWord.Items[this.listBoxWord.SelectedIndex].ToString();
                this.Search_Click(sender, e);
                this.listBoxWord.Visible = false;
                // Processes pending window messages so the hidden list and new result paint before
                // the handler returns.
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Down arrow moves focus into the suggestions and selects the first item if none is
        /// selected, so the next Enter has an item to use.
        /// </summary>
        private void textBoxWord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.listBoxWord.Focus();
                if (this.listBoxWord.SelectedIndex == -1 && this.listBoxWord.Items.Count > 0)
                {
                    this.listBoxWord.SelectedIndex = 0;
                }
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Up arrow on the first item returns focus to the text box. Elsewhere in the list it moves
        /// the selection as usual.
        /// </summary>
        private void listBoxWord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up && this.listBoxWord.SelectedIndex == 0)
            {
                this.textBoxWord.Focus();
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Double-click follows the same steps as Enter in the list: copy the item, search, hide
        /// the list.
        /// </summary>
        private void listBoxWord_DoubleClick(object sender, EventArgs e)
        {
            this.textBoxWord.Text = this.listBoxWord.Items[this.listBoxWord.SelectedIndex].ToString();
            this.Search_Click(sender, e);
            this.listBoxWord.Visible = false;
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Opens a fixed web page with the shell's default handler, independent of the current
        /// word.
        /// </summary>
        private void pictureBoxlogo_Click(object sender, EventArgs e)
        {
            string url = "http://www.wordtrainer.example/invite.php?u=3&c=INVITE_CODE";
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.FileName = url;
            process.StartInfo.UseShellExecute = true;
            process.Start();
        }

        /// <summary>
        /// Disposes `components`, which owns `toolTip1`, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires every control. Both search buttons share `Search_Click`, and all play
        /// buttons share one hover handler. The design-time label texts are placeholders that
        /// `display` overwrites. `listBoxWord` is added to `Controls` first, so it is at the front
        /// of the z-order and the suggestion list covers the controls below the text box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSearch));
            this.textBoxWord = new TextBox();
            this.buttonSearch = new Button();
            this.labelSentOrig0 = new Label();
            this.labelWord = new Label();
            this.labelSentOrig1 = new Label();
            this.labelSentOrig2 = new Label();
            this.button1 = new Button();
            this.richTextBoxCnDef = new RichTextBox();
            this.label1 = new Label();
            this.richTextBoxEngDef = new RichTextBox();
            this.label2 = new Label();
            this.labelsenttag = new Label();
            this.buttonPlaySent2 = new Button();
            this.buttonPlaySent1 = new Button();
            this.buttonPlayAudio = new Button();
            this.buttonPlaySent0 = new Button();
            this.buttonEdit = new Button();
            this.labelCHINA = new Label();
            this.linkLabelAll = new LinkLabel();
            this.pictureBoxCHINA = new PictureBox();
            this.label3 = new Label();
            this.pictureBoxDict = new PictureBox();
            this.pictureBoxCIBA = new PictureBox();
            this.pictureBoxGoogle = new PictureBox();
            this.linkLabelGoogle = new LinkLabel();
            this.labelCIBA = new Label();
            this.buttonNetsearch = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.listBoxWord = new ListBox();
            this.pictureBoxlogo = new PictureBox();
            ((ISupportInitialize)(this.pictureBoxCHINA)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxDict)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxCIBA)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxGoogle)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxlogo)).BeginInit();
            base.SuspendLayout();
            this.textBoxWord.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.textBoxWord.ImeMode = ImeMode.On;
            this.textBoxWord.Location = new Point(19, 17);
            this.textBoxWord.Name = "textBoxWord";
            this.textBoxWord.Size = new Size(224, 21);
            this.textBoxWord.TabIndex = 0;
            this.textBoxWord.TextChanged += new EventHandler(this.textBoxWord_TextChanged);
            this.textBoxWord.KeyDown += new KeyEventHandler(this.textBoxWord_KeyDown);
            this.textBoxWord.KeyPress += new KeyPressEventHandler(this.textBoxWord_KeyPress);
            this.textBoxWord.MouseEnter += new EventHandler(this.textBoxWord_MouseEnter);
            this.buttonSearch.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonSearch.Image = LearnWords.Properties.Resources.search16x16;
            this.buttonSearch.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonSearch.Location = new Point(260, 14);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new Size(103, 27);
            this.buttonSearch.TabIndex = 2;
            this.buttonSearch.Text = "本地优先查询";
            this.buttonSearch.TextAlign = ContentAlignment.MiddleRight;
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new EventHandler(this.Search_Click);
            this.buttonSearch.MouseEnter += new EventHandler(this.buttonSearch_MouseEnter);
            this.labelSentOrig0.AutoSize = true;
            this.labelSentOrig0.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelSentOrig0.Location = new Point(54, 330);
            this.labelSentOrig0.MaximumSize = new Size(446, 0);
            this.labelSentOrig0.Name = "labelSentOrig0";
            this.labelSentOrig0.Size = new Size(434, 32);
            this.labelSentOrig0.TabIndex = 9;
            this.labelSentOrig0.Text = "this is a test this is a test this is a test this is a test this is a test this is a test this is a test this is a test this is a test ";
            this.labelWord.AutoSize = true;
            this.labelWord.BackColor = SystemColors.Control;
            this.labelWord.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelWord.ForeColor = Color.Blue;
            this.labelWord.Location = new Point(54, 83);
            this.labelWord.Name = "labelWord";
            this.labelWord.Size = new Size(138, 20);
            this.labelWord.TabIndex = 19;
            this.labelWord.Text = "Word not found.";
            this.labelSentOrig1.AutoSize = true;
            this.labelSentOrig1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelSentOrig1.Location = new Point(54, 372);
            this.labelSentOrig1.MaximumSize = new Size(446, 0);
            this.labelSentOrig1.Name = "labelSentOrig1";
            this.labelSentOrig1.Size = new Size(84, 16);
            this.labelSentOrig1.TabIndex = 21;
            this.labelSentOrig1.Text = "No sentence";
            this.labelSentOrig2.AutoSize = true;
            this.labelSentOrig2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelSentOrig2.Location = new Point(54, 416);
            this.labelSentOrig2.MaximumSize = new Size(446, 0);
            this.labelSentOrig2.Name = "labelSentOrig2";
            this.labelSentOrig2.Size = new Size(87, 16);
            this.labelSentOrig2.TabIndex = 24;
            this.labelSentOrig2.Text = "No sentence.";
            this.button1.Enabled = false;
            this.button1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button1.Image = LearnWords.Properties.Resources.fileexport16x16;
            this.button1.ImageAlign = ContentAlignment.MiddleLeft;
            this.button1.Location = new Point(364, 43);
            this.button1.Name = "button1";
            this.button1.Size = new Size(130, 27);
            this.button1.TabIndex = 5;
            this.button1.Text = "加入\"我的单词\"    ";
            this.button1.TextAlign = ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click_1);
            this.button1.MouseEnter += new EventHandler(this.button1_MouseEnter);
            this.richTextBoxCnDef.BackColor = SystemColors.Info;
            this.richTextBoxCnDef.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.richTextBoxCnDef.Location = new Point(19, 175);
            this.richTextBoxCnDef.Name = "richTextBoxCnDef";
            this.richTextBoxCnDef.ReadOnly = true;
            this.richTextBoxCnDef.Size = new Size(191, 111);
            this.richTextBoxCnDef.TabIndex = 28;
            this.richTextBoxCnDef.Text = "";
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(226, 158);
            this.label1.Name = "label1";
            this.label1.Size = new Size(58, 15);
            this.label1.TabIndex = 29;
            this.label1.Text = "英文简义:";
            this.richTextBoxEngDef.BackColor = SystemColors.Info;
            this.richTextBoxEngDef.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.richTextBoxEngDef.Location = new Point(229, 176);
            this.richTextBoxEngDef.Name = "richTextBoxEngDef";
            this.richTextBoxEngDef.ReadOnly = true;
            this.richTextBoxEngDef.Size = new Size(265, 110);
            this.richTextBoxEngDef.TabIndex = 30;
            this.richTextBoxEngDef.Text = "";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(16, 157);
            this.label2.Name = "label2";
            this.label2.Size = new Size(58, 15);
            this.label2.TabIndex = 31;
            this.label2.Text = "中文简义:";
            this.labelsenttag.AutoSize = true;
            this.labelsenttag.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelsenttag.Location = new Point(16, 302);
            this.labelsenttag.Name = "labelsenttag";
            this.labelsenttag.Size = new Size(34, 15);
            this.labelsenttag.TabIndex = 32;
            this.labelsenttag.Text = "例句:";
            this.buttonPlaySent2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonPlaySent2.Image = LearnWords.Properties.Resources.audio161;
            this.buttonPlaySent2.Location = new Point(19, 411);
            this.buttonPlaySent2.Name = "buttonPlaySent2";
            this.buttonPlaySent2.Size = new Size(33, 26);
            this.buttonPlaySent2.TabIndex = 9;
            this.buttonPlaySent2.UseVisualStyleBackColor = true;
            this.buttonPlaySent2.Click += new EventHandler(this.buttonPlaySent2_Click);
            this.buttonPlaySent2.MouseEnter += new EventHandler(this.buttonPlayAudio_MouseEnter);
            this.buttonPlaySent1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonPlaySent1.Image = LearnWords.Properties.Resources.audio161;
            this.buttonPlaySent1.Location = new Point(19, 367);
            this.buttonPlaySent1.Name = "buttonPlaySent1";
            this.buttonPlaySent1.Size = new Size(33, 26);
            this.buttonPlaySent1.TabIndex = 8;
            this.buttonPlaySent1.UseVisualStyleBackColor = true;
            this.buttonPlaySent1.Click += new EventHandler(this.buttonPlaySent1_Click);
            this.buttonPlaySent1.MouseEnter += new EventHandler(this.buttonPlayAudio_MouseEnter);
            this.buttonPlayAudio.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonPlayAudio.Image = LearnWords.Properties.Resources.audio161;
            this.buttonPlayAudio.Location = new Point(19, 78);
            this.buttonPlayAudio.Name = "buttonPlayAudio";
            this.buttonPlayAudio.Size = new Size(33, 26);
            this.buttonPlayAudio.TabIndex = 6;
            this.buttonPlayAudio.UseVisualStyleBackColor = true;
            this.buttonPlayAudio.Click += new EventHandler(this.buttonPlayAudio_Click);
            this.buttonPlayAudio.MouseEnter += new EventHandler(this.buttonPlayAudio_MouseEnter);
            this.buttonPlaySent0.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonPlaySent0.Image = LearnWords.Properties.Resources.audio161;
            this.buttonPlaySent0.Location = new Point(19, 325);
            this.buttonPlaySent0.Name = "buttonPlaySent0";
            this.buttonPlaySent0.Size = new Size(33, 26);
            this.buttonPlaySent0.TabIndex = 7;
            this.buttonPlaySent0.UseVisualStyleBackColor = true;
            this.buttonPlaySent0.Click += new EventHandler(this.buttonPlaySent0_Click);
            this.buttonPlaySent0.MouseEnter += new EventHandler(this.buttonPlayAudio_MouseEnter);
            this.buttonEdit.Enabled = false;
            this.buttonEdit.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonEdit.Image = LearnWords.Properties.Resources.fileedit16x16;
            this.buttonEdit.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonEdit.Location = new Point(261, 43);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new Size(103, 27);
            this.buttonEdit.TabIndex = 4;
            this.buttonEdit.Text = "编辑修改词义";
            this.buttonEdit.TextAlign = ContentAlignment.MiddleRight;
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new EventHandler(this.buttonEdit_Click);
            this.labelCHINA.AutoSize = true;
            this.labelCHINA.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.labelCHINA.ForeColor = Color.Blue;
            this.labelCHINA.Location = new Point(316, 134);
            this.labelCHINA.Name = "labelCHINA";
            this.labelCHINA.Size = new Size(55, 13);
            this.labelCHINA.TabIndex = 13;
            this.labelCHINA.Text = "双语新闻";
            this.labelCHINA.Click += new EventHandler(this.pictureBoxCHINA_Click);
            this.linkLabelAll.AutoSize = true;
            this.linkLabelAll.Location = new Point(439, 135);
            this.linkLabelAll.Name = "linkLabelAll";
            this.linkLabelAll.Size = new Size(55, 13);
            this.linkLabelAll.TabIndex = 14;
            this.linkLabelAll.TabStop = true;
            this.linkLabelAll.Text = "全部打开";
            this.linkLabelAll.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelAll_LinkClicked);
            this.pictureBoxCHINA.Image = (Image)resources.GetObject("pictureBoxCHINA.Image");
            this.pictureBoxCHINA.Location = new Point(377, 128);
            this.pictureBoxCHINA.Name = "pictureBoxCHINA";
            this.pictureBoxCHINA.Size = new Size(55, 20);
            this.pictureBoxCHINA.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxCHINA.TabIndex = 93;
            this.pictureBoxCHINA.TabStop = false;
            this.pictureBoxCHINA.Click += new EventHandler(this.pictureBoxCHINA_Click);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(16, 134);
            this.label3.Name = "label3";
            this.label3.Size = new Size(58, 13);
            this.label3.TabIndex = 90;
            this.label3.Text = "网页查询:";
            this.pictureBoxDict.Image = (Image)resources.GetObject("pictureBoxDict.Image");
            this.pictureBoxDict.Location = new Point(80, 132);
            this.pictureBoxDict.Name = "pictureBoxDict";
            this.pictureBoxDict.Size = new Size(60, 16);
            this.pictureBoxDict.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxDict.TabIndex = 92;
            this.pictureBoxDict.TabStop = false;
            this.pictureBoxDict.Click += new EventHandler(this.pictureBoxDict_Click);
            this.pictureBoxCIBA.Image = (Image)resources.GetObject("pictureBoxCIBA.Image");
            this.pictureBoxCIBA.Location = new Point(194, 131);
            this.pictureBoxCIBA.Name = "pictureBoxCIBA";
            this.pictureBoxCIBA.Size = new Size(16, 16);
            this.pictureBoxCIBA.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxCIBA.TabIndex = 91;
            this.pictureBoxCIBA.TabStop = false;
            this.pictureBoxCIBA.Click += new EventHandler(this.pictureBoxCIBA_Click);
            this.pictureBoxGoogle.Image = (Image)resources.GetObject("pictureBoxGoogle.Image");
            this.pictureBoxGoogle.Location = new Point(260, 132);
            this.pictureBoxGoogle.Name = "pictureBoxGoogle";
            this.pictureBoxGoogle.Size = new Size(46, 16);
            this.pictureBoxGoogle.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxGoogle.TabIndex = 89;
            this.pictureBoxGoogle.TabStop = false;
            this.pictureBoxGoogle.Click += new EventHandler(this.pictureBoxGoogle_Click);
            this.linkLabelGoogle.AutoSize = true;
            this.linkLabelGoogle.Location = new Point(226, 134);
            this.linkLabelGoogle.Name = "linkLabelGoogle";
            this.linkLabelGoogle.Size = new Size(31, 13);
            this.linkLabelGoogle.TabIndex = 12;
            this.linkLabelGoogle.TabStop = true;
            this.linkLabelGoogle.Text = "图片";
            this.linkLabelGoogle.Click += new EventHandler(this.pictureBoxGoogle_Click);
            this.labelCIBA.AutoSize = true;
            this.labelCIBA.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.labelCIBA.ForeColor = Color.Blue;
            this.labelCIBA.Location = new Point(161, 134);
            this.labelCIBA.Name = "labelCIBA";
            this.labelCIBA.Size = new Size(31, 13);
            this.labelCIBA.TabIndex = 96;
            this.labelCIBA.Text = "词霸";
            this.labelCIBA.Click += new EventHandler(this.pictureBoxCIBA_Click);
            this.buttonNetsearch.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonNetsearch.Image = (Image)resources.GetObject("buttonNetsearch.Image");
            this.buttonNetsearch.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonNetsearch.Location = new Point(364, 14);
            this.buttonNetsearch.Name = "buttonNetsearch";
            this.buttonNetsearch.Size = new Size(130, 27);
            this.buttonNetsearch.TabIndex = 3;
            this.buttonNetsearch.Text = "强制网络查询取词";
            this.buttonNetsearch.TextAlign = ContentAlignment.MiddleRight;
            this.buttonNetsearch.UseVisualStyleBackColor = true;
            this.buttonNetsearch.Click += new EventHandler(this.Search_Click);
            this.buttonNetsearch.MouseEnter += new EventHandler(this.buttonNetsearch_MouseEnter);
            this.listBoxWord.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.listBoxWord.FormattingEnabled = true;
            this.listBoxWord.ItemHeight = 15;
            this.listBoxWord.Location = new Point(19, 40);
            this.listBoxWord.Name = "listBoxWord";
            this.listBoxWord.Size = new Size(224, 109);
            this.listBoxWord.TabIndex = 11;
            this.listBoxWord.Visible = false;
            this.listBoxWord.SelectedIndexChanged += new EventHandler(this.listBoxWord_SelectedIndexChanged);
            this.listBoxWord.DoubleClick += new EventHandler(this.listBoxWord_DoubleClick);
            this.listBoxWord.KeyPress += new KeyPressEventHandler(this.listBoxWord_KeyPress);
            this.listBoxWord.KeyDown += new KeyEventHandler(this.listBoxWord_KeyDown);
            this.pictureBoxlogo.Cursor = Cursors.Hand;
            this.pictureBoxlogo.Image = (Image)resources.GetObject("pictureBoxlogo.Image");
            this.pictureBoxlogo.Location = new Point(405, 76);
            this.pictureBoxlogo.Name = "pictureBoxlogo";
            this.pictureBoxlogo.Size = new Size(85, 40);
            this.pictureBoxlogo.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxlogo.TabIndex = 97;
            this.pictureBoxlogo.TabStop = false;
            this.pictureBoxlogo.Click += new EventHandler(this.pictureBoxlogo_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            base.ClientSize = new Size(518, 469);
            base.Controls.Add(this.listBoxWord);
            base.Controls.Add(this.pictureBoxlogo);
            base.Controls.Add(this.buttonNetsearch);
            base.Controls.Add(this.labelCIBA);
            base.Controls.Add(this.linkLabelGoogle);
            base.Controls.Add(this.buttonEdit);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.labelCHINA);
            base.Controls.Add(this.pictureBoxGoogle);
            base.Controls.Add(this.labelsenttag);
            base.Controls.Add(this.linkLabelAll);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.pictureBoxCIBA);
            base.Controls.Add(this.richTextBoxEngDef);
            base.Controls.Add(this.pictureBoxCHINA);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.pictureBoxDict);
            base.Controls.Add(this.richTextBoxCnDef);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.labelSentOrig2);
            base.Controls.Add(this.buttonPlaySent2);
            base.Controls.Add(this.labelSentOrig1);
            base.Controls.Add(this.buttonPlaySent1);
            base.Controls.Add(this.labelWord);
            base.Controls.Add(this.buttonPlayAudio);
            base.Controls.Add(this.labelSentOrig0);
            base.Controls.Add(this.buttonPlaySent0);
            base.Controls.Add(this.buttonSearch);
            base.Controls.Add(this.textBoxWord);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "FormSearch";
            this.Text = "中英文海量网络词典";
            base.Shown += new EventHandler(this.FormSearch_Shown);
            base.FormClosing += new FormClosingEventHandler(this.FormSearch_FormClosing);
            ((ISupportInitialize)(this.pictureBoxCHINA)).EndInit();
            ((ISupportInitialize)(this.pictureBoxDict)).EndInit();
            ((ISupportInitialize)(this.pictureBoxCIBA)).EndInit();
            ((ISupportInitialize)(this.pictureBoxGoogle)).EndInit();
            ((ISupportInitialize)(this.pictureBoxlogo)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
