/*
 * Lets the user look up a customer by number and edit that customer's row in the comment table.
 * Reading checks that the number parses, fetches the name from cstminfo, and then loads any
 * existing comment. Only after both steps succeed is the number stored in cstm, which Save needs
 * before it will run. Saving deletes the customer's row and inserts a new one only when the text
 * is not blank, so clearing the box removes the comment. Pressing Enter in the number box runs the
 * same read.
 */
using System;
using System.Windows.Forms;

namespace csLPG
{
    // 個別のコメント作成: 顧客ごとに請求に載せるコメント (comment テーブル、FormToHandyData がハンディに送る)
    public class FormCommentEach : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnClose;
        private Button btnRead;
        private Button btnSave;
        private Label label1;
        private Label label2;
        private Label labelName;
        private TextBox textBoxCstm;
        private TextBox textBox1;

        /// <summary>
        /// Customer number currently on screen; 0 means nothing has been loaded, and Save refuses
        /// to write in that state.
        /// </summary>
        private int cstm;

        public FormCommentEach()
        {
            InitializeComponent();
        }

        // 顧客のコメントを表示
        private void btnRead_Click(object sender, EventArgs e)
        {
            // The state is reset before validating, so a failed lookup leaves cstm at 0 and Save
            // cannot write over the customer shown earlier.
            cstm = 0;
            labelName.Text = "";
            textBox1.Text = "";
            int c;
            if (!int.TryParse(textBoxCstm.Text.Trim(), out c))
            {
                label2.Text = "顧客番号を数字で入力してください";
                return;
            }
            DbFunc.cmd.CommandText = "select name from cstminfo where cstmid=" + c;
            object name = DbFunc.cmd.ExecuteScalar();
            if (name == null)
            {
                label2.Text = "顧客番号 " + c + " は登録されていません";
                return;
            }
            cstm = c;
            labelName.Text = name.ToString();
            DbFunc.cmd.CommandText = "select comment from comment where cstmid=" + cstm;
            object com = DbFunc.cmd.ExecuteScalar();
            if (com != null)
            {
                textBox1.Text = com.ToString();
            }
            label2.Text = "";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cstm == 0)
            {
                label2.Text = "顧客を表示してください";
                return;
            }
            // Deleting before inserting keeps at most one comment row per customer, whether or not
            // a row already existed.
            DbFunc.cmd.CommandText = "delete from comment where cstmid=" + cstm;
            DbFunc.cmd.ExecuteNonQuery();
            if (textBox1.Text.Trim() != "")
            {
                // Single quotes are doubled so the text fits inside the quoted SQL literal, e.g.
                // O'Neil becomes O''Neil.
                DbFunc.cmd.CommandText = "insert into comment (cstmid,comment) values (" + cstm + ",'" + textBox1.Text.Replace("'", "''") + "')";
                DbFunc.cmd.ExecuteNonQuery();
            }
            label2.Text = "保存しました";
        }

        private void textBoxCstm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnRead_Click(sender, e);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.btnClose = new Button();
            this.btnRead = new Button();
            this.btnSave = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.labelName = new Label();
            this.textBoxCstm = new TextBox();
            this.textBox1 = new TextBox();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(12, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 33);
            this.btnClose.TabIndex = 70;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(440, 12);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(140, 33);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 68);
            this.label1.Name = "label1";
            this.label1.TabIndex = 4;
            this.label1.Text = "顧客番号";
            // 
            // textBoxCstm
            // 
            this.textBoxCstm.Location = new System.Drawing.Point(120, 65);
            this.textBoxCstm.Name = "textBoxCstm";
            this.textBoxCstm.Size = new System.Drawing.Size(100, 23);
            this.textBoxCstm.TabIndex = 0;
            this.textBoxCstm.KeyDown += new KeyEventHandler(this.textBoxCstm_KeyDown);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(230, 60);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(87, 33);
            this.btnRead.TabIndex = 1;
            this.btnRead.Text = "表示";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new EventHandler(this.btnRead_Click);
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(330, 68);
            this.labelName.Name = "labelName";
            this.labelName.TabIndex = 5;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(20, 105);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(560, 100);
            this.textBox1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 220);
            this.label2.Name = "label2";
            this.label2.TabIndex = 6;
            // 
            // FormCommentEach
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 260);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.textBoxCstm);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormCommentEach";
            this.Text = "個別のコメント作成";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
