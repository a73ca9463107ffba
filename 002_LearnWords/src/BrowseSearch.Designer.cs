namespace LearnWords
{
    partial class BrowseSearch
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowseSearch));
            this.buttonFindNext = new System.Windows.Forms.Button();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.buttonCloseFind = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.radioButtonCnDef = new System.Windows.Forms.RadioButton();
            this.radioButtonWord = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // buttonFindNext
            // 
            this.buttonFindNext.Location = new System.Drawing.Point(192, 88);
            this.buttonFindNext.Name = "buttonFindNext";
            this.buttonFindNext.Size = new System.Drawing.Size(103, 24);
            this.buttonFindNext.TabIndex = 8;
            this.buttonFindNext.Text = "查找下一个";
            this.buttonFindNext.UseVisualStyleBackColor = true;
            this.buttonFindNext.Click += new System.EventHandler(this.buttonFindNext_Click);
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textBoxSearch.Location = new System.Drawing.Point(84, 50);
            this.textBoxSearch.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(211, 22);
            this.textBoxSearch.TabIndex = 6;
            // 
            // buttonCloseFind
            // 
            this.buttonCloseFind.Location = new System.Drawing.Point(220, 10);
            this.buttonCloseFind.Name = "buttonCloseFind";
            this.buttonCloseFind.Size = new System.Drawing.Size(75, 24);
            this.buttonCloseFind.TabIndex = 9;
            this.buttonCloseFind.Text = "关闭";
            this.buttonCloseFind.UseVisualStyleBackColor = true;
            this.buttonCloseFind.Click += new System.EventHandler(this.buttonCloseFind_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 17);
            this.label3.TabIndex = 7;
            this.label3.Text = "查找内容:";
            // 
            // radioButtonCnDef
            // 
            this.radioButtonCnDef.AutoSize = true;
            this.radioButtonCnDef.Location = new System.Drawing.Point(114, 12);
            this.radioButtonCnDef.Name = "radioButtonCnDef";
            this.radioButtonCnDef.Size = new System.Drawing.Size(85, 21);
            this.radioButtonCnDef.TabIndex = 4;
            this.radioButtonCnDef.Text = "查找解释";
            this.radioButtonCnDef.UseVisualStyleBackColor = true;
            // 
            // radioButtonWord
            // 
            this.radioButtonWord.AutoSize = true;
            this.radioButtonWord.Checked = true;
            this.radioButtonWord.Location = new System.Drawing.Point(12, 12);
            this.radioButtonWord.Name = "radioButtonWord";
            this.radioButtonWord.Size = new System.Drawing.Size(85, 21);
            this.radioButtonWord.TabIndex = 5;
            this.radioButtonWord.TabStop = true;
            this.radioButtonWord.Text = "查找单词";
            this.radioButtonWord.UseVisualStyleBackColor = true;
            // 
            // BrowseSearch
            // 
            this.AcceptButton = this.buttonFindNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(315, 128);
            this.Controls.Add(this.buttonFindNext);
            this.Controls.Add(this.textBoxSearch);
            this.Controls.Add(this.buttonCloseFind);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.radioButtonCnDef);
            this.Controls.Add(this.radioButtonWord);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BrowseSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "快速查找";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonFindNext;
        private System.Windows.Forms.TextBox textBoxSearch;
        private System.Windows.Forms.Button buttonCloseFind;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton radioButtonCnDef;
        private System.Windows.Forms.RadioButton radioButtonWord;
    }
}
