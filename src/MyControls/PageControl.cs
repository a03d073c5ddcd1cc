/*
 * A paging bar whose buttons never change the page themselves: each click passes a target page to
 * the DelLoadDataByPage callback. The label and button states only move when the owner reports
 * back through UpdatePage. Initial asks the callback for the current page. RefreshPage disables
 * first and previous on page 1, and next and last once the current page reaches the total.
 */
using System;
using System.Windows.Forms;

namespace CardPlatClient.MyControls
{
    /// <summary>
    /// 分页控件：首页/上一页/下一页/尾页
    /// </summary>
    public partial class PageControl : UserControl
    {
        private int currentPage = 1;
        private int totalPage = 1;

        public PageControl()
        {
            InitializeComponent();
            RefreshPage();
        }

        /// <summary>
        /// 按页码加载数据
        /// </summary>
        public Action<int> DelLoadDataByPage { get; set; }

        /// <summary>
        /// 更新当前页和总页数，可在后台线程调用
        /// </summary>
        public void UpdatePage(int page, int totalPage = 1)
        {
            // Invoke moves the call onto the UI thread and blocks until it finishes, so the label
            // and buttons are only touched there.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<int, int>(UpdatePage), page, totalPage);
                return;
            }
            this.currentPage = page;
            this.totalPage = totalPage;
            RefreshPage();
        }

        /// <summary>
        /// 加载当前页
        /// </summary>
        public void Initial()
        {
            LoadPage(currentPage);
        }

        private void RefreshPage()
        {
            lblPage.Text = "第 " + currentPage + "/" + totalPage + " 页";
            btnFirst.Enabled = currentPage > 1;
            btnPrev.Enabled = currentPage > 1;
            btnNext.Enabled = currentPage < totalPage;
            btnLast.Enabled = currentPage < totalPage;
        }

        private void LoadPage(int page)
        {
            // With no callback set, every button click and Initial do nothing.
            if (DelLoadDataByPage != null)
            {
                DelLoadDataByPage(page);
            }
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            LoadPage(1);
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            // There is no lower bound here; on page 1 RefreshPage has disabled this button, so a
            // request for page 0 does not come from a click.
            LoadPage(currentPage - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            LoadPage(currentPage + 1);
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            LoadPage(totalPage);
        }
    }
}
