/*
 * A modal dialog for changing the receive and send prices of one docking code, gated by a security
 * question and answer. The constructor parses the current prices as baselines, seeds the two
 * numeric boxes and hides whichever price the project type does not use. On load a background
 * thread fills the question list. Confirm compares the entered prices with the baselines, asks the
 * user to accept any raise or cut, then submits through TaskLib.UpdateExclusivityPrice; success
 * closes the dialog with OK, and Cancel closes it with Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CardPlatClient.Data;
using CardPlatClient.Helper;
using CardPlatClient.Model;

namespace CardPlatClient
{
    public partial class FrmModifyExcusivity : Form
    {
        /// <summary>
        /// recPrice and sendPrice are filled just before submission, even if the call then fails,
        /// so a caller can read them after the dialog returns OK.
        /// </summary>
        public string dockingCode = "";
        public string recPrice = "";
        public string sendPrice = "";

        /// <summary>
        /// Baseline prices that confirm compares against; they keep their full precision and are
        /// not rounded to the boxes' two decimals.
        /// </summary>
        public double busiRecPrice = 0;
        public double busiSendPrice = 0;

        //项目类型代码
        public string projectType = "";

        public FrmModifyExcusivity(string dockcode,string bRecPrice, string bSendPrice,string proType)
        {
            InitializeComponent();
            this.dockingCode = dockcode;
            // On a parse failure, including null or empty input, TryParse leaves the baseline at
            // 0, so later comparisons treat that price as 0. The boxes start at the baselines.
            double.TryParse(bRecPrice, out busiRecPrice);
            double.TryParse(bSendPrice, out busiSendPrice);
            // Rounds the baseline to two places to match DecimalPlaces, e.g. 5.5 becomes "5.50".
            // Setting Value outside the control's 0 to 10000 range throws. Because the baseline is
            // not rounded, a baseline of 1.234 shows as 1.23 and compares unequal at confirm even
            // if untouched.
            this.numpdRecPrice.Value = decimal.Parse(busiRecPrice.ToString("0.00"));
            this.numpdSendPrice.Value = decimal.Parse(busiSendPrice.ToString("0.00"));
            projectType = proType;
            
            this.Text = dockcode + "-" + "修改密价";

            // "002" hides the send price and "003" hides the receive price; other types show both.
            // A hidden box keeps its baseline and is still submitted.
            if (projectType == "002")
            {
                this.lblSendPrice.Visible = this.numpdSendPrice.Visible = false;
            }
            else if(projectType == "003")
            {
                this.lblRecPrice.Visible = this.numpdRecPrice.Visible = false;
            }
        }

        private void FrmModifyExcusivity_Load(object sender, EventArgs e)
        { 
            this.Icon = Cache.AppIcon;
            // Reads the question list off the UI thread so the form can appear at once;
            // IsBackground keeps the thread from holding the process open.
            Thread tdFrmLoad = new Thread(btnFrmLoaded_Click);
            tdFrmLoad.IsBackground = true;
            tdFrmLoad.Start();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // With no question selected, confirm does nothing and shows no message.
            if (cmbSafeQuestion.SelectedIndex >= 0)
            {
                if (!string.IsNullOrEmpty(txtSafeAnswer.Text.Trim()))
                {
                    string safeQuestion = ((ComboBoxItemModel)cmbSafeQuestion.SelectedItem).Value.ToString();

                    // Turns the decimal into a double through its string so it can be compared
                    // with the double baselines.
                    double pdRecPrice = double.Parse(numpdRecPrice.Value.ToString());
                    double pdSendPrice = double.Parse(numpdSendPrice.Value.ToString());

                    // Both prices are checked, but a hidden box still holds its baseline, so only
                    // the visible price decides.
                    if (pdRecPrice == busiRecPrice && pdSendPrice == busiSendPrice)
                    {
                        MessageBox.Show("当前值没有发生任何修改，修改密价失败", "calnodex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // Receive-price prompts are skipped when the receive box is hidden;
                        // choosing Cancel on any prompt returns without submitting.
                        if (projectType != "003")
                        {
                            if (pdRecPrice > busiRecPrice)
                            {
                                if (MessageBox.Show("您需要修改的收单密价高于您当前的收单密价，\r\n您确定要将修改后的密价传递到会员管理中吗？", "calnodex", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                            if (pdRecPrice < busiRecPrice)
                            {
                                if (MessageBox.Show("您需要修改的收单密价低于您当前的收单密价，\r\n如果强制修改，商务专员有可能会对您进行惩罚或处理，\r\n您确定要将修改后的密价传递到会员管理中吗？", "calnodex", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                        }

                        // Send-price prompts follow the same rule, skipped when the send box is
                        // hidden.
                        if (projectType != "002")
                        {
                            if (pdSendPrice > busiSendPrice)
                            {
                                if (MessageBox.Show("您需要修改的送卡密价高于您当前的送卡密价，\r\n您确定要将修改后的密价传递到会员管理中吗？", "calnodex", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                            if (pdSendPrice < busiSendPrice)
                            {
                                if (MessageBox.Show("您需要修改的送卡密价低于您当前的送卡密价，\r\n如果强制修改，商务专员有可能会对您进行惩罚或处理，\r\n您确定要将修改后的密价传递到会员管理中吗？", "calnodex", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                        }

                        this.recPrice = numpdRecPrice.Value.ToString();
                        this.sendPrice = numpdSendPrice.Value.ToString();

                        TaskLib tLib = new TaskLib();

                        // Sends the selected question's value, the trimmed answer and both prices
                        // as decimal strings such as "5.50".
                        ActionResult ar = tLib.UpdateExclusivityPrice(this.dockingCode, safeQuestion, txtSafeAnswer.Text.Trim(), recPrice, sendPrice);

                        if (ar.IsOK)
                        {
                            // These zero-price notices only warn; the dialog still closes with OK
                            // afterwards.
                            if (projectType == "002")
                            {
                                if (pdRecPrice == 0)
                                {
                                    MessageBox.Show("收单密价为0将无法对卡商进行收卡业务提交，请确认！");
                                }
                            }

                            if (projectType == "003")
                            {
                                if (pdSendPrice == 0)
                                {
                                    MessageBox.Show("送卡密价为0将无法对卡商进行送卡业务提交，请确认！");
                                }
                            }

                            if (projectType == "008")
                            {
                                if (pdRecPrice == 0 || pdSendPrice == 0)
                                {
                                    MessageBox.Show("收单密价和送卡密价同时为0将无法对卡商进行收/送业务提交，请确认！");
                                }
                            }


                            MessageBox.Show("修改密价成功，请等待服务器修改状态。\r\n您可以在1分钟后进入密价→密价管理查看。","calnodex",MessageBoxButtons.OK,MessageBoxIcon.Information);
                            // Setting DialogResult closes the modal dialog with OK.
                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        }
                        else
                        {
                            // On failure the server's message is shown and the dialog stays open
                            // so the user can retry.
                            MessageBox.Show(ar.Message, "calnodex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("您未输入安全答案", "calnodex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
        }
        
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #region 线程执行的方法
        /// <summary>
        /// 窗体加载完毕后触发的事件
        /// </summary>
        private void btnFrmLoaded_Click()
        {
            // Any error is swallowed, leaving the list empty, and confirm then does nothing.
            try
            {
                TaskLib tLib = new TaskLib();
                List<ComboBoxItemModel> questions = tLib.ReadSafeQuestionCollect();
                ComboBoxHelper.AddRange(this.cmbSafeQuestion, questions.ToArray());
            }
            catch { }
        }
        #endregion
    }
}
