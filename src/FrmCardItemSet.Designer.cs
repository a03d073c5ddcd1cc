using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CardPlatClient.Helper;
using CardPlatClient.Model;


namespace CardPlatClient
{
    partial class FrmCardItemSet
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnRecSearch = new System.Windows.Forms.Button();
            this.txtRecItemKeyword = new System.Windows.Forms.TextBox();
            this.chkOnlyShowRecCheckItem = new System.Windows.Forms.CheckBox();
            this.btnRecUnCheckAll = new System.Windows.Forms.Button();
            this.btnRecCheckAll = new System.Windows.Forms.Button();
            this.listViewRec = new CardPlatClient.ListViewNF();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnSendSearch = new System.Windows.Forms.Button();
            this.txtSendItemKeyword = new System.Windows.Forms.TextBox();
            this.chkOnlyShowSendCheckItem = new System.Windows.Forms.CheckBox();
            this.btnSendUnCheckAll = new System.Windows.Forms.Button();
            this.btnSendCheckAll = new System.Windows.Forms.Button();
            this.listViewSend = new CardPlatClient.ListViewNF();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.listViewRec_Send = new CardPlatClient.ListViewNF();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.btnRecSendSearch = new System.Windows.Forms.Button();
            this.txtRecSendItemKeyword = new System.Windows.Forms.TextBox();
            this.chkOnlyShowRecSendCheckItem = new System.Windows.Forms.CheckBox();
            this.btnRecSendUnCheckAll = new System.Windows.Forms.Button();
            this.btnRecSendCheckAll = new System.Windows.Forms.Button();
            this.btnFresh = new System.Windows.Forms.Button();
            this.chkAutoCheckNewItem = new System.Windows.Forms.CheckBox();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(766, 404);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnRecSearch);
            this.tabPage1.Controls.Add(this.txtRecItemKeyword);
            this.tabPage1.Controls.Add(this.chkOnlyShowRecCheckItem);
            this.tabPage1.Controls.Add(this.btnRecUnCheckAll);
            this.tabPage1.Controls.Add(this.btnRecCheckAll);
            this.tabPage1.Controls.Add(this.listViewRec);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(758, 378);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "接码平台上游支持的项目";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnRecSearch
            // 
            this.btnRecSearch.Location = new System.Drawing.Point(639, 349);
            this.btnRecSearch.Name = "btnRecSearch";
            this.btnRecSearch.Size = new System.Drawing.Size(75, 23);
            this.btnRecSearch.TabIndex = 4;
            this.btnRecSearch.Text = "搜索";
            this.btnRecSearch.UseVisualStyleBackColor = true;
            this.btnRecSearch.Click += new System.EventHandler(this.btnRecSearch_Click);
            // 
            // txtRecItemKeyword
            // 
            this.txtRecItemKeyword.Location = new System.Drawing.Point(435, 350);
            this.txtRecItemKeyword.Name = "txtRecItemKeyword";
            this.txtRecItemKeyword.Size = new System.Drawing.Size(197, 21);
            this.txtRecItemKeyword.TabIndex = 3;
            // 
            // chkOnlyShowRecCheckItem
            // 
            this.chkOnlyShowRecCheckItem.AutoSize = true;
            this.chkOnlyShowRecCheckItem.Location = new System.Drawing.Point(309, 353);
            this.chkOnlyShowRecCheckItem.Name = "chkOnlyShowRecCheckItem";
            this.chkOnlyShowRecCheckItem.Size = new System.Drawing.Size(120, 16);
            this.chkOnlyShowRecCheckItem.TabIndex = 2;
            this.chkOnlyShowRecCheckItem.Text = "仅显示已选择的项";
            this.chkOnlyShowRecCheckItem.UseVisualStyleBackColor = true;
            this.chkOnlyShowRecCheckItem.CheckedChanged += new System.EventHandler(this.chkOnlyShowRecCheckItem_CheckedChanged);
            // 
            // btnRecUnCheckAll
            // 
            this.btnRecUnCheckAll.Location = new System.Drawing.Point(91, 349);
            this.btnRecUnCheckAll.Name = "btnRecUnCheckAll";
            this.btnRecUnCheckAll.Size = new System.Drawing.Size(75, 23);
            this.btnRecUnCheckAll.TabIndex = 1;
            this.btnRecUnCheckAll.Text = "全不选";
            this.btnRecUnCheckAll.UseVisualStyleBackColor = true;
            this.btnRecUnCheckAll.Click += new System.EventHandler(this.btnRecUnCheckAll_Click);
            // 
            // btnRecCheckAll
            // 
            this.btnRecCheckAll.Location = new System.Drawing.Point(10, 349);
            this.btnRecCheckAll.Name = "btnRecCheckAll";
            this.btnRecCheckAll.Size = new System.Drawing.Size(75, 23);
            this.btnRecCheckAll.TabIndex = 1;
            this.btnRecCheckAll.Text = "全选";
            this.btnRecCheckAll.UseVisualStyleBackColor = true;
            this.btnRecCheckAll.Click += new System.EventHandler(this.btnRecCheckAll_Click);
            // 
            // listViewRec
            // 
            this.listViewRec.CheckBoxes = true;
            this.listViewRec.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listViewRec.Dock = System.Windows.Forms.DockStyle.Top;
            this.listViewRec.FullRowSelect = true;
            this.listViewRec.GridLines = true;
            this.listViewRec.Location = new System.Drawing.Point(3, 3);
            this.listViewRec.Name = "listViewRec";
            this.listViewRec.Size = new System.Drawing.Size(752, 340);
            this.listViewRec.TabIndex = 0;
            this.listViewRec.UseCompatibleStateImageBehavior = false;
            this.listViewRec.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "项目ID";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "项目名称";
            this.columnHeader2.Width = 200;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "售价";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "类型";
            this.columnHeader4.Width = 130;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnSendSearch);
            this.tabPage2.Controls.Add(this.txtSendItemKeyword);
            this.tabPage2.Controls.Add(this.chkOnlyShowSendCheckItem);
            this.tabPage2.Controls.Add(this.btnSendUnCheckAll);
            this.tabPage2.Controls.Add(this.btnSendCheckAll);
            this.tabPage2.Controls.Add(this.listViewSend);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(758, 378);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "短信小号支持的项目";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnSendSearch
            // 
            this.btnSendSearch.Location = new System.Drawing.Point(639, 349);
            this.btnSendSearch.Name = "btnSendSearch";
            this.btnSendSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSendSearch.TabIndex = 9;
            this.btnSendSearch.Text = "搜索";
            this.btnSendSearch.UseVisualStyleBackColor = true;
            this.btnSendSearch.Click += new System.EventHandler(this.btnSendSearch_Click);
            // 
            // txtSendItemKeyword
            // 
            this.txtSendItemKeyword.Location = new System.Drawing.Point(435, 350);
            this.txtSendItemKeyword.Name = "txtSendItemKeyword";
            this.txtSendItemKeyword.Size = new System.Drawing.Size(197, 21);
            this.txtSendItemKeyword.TabIndex = 8;
            // 
            // chkOnlyShowSendCheckItem
            // 
            this.chkOnlyShowSendCheckItem.AutoSize = true;
            this.chkOnlyShowSendCheckItem.Location = new System.Drawing.Point(309, 353);
            this.chkOnlyShowSendCheckItem.Name = "chkOnlyShowSendCheckItem";
            this.chkOnlyShowSendCheckItem.Size = new System.Drawing.Size(120, 16);
            this.chkOnlyShowSendCheckItem.TabIndex = 7;
            this.chkOnlyShowSendCheckItem.Text = "仅显示已选择的项";
            this.chkOnlyShowSendCheckItem.UseVisualStyleBackColor = true;
            this.chkOnlyShowSendCheckItem.CheckedChanged += new System.EventHandler(this.chkOnlyShowSendCheckItem_CheckedChanged);
            // 
            // btnSendUnCheckAll
            // 
            this.btnSendUnCheckAll.Location = new System.Drawing.Point(91, 349);
            this.btnSendUnCheckAll.Name = "btnSendUnCheckAll";
            this.btnSendUnCheckAll.Size = new System.Drawing.Size(75, 23);
            this.btnSendUnCheckAll.TabIndex = 5;
            this.btnSendUnCheckAll.Text = "全不选";
            this.btnSendUnCheckAll.UseVisualStyleBackColor = true;
            this.btnSendUnCheckAll.Click += new System.EventHandler(this.btnSendUnCheckAll_Click);
            // 
            // btnSendCheckAll
            // 
            this.btnSendCheckAll.Location = new System.Drawing.Point(10, 349);
            this.btnSendCheckAll.Name = "btnSendCheckAll";
            this.btnSendCheckAll.Size = new System.Drawing.Size(75, 23);
            this.btnSendCheckAll.TabIndex = 6;
            this.btnSendCheckAll.Text = "全选";
            this.btnSendCheckAll.UseVisualStyleBackColor = true;
            this.btnSendCheckAll.Click += new System.EventHandler(this.btnSendCheckAll_Click);
            // 
            // listViewSend
            // 
            this.listViewSend.CheckBoxes = true;
            this.listViewSend.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.listViewSend.Dock = System.Windows.Forms.DockStyle.Top;
            this.listViewSend.FullRowSelect = true;
            this.listViewSend.GridLines = true;
            this.listViewSend.Location = new System.Drawing.Point(3, 3);
            this.listViewSend.Name = "listViewSend";
            this.listViewSend.Size = new System.Drawing.Size(752, 342);
            this.listViewSend.TabIndex = 1;
            this.listViewSend.UseCompatibleStateImageBehavior = false;
            this.listViewSend.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "项目ID";
            this.columnHeader5.Width = 150;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "项目名称";
            this.columnHeader6.Width = 200;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "售价";
            this.columnHeader7.Width = 100;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "类型";
            this.columnHeader8.Width = 130;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.listViewRec_Send);
            this.tabPage3.Controls.Add(this.btnRecSendSearch);
            this.tabPage3.Controls.Add(this.txtRecSendItemKeyword);
            this.tabPage3.Controls.Add(this.chkOnlyShowRecSendCheckItem);
            this.tabPage3.Controls.Add(this.btnRecSendUnCheckAll);
            this.tabPage3.Controls.Add(this.btnRecSendCheckAll);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(758, 378);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "系统商品";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // listViewRec_Send
            // 
            this.listViewRec_Send.CheckBoxes = true;
            this.listViewRec_Send.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12});
            this.listViewRec_Send.Dock = System.Windows.Forms.DockStyle.Top;
            this.listViewRec_Send.FullRowSelect = true;
            this.listViewRec_Send.GridLines = true;
            this.listViewRec_Send.Location = new System.Drawing.Point(3, 3);
            this.listViewRec_Send.Name = "listViewRec_Send";
            this.listViewRec_Send.Size = new System.Drawing.Size(752, 340);
            this.listViewRec_Send.TabIndex = 10;
            this.listViewRec_Send.UseCompatibleStateImageBehavior = false;
            this.listViewRec_Send.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "项目ID";
            this.columnHeader9.Width = 150;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "项目名称";
            this.columnHeader10.Width = 200;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "售价";
            this.columnHeader11.Width = 100;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "类型";
            this.columnHeader12.Width = 130;
            // 
            // btnRecSendSearch
            // 
            this.btnRecSendSearch.Location = new System.Drawing.Point(639, 349);
            this.btnRecSendSearch.Name = "btnRecSendSearch";
            this.btnRecSendSearch.Size = new System.Drawing.Size(75, 23);
            this.btnRecSendSearch.TabIndex = 9;
            this.btnRecSendSearch.Text = "搜索";
            this.btnRecSendSearch.UseVisualStyleBackColor = true;
            this.btnRecSendSearch.Click += new System.EventHandler(this.btnRecSendSearch_Click);
            // 
            // txtRecSendItemKeyword
            // 
            this.txtRecSendItemKeyword.Location = new System.Drawing.Point(435, 350);
            this.txtRecSendItemKeyword.Name = "txtRecSendItemKeyword";
            this.txtRecSendItemKeyword.Size = new System.Drawing.Size(197, 21);
            this.txtRecSendItemKeyword.TabIndex = 8;
            // 
            // chkOnlyShowRecSendCheckItem
            // 
            this.chkOnlyShowRecSendCheckItem.AutoSize = true;
            this.chkOnlyShowRecSendCheckItem.Location = new System.Drawing.Point(309, 353);
            this.chkOnlyShowRecSendCheckItem.Name = "chkOnlyShowRecSendCheckItem";
            this.chkOnlyShowRecSendCheckItem.Size = new System.Drawing.Size(120, 16);
            this.chkOnlyShowRecSendCheckItem.TabIndex = 7;
            this.chkOnlyShowRecSendCheckItem.Text = "仅显示已选择的项";
            this.chkOnlyShowRecSendCheckItem.UseVisualStyleBackColor = true;
            this.chkOnlyShowRecSendCheckItem.CheckedChanged += new System.EventHandler(this.chkOnlyShowRecSendCheckItem_CheckedChanged);
            // 
            // btnRecSendUnCheckAll
            // 
            this.btnRecSendUnCheckAll.Location = new System.Drawing.Point(91, 349);
            this.btnRecSendUnCheckAll.Name = "btnRecSendUnCheckAll";
            this.btnRecSendUnCheckAll.Size = new System.Drawing.Size(75, 23);
            this.btnRecSendUnCheckAll.TabIndex = 5;
            this.btnRecSendUnCheckAll.Text = "全不选";
            this.btnRecSendUnCheckAll.UseVisualStyleBackColor = true;
            this.btnRecSendUnCheckAll.Click += new System.EventHandler(this.btnRecSendUnCheckAll_Click);
            // 
            // btnRecSendCheckAll
            // 
            this.btnRecSendCheckAll.Location = new System.Drawing.Point(10, 349);
            this.btnRecSendCheckAll.Name = "btnRecSendCheckAll";
            this.btnRecSendCheckAll.Size = new System.Drawing.Size(75, 23);
            this.btnRecSendCheckAll.TabIndex = 6;
            this.btnRecSendCheckAll.Text = "全选";
            this.btnRecSendCheckAll.UseVisualStyleBackColor = true;
            this.btnRecSendCheckAll.Click += new System.EventHandler(this.btnRecSendCheckAll_Click);
            // 
            // btnFresh
            // 
            this.btnFresh.Location = new System.Drawing.Point(14, 413);
            this.btnFresh.Name = "btnFresh";
            this.btnFresh.Size = new System.Drawing.Size(75, 27);
            this.btnFresh.TabIndex = 1;
            this.btnFresh.Text = "刷新项目";
            this.btnFresh.UseVisualStyleBackColor = true;
            this.btnFresh.Click += new System.EventHandler(this.btnFresh_Click);
            // 
            // chkAutoCheckNewItem
            // 
            this.chkAutoCheckNewItem.AutoSize = true;
            this.chkAutoCheckNewItem.Location = new System.Drawing.Point(95, 418);
            this.chkAutoCheckNewItem.Name = "chkAutoCheckNewItem";
            this.chkAutoCheckNewItem.Size = new System.Drawing.Size(156, 16);
            this.chkAutoCheckNewItem.TabIndex = 2;
            this.chkAutoCheckNewItem.Text = "自动提取上游最新增加的项";
            this.chkAutoCheckNewItem.UseVisualStyleBackColor = true;
            this.chkAutoCheckNewItem.CheckedChanged += new System.EventHandler(this.chkAutoCheckNewItem_CheckedChanged);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(282, 410);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(92, 32);
            this.btnConfirm.TabIndex = 3;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(393, 410);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(92, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmCardItemSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(766, 451);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.chkAutoCheckNewItem);
            this.Controls.Add(this.btnFresh);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmCardItemSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置要出售的卡密项目";
            this.Load += new System.EventHandler(this.FrmCardItemSet_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private Button btnFresh;
        private CheckBox chkAutoCheckNewItem;
        private Button btnConfirm;
        private Button btnCancel;
        private ListViewNF listViewRec;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private Button btnRecSearch;
        private TextBox txtRecItemKeyword;
        private CheckBox chkOnlyShowRecCheckItem;
        private Button btnRecUnCheckAll;
        private Button btnRecCheckAll;
        private Button btnSendSearch;
        private TextBox txtSendItemKeyword;
        private CheckBox chkOnlyShowSendCheckItem;
        private Button btnSendUnCheckAll;
        private Button btnSendCheckAll;
        private ListViewNF listViewSend;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private Button btnRecSendSearch;
        private TextBox txtRecSendItemKeyword;
        private CheckBox chkOnlyShowRecSendCheckItem;
        private Button btnRecSendUnCheckAll;
        private Button btnRecSendCheckAll;
        private ListViewNF listViewRec_Send;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
    }
}
